using System.Collections.Generic;

namespace aIE_II
{
    /// <summary>
    /// 浏览历史记录：最后加入的一条是当前历史
    /// </summary>
    public static class HistoryAction
    {
        private static readonly List<History> list = new List<History>();

        public static void Add(History history)
        {
            list.Add(history);
        }

        public static History CurrentHistory
        {
            get { return list.Count > 0 ? list[list.Count - 1] : new History(); }
        }
    }
}
