namespace aIE_II
{
    // 读取新闻（异步）
    public delegate void delegateReadNews();

    // 保存网站图标（异步）
    public delegate void delegateSaveFile(string FileName, string Url);
}
