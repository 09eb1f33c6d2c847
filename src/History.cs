namespace aIE_II
{
    /// <summary>
    /// 一条浏览历史
    /// </summary>
    public class History
    {
        public string Title = "";
        public string Url = "";
        public string WmlSource = "";
    }
}
