using System.Windows.Forms;

namespace aIE_II
{
    /// <summary>
    /// 起始页等本地页面使用的浏览器控件
    /// </summary>
    public class EWebBrowser : WebBrowser
    {
    }
}
