using System;
using System.Runtime.InteropServices;

namespace aIE_II
{
    /// <summary>
    /// 文档的 OLE 命令接口（查看源文件）
    /// </summary>
    [ComVisible(true), Guid("b722bccb-4e68-101b-a2bc-00aa00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleCommandTarget
    {
        [PreserveSig]
        int Exec(ref Guid pguidCmdGroup, int nCmdID, int nCmdexecopt, ref object pvaIn, ref object pvaOut);
    }
}
