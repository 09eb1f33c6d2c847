namespace aIE_II
{
    /// <summary>
    /// 每个浏览器控件的状态：能否后退、前进，所在标签页，标题和地址
    /// </summary>
    public class HE_WebBrowserTag
    {
        public bool _CanBack = false;
        public bool _CanForward = false;
        public int _TabIndex = 0;
        public string name = "";
        public string url = "";
    }
}
