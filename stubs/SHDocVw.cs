// Stand-in for Internet Explorer's ActiveX browser control (AxSHDocVw, SHDocVw, mshtml),
// which this machine lacks. It renders nothing: Navigate fetches the address for real (http,
// https, file and plain paths), reads the page title, and raises IE's events in IE's order
// with IE's arguments. It keeps its own back/forward history, answers IE's OLE commands and
// keeps what it was asked, and shows the page's title and address as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SHDocVw
{
    public enum OLECMDID
    {
        OLECMDID_SAVEAS = 4, OLECMDID_PRINT = 6, OLECMDID_PROPERTIES = 10,
        OLECMDID_CUT = 11, OLECMDID_COPY = 12, OLECMDID_PASTE = 13, OLECMDID_ZOOM = 19
    }

    [Flags]
    public enum OLECMDF { OLECMDF_SUPPORTED = 1, OLECMDF_ENABLED = 2 }

    public enum OLECMDEXECOPT { OLECMDEXECOPT_DODEFAULT = 0 }

    public enum tagREADYSTATE
    {
        READYSTATE_UNINITIALIZED = 0, READYSTATE_LOADING = 1, READYSTATE_LOADED = 2,
        READYSTATE_INTERACTIVE = 3, READYSTATE_COMPLETE = 4
    }

    public interface ShellUIHelper
    {
        void ShowBrowserUI(string bstrName, ref object pvarIn);
    }

    /// <summary>Shell's browser dialogs; the stand-in only records which one was asked for.</summary>
    public class ShellUIHelperClass : ShellUIHelper
    {
        public static string LastShown;

        public void ShowBrowserUI(string bstrName, ref object pvarIn)
        {
            LastShown = bstrName;
        }
    }
}

namespace mshtml
{
    public interface IHTMLStyle
    {
        string border { get; set; }
        string margin { get; set; }
    }

    public interface IHTMLWindow2
    {
        object execScript(string code, string language);
    }

    public interface IHTMLElement
    {
        string tagName { get; }
        IHTMLStyle style { get; }
    }

    public interface IHTMLFrameBase2
    {
        IHTMLWindow2 contentWindow { get; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
    }

    public interface IHTMLDocument2
    {
        IHTMLElementCollection all { get; }
        IHTMLElement body { get; }
    }

    public interface DispHTMLDocument : IHTMLDocument2
    {
        void focus();
    }

    public interface HTMLDocument : DispHTMLDocument
    {
    }

    internal class Style : IHTMLStyle
    {
        public string border { get; set; } = "";
        public string margin { get; set; } = "";
    }

    /// <summary>A frame's window: the stand-in runs no script.</summary>
    internal class Window : IHTMLWindow2
    {
        public object execScript(string code, string language)
        {
            return null;
        }
    }

    /// <summary>
    /// Every element answers IHTMLFrameBase2 here; in mshtml only frame and iframe elements do, and
    /// casting any other element fails.
    /// </summary>
    internal class Element : IHTMLElement, IHTMLFrameBase2
    {
        public Element(string tag) { tagName = tag; }
        public string tagName { get; }
        public IHTMLStyle style { get; } = new Style();
        public IHTMLWindow2 contentWindow { get; } = new Window();
    }

    internal class ElementCollection : IHTMLElementCollection
    {
        private readonly List<IHTMLElement> items;
        public ElementCollection(List<IHTMLElement> items) { this.items = items; }
        public int length => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The fetched page as a document: its elements by tag, its body and title.</summary>
    public class HTMLDocumentClass : HTMLDocument
    {
        private readonly List<IHTMLElement> elements = new List<IHTMLElement>();

        public HTMLDocumentClass(string url, string source, string title)
        {
            this.url = url;
            this.source = source;
            this.title = title;
            // Elements come from a regex over opening tags, so tags inside comments, scripts or
            // attribute text count too, and no tree or closing tags are kept, unlike a parsed DOM.
            foreach (Match m in Regex.Matches(source, @"<([a-zA-Z][a-zA-Z0-9]*)"))
                elements.Add(new Element(m.Groups[1].Value.ToUpperInvariant()));
            body = elements.Find(e => e.tagName == "BODY") ?? new Element("BODY");
        }

        public string source { get; }
        public string title { get; }
        public string url { get; }
        public IHTMLElement body { get; }
        public IHTMLElementCollection all => new ElementCollection(elements);

        /// <summary>Nothing is drawn, so there is no keyboard focus to move.</summary>
        public void focus() { }
    }

    /// <summary>
    /// Hands the document out as IE does: it also answers IOleCommandTarget (by that
    /// interface's IID, whichever assembly declares it). Command 2 of CGID_WebBrowser shows the
    /// fetched source in a plain window.
    /// </summary>
    internal class DocumentProxy : RealProxy, IRemotingTypeInfo
    {
        private static readonly Guid IID_IOleCommandTarget = new Guid("b722bccb-4e68-101b-a2bc-00aa00404770");
        private static readonly Guid CGID_WebBrowser = new Guid("ED016940-BD5B-11CF-BA4E-00C04FD70816");
        private readonly HTMLDocumentClass document;

        public DocumentProxy(HTMLDocumentClass document) : base(typeof(HTMLDocument))
        {
            this.document = document;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsInstanceOfType(document) || fromType.GUID == IID_IOleCommandTarget;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            if (method.DeclaringType.GUID == IID_IOleCommandTarget)
            {
                var args = call.Args;
                if (method.Name == "Exec" && (Guid)args[0] == CGID_WebBrowser && Convert.ToInt32(args[1]) == 2)
                    ShowSource();
                // Other IOleCommandTarget calls do nothing and return the type's default, so an
                // int result is 0, which reads as success, while IE carries out the command.
                object ret = method.ReturnType == typeof(void) ? null : Activator.CreateInstance(method.ReturnType);
                return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
            }
            try
            {
                var result = method.Invoke(document, call.Args);
                return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }

        public static Form LastSourceWindow;

        private void ShowSource()
        {
            var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = document.source };
            var form = new Form { Text = document.url, Width = 700, Height = 500 };
            form.Controls.Add(box);
            LastSourceWindow = form;
            form.Show();
        }
    }
}

namespace AxSHDocVw
{
    using SHDocVw;
    using mshtml;

    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object pDisp, uRL, flags, targetFrameName, postData, headers;
        public bool cancel;
        public DWebBrowserEvents2_BeforeNavigate2Event(object pDisp, object uRL, object flags, object targetFrameName, object postData, object headers, bool cancel)
        {
            this.pDisp = pDisp; this.uRL = uRL; this.flags = flags; this.targetFrameName = targetFrameName;
            this.postData = postData; this.headers = headers; this.cancel = cancel;
        }
    }

    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object pDisp, uRL;
        public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp, uRL;
        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL) { this.pDisp = pDisp; this.uRL = uRL; }
    }

    public class DWebBrowserEvents2_NavigateErrorEvent
    {
        public object pDisp, uRL, frame, statusCode;
        public bool cancel;
        public DWebBrowserEvents2_NavigateErrorEvent(object pDisp, object uRL, object frame, object statusCode, bool cancel)
        {
            this.pDisp = pDisp; this.uRL = uRL; this.frame = frame; this.statusCode = statusCode; this.cancel = cancel;
        }
    }

    public class DWebBrowserEvents2_NewWindow2Event
    {
        public object ppDisp;
        public bool cancel;
        public DWebBrowserEvents2_NewWindow2Event(object ppDisp, bool cancel) { this.ppDisp = ppDisp; this.cancel = cancel; }
    }

    public class DWebBrowserEvents2_NewWindow3Event
    {
        public object ppDisp;
        public bool cancel;
        public uint dwFlags;
        public string bstrUrlContext, bstrUrl;
        public DWebBrowserEvents2_NewWindow3Event(object ppDisp, bool cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
        {
            this.ppDisp = ppDisp; this.cancel = cancel; this.dwFlags = dwFlags; this.bstrUrlContext = bstrUrlContext; this.bstrUrl = bstrUrl;
        }
    }

    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress, progressMax;
        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax) { this.progress = progress; this.progressMax = progressMax; }
    }

    public class DWebBrowserEvents2_StatusTextChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_StatusTextChangeEvent(string text) { this.text = text; }
    }

    public class DWebBrowserEvents2_TitleChangeEvent
    {
        public string text;
        public DWebBrowserEvents2_TitleChangeEvent(string text) { this.text = text; }
    }

    public class DWebBrowserEvents2_CommandStateChangeEvent
    {
        public int command;
        public bool enable;
        public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable) { this.command = command; this.enable = enable; }
    }

    public class DWebBrowserEvents2_WindowClosingEvent
    {
        public bool isChildWindow, cancel;
        public DWebBrowserEvents2_WindowClosingEvent(bool isChildWindow, bool cancel) { this.isChildWindow = isChildWindow; this.cancel = cancel; }
    }

    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
    public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);
    public delegate void DWebBrowserEvents2_NewWindow2EventHandler(object sender, DWebBrowserEvents2_NewWindow2Event e);
    public delegate void DWebBrowserEvents2_NewWindow3EventHandler(object sender, DWebBrowserEvents2_NewWindow3Event e);
    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
    public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
    public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);
    public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);
    public delegate void DWebBrowserEvents2_WindowClosingEventHandler(object sender, DWebBrowserEvents2_WindowClosingEvent e);

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private readonly List<string> history = new List<string>();
        private int position = -1;
        private HTMLDocumentClass document = new HTMLDocumentClass("about:blank", "", "about:blank");
        private int generation;

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
        public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
        /// <summary>
        /// NewWindow2, NewWindow3 and WindowClosing are never raised by this stub; IE raises them
        /// for new windows and window.close.
        /// </summary>
        public event DWebBrowserEvents2_NewWindow2EventHandler NewWindow2;
        public event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;
        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
        public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
        public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;
        public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
        public event DWebBrowserEvents2_WindowClosingEventHandler WindowClosing;
        public event EventHandler DownloadBegin;
        public event EventHandler DownloadComplete;

        public AxWebBrowser()
        {
            Dock = DockStyle.Fill;
            BackColor = Color.White;
        }

        public string LocationURL { get; private set; } = "";
        public string LocationName { get; private set; } = "";
        public tagREADYSTATE ReadyState { get; private set; } = tagREADYSTATE.READYSTATE_UNINITIALIZED;
        public bool Silent { get; set; }
        public bool RegisterAsBrowser { get; set; }
        public object Application => this;
        public object Document => new DocumentProxy(document).GetTransparentProxy();

        /// <summary>What ExecWB was last asked per command (the zoom percentage, for one).</summary>
        public readonly Dictionary<OLECMDID, object> Commands = new Dictionary<OLECMDID, object>();

        public void BeginInit() { }
        public void EndInit() { }

        public void Navigate(string url)
        {
            Go(url, true);
        }

        public void GoBack()
        {
            // With no earlier page this does nothing; IE's control throws.
            if (position > 0) { position--; Go(history[position], false); }
        }

        public void GoForward()
        {
            if (position < history.Count - 1) { position++; Go(history[position], false); }
        }

        /// <summary>
        /// Refresh here ignores level and runs a full navigation with BeforeNavigate2 and
        /// NavigateComplete2; IE's refresh raises neither of those. Before any navigation it does
        /// nothing.
        /// </summary>
        public void Refresh2(ref object level)
        {
            if (position >= 0) Go(history[position], false);
        }

        public void Stop()
        {
            generation++;
            if (ReadyState != tagREADYSTATE.READYSTATE_COMPLETE && ReadyState != tagREADYSTATE.READYSTATE_UNINITIALIZED)
            {
                ReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
                DownloadComplete?.Invoke(this, EventArgs.Empty);
            }
        }

        public OLECMDF QueryStatusWB(OLECMDID cmdID)
        {
            // Every command is reported supported and enabled, whatever the page or state; IE
            // answers per command.
            return OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED;
        }

        public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
        {
            // Nothing is printed, saved or zoomed, and pvaOut is left as it was.
            Commands[cmdID] = pvaIn;
        }

        private static string Resolve(string url)
        {
            url = url.Trim();
            if (Regex.IsMatch(url, @"^[a-zA-Z][a-zA-Z0-9+.-]+:"))
                return url;
            if (File.Exists(url) || Directory.Exists(url))
                return new Uri(Path.GetFullPath(url)).AbsoluteUri;
            return "http://" + url;
        }

        private void Go(string address, bool record)
        {
            string url = Resolve(address);
            StatusTextChange?.Invoke(this, new DWebBrowserEvents2_StatusTextChangeEvent(url));
            var before = new DWebBrowserEvents2_BeforeNavigate2Event(this, url, 0, "", null, "", false);
            BeforeNavigate2?.Invoke(this, before);
            if (before.cancel)
                return;
            if (record)
            {
                if (position < history.Count - 1)
                    history.RemoveRange(position + 1, history.Count - position - 1);
                history.Add(url);
                position = history.Count - 1;
            }
            ReadyState = tagREADYSTATE.READYSTATE_LOADING;
            int run = ++generation;
            var fetch = Task.Run(() => Fetch(url));
            // Before the control has a handle, Finish runs on the calling thread and waits for the
            // download, so all events fire before Navigate returns; IE always raises them later.
            if (IsHandleCreated)
                fetch.ContinueWith(t => BeginInvoke((Action)(() => Finish(run, url, t))));
            else
                Finish(run, url, fetch);
        }

        private static string Fetch(string url)
        {
            if (url == "about:blank")
                return "";
            var uri = new Uri(url);
            if (uri.IsFile)
                return File.ReadAllText(uri.LocalPath);
            // Pages are always decoded as UTF-8, whatever charset they declare; IE follows the
            // declared charset.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
                return client.DownloadString(uri);
        }

        private void Finish(int run, string url, Task<string> fetch)
        {
            if (run != generation || IsDisposed)
                return;
            DownloadBegin?.Invoke(this, EventArgs.Empty);
            string source;
            try
            {
                source = fetch.Result;
            }
            catch (AggregateException e)
            {
                // Failures without an HTTP response, such as a bad host or a missing file, report
                // -1; IE reports its own error codes there.
                var status = (e.InnerException as WebException)?.Response is HttpWebResponse r ? (int)r.StatusCode : -1;
                ReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
                NavigateError?.Invoke(this, new DWebBrowserEvents2_NavigateErrorEvent(this, url, "", status, false));
                DownloadComplete?.Invoke(this, EventArgs.Empty);
                return;
            }
            var m = Regex.Match(source, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            string title = m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value.Trim()) : url;
            ReadyState = tagREADYSTATE.READYSTATE_INTERACTIVE;
            // Progress is reported once, at full length; IE sends a series as the page arrives.
            ProgressChange?.Invoke(this, new DWebBrowserEvents2_ProgressChangeEvent(source.Length, source.Length));
            document = new HTMLDocumentClass(url, source, title);
            LocationURL = url;
            LocationName = title;
            NavigateComplete2?.Invoke(this, new DWebBrowserEvents2_NavigateComplete2Event(this, url));
            TitleChange?.Invoke(this, new DWebBrowserEvents2_TitleChangeEvent(title));
            CommandStateChange?.Invoke(this, new DWebBrowserEvents2_CommandStateChangeEvent(2, position > 0));
            CommandStateChange?.Invoke(this, new DWebBrowserEvents2_CommandStateChangeEvent(1, position < history.Count - 1));
            ReadyState = tagREADYSTATE.READYSTATE_COMPLETE;
            DownloadComplete?.Invoke(this, EventArgs.Empty);
            DocumentComplete?.Invoke(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, url));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, LocationName + Environment.NewLine + LocationURL, Font,
                new Rectangle(10, 45, Math.Max(Width - 20, 1), Math.Max(Height - 55, 1)), Color.Black, TextFormatFlags.WordBreak);
        }
    }
}
