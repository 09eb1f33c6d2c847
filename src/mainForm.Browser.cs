/*
 * Runs the browser side of a tabbed window. CreateNewWebBrowser builds an ActiveX WebBrowser,
 * wires its events and hands it to addWeb, which puts it in a Panel kept in arrayWeb alongside a
 * new TabPage, so panel i belongs to tab i. Each ActiveX browser carries an HE_WebBrowserTag
 * holding its tab index and back/forward flags. Most handlers compare that index with
 * tabControl1.SelectedIndex so only the visible tab drives the status label, progress bar and
 * arrow buttons. WebBrowserGo turns the address box text into a URL and navigates, and
 * SetActiveWebBrowser rebinds _ActiveWebBrowser or _ActiveWebBrowser1 and panel visibility to the
 * selected tab. Favicons are read by a one-shot 90-second timer, cached as .ico files and keyed in
 * urlIcon by the same stripped host string that imageKey builds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxSHDocVw;
using System.IO;
using mshtml;
using System.Text.RegularExpressions;
using ControlLibrary;
using FlatTabControl;
using SHDocVw;
using System.Threading;
using aIE_II.Properties;
using WMPLib;
using System.Security.Permissions;
using WebBrowser = System.Windows.Forms.WebBrowser;

namespace aIE_II
{
	public partial class mainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles completion in the managed WebBrowser. On my:home it fills _bonn7 and _bonn6 with
		/// the close and open history HTML from _favorite; the page must contain both ids, because
		/// GetElementById returns null otherwise.
		/// </summary>
		private void _axWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			proBar.Visible = false;
			var openFav = "";
			var closeFav = "";
			HtmlDocument doc;
			if (imageComboBox1.Text == "my:home")
			{
				doc = _ActiveWebBrowser1.Document;
				openFav = _favorite.historyOpen().ToString();
				closeFav = _favorite.historyClose().ToString();
				doc.GetElementById("_bonn7").InnerHtml = closeFav;
				doc.GetElementById("_bonn6").InnerHtml = openFav;
			}
			var web = (WebBrowser)sender;
			var pageUrl = web.Url;
			// window.external reaches this form only from file: or about: pages; every other page
			// gets null, so its script cannot call into the form.
			web.ObjectForScripting = (pageUrl != null && (pageUrl.IsFile || pageUrl.Scheme == "about")) ? this : null;

			// The null-conditional yields null when the page has no newFav1 element, and that
			// skips the append block below.
			var newFav2 = _ActiveWebBrowser1.Document.GetElementById("newFav1")?.InnerHtml;
			// A pending favourite is appended once, on a page that has the newFav1 list. The start
			// page is rebuilt around _bonn1 and written to three files, then newFav is cleared so
			// the next completion does not append it again.
			if (_favorite.newFav != "" && newFav2 != null)
			{
				_ActiveWebBrowser1.Document.GetElementById("newFav1").InnerHtml = newFav2 + _favorite.newFav;
				var webHtml = _ActiveWebBrowser1.Document.GetElementById("_bonn1").InnerHtml.ToString();
				// main.html and html receive the full page (head, String1, the _bonn1 markup,
				// String2 to String4), while favHtml receives only the _bonn1 fragment; path is
				// prefixed directly, so it must end with a separator.
				var content = Properties.url.head +
						Properties.url.String1 +
						webHtml +
						Properties.url.String2 +
						Properties.url.String3 +
						Properties.url.String4;
				File.WriteAllText(path + "main.html", content, Encoding.UTF8);
				File.WriteAllText(path + "html", content, Encoding.UTF8);
				File.WriteAllText(path + "favHtml", webHtml, Encoding.UTF8);
				_favorite.newFav = "";
			}
		}

		/// <summary>
		/// Handles new-window requests from the managed WebBrowser.
		/// </summary>
		public void _axWebBrowser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling stops the control from opening its own window. The target opens in a new
			// tab through viewPage, since openNewUrlWeb is set; WebBrowserGo clears it on use.
			e.Cancel = true;
			var web = (WebBrowser)sender;
			// With AllowNavigation false the source control stays on its current page after this.
			web.AllowNavigation = false;
			// The source control's status text is used as both the title and the address of the
			// new tab.
			nowUrlTitle.Text = web.StatusText + firsttext;
			tabControl1.SelectedTab.ImageIndex = 0;
			openNewUrlWeb = true;
			// The blank-page overlays exist only once addWeb has built them for an about:blank
			// panel, hence the null check.
			if (lgPic != null && best_Url != null)
			{
				lgPic.Visible = false;
				best_Url.Visible = false;
			}
			viewPage();
			imageComboBox1.Text = web.StatusText;
		}

		/// <summary>
		/// Returns a new ActiveX browser that addWeb has already placed in a new Panel and a newly
		/// selected TabPage; callers assign the result to _ActiveWebBrowser themselves.
		/// </summary>
		public AxSHDocVw.AxWebBrowser CreateNewWebBrowser()
		{
			var axWeb = new AxSHDocVw.AxWebBrowser();
			axWeb.Tag = new HE_WebBrowserTag();
			var tabPage = new TabPage();
			tabPage.Controls.Add(axWeb);
			tabPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			// Handlers are attached between BeginInit and EndInit so they are in place before the
			// control finishes initialising.
			axWeb.BeginInit();
			axWeb.WindowClosing += new AxSHDocVw.DWebBrowserEvents2_WindowClosingEventHandler(_axWebBrowser_WindowClosing);
			axWeb.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(axWebBrowser1_BeforeNavigate2);
			axWeb.DownloadBegin += new EventHandler(_ActiveWebBrowser_DownloadBegin);
			axWeb.DownloadComplete += new EventHandler(_ActiveWebBrowser_DownloadComplete);
			axWeb.NewWindow3 += new AxSHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(_axWebBrowser_NewWindow3);
			axWeb.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(axWebBrowser1_DocumentComplete);
			axWeb.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(axWebBrowser1_NavigateComplete2);
			axWeb.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(axWebBrowser1_NavigateError);
			axWeb.NewWindow2 += new AxSHDocVw.DWebBrowserEvents2_NewWindow2EventHandler(axWebBrowser1_NewWindow2);
			axWeb.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(axWebBrowser1_ProgressChange);
			axWeb.StatusTextChange += new AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler(axWebBrowser1_StatusTextChange);
			axWeb.TitleChange += new AxSHDocVw.DWebBrowserEvents2_TitleChangeEventHandler(axWebBrowser1_TitleChange);
			axWeb.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(axWebBrowser1_CommandStateChange);
			statelabe.Visible = true;
			// addWeb also resets yes, sets breakOut so the first completed page schedules an icon
			// read, and appends this tab's history menu and list.
			addWeb(axWeb);
			axWeb.EndInit();
			axWeb.Select();

			return axWeb;
		}

		/// <summary>
		/// Cancels every close request, so script on the page never closes the control itself; the
		/// tab is closed through closeTabPage only while the status text is neither 完成 nor empty.
		/// </summary>
		public void _axWebBrowser_WindowClosing(object sender, AxSHDocVw.DWebBrowserEvents2_WindowClosingEvent e)
		{
			var curText = statelabe.Text;
			if (curText != "完成" && curText != "")
			{
				closeTabPage();
			}
			e.cancel = true;
		}

		/// <summary>
		/// Silent is set on the active browser at both download start and end, so its dialog boxes
		/// stay suppressed.
		/// </summary>
		private void _ActiveWebBrowser_DownloadBegin(object sender, EventArgs e)
		{
			_ActiveWebBrowser.Silent = true;
		}

		private void _ActiveWebBrowser_DownloadComplete(object sender, EventArgs e)
		{
			_ActiveWebBrowser.Silent = true;
		}

		/// <summary>
		/// If the status label holds text other than 完毕 or empty, it is taken as the target and
		/// opened through viewPage; otherwise a new browser navigates to that text.
		/// </summary>
		private void axWebBrowser1_NewWindow2(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow2Event e)
		{
			var url2 = statelabe.Text;
			if (url2 != "完毕" && url2 != "")
			{
				openNewUrlWeb = true;
				if (lgPic != null && best_Url != null)
				{
					lgPic.Visible = false;
					best_Url.Visible = false;
				}
				imageComboBox1.Text = url2;
				viewPage();
				// The address box is set again after viewPage so it still shows the status-text
				// address.
				imageComboBox1.Text = url2;
			}
			else
			{
				_ActiveWebBrowser = CreateNewWebBrowser();
				_ActiveWebBrowser.Navigate(url2);
			}
			// Handing back the active control's Application object makes the engine load the new
			// window into that control instead of a separate window.
			e.ppDisp = _ActiveWebBrowser.Application;
			_ActiveWebBrowser.RegisterAsBrowser = true;
			nowUrlTitle.Text = statelabe.Text;
			tabControl1.SelectedTab.ImageIndex = 0;
		}

		private void _axWebBrowser_NewWindow3(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow3Event e)
		{
		}

		/// <summary>
		/// Command 1 is the forward state and 2 the back state; other values, such as the -1
		/// general update, change neither flag but still run the toolbar refresh below.
		/// </summary>
		private void axWebBrowser1_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
		{
			var activeWebBrowser = (AxWebBrowser)sender;
			var hE_WebBrowserTag = (HE_WebBrowserTag)activeWebBrowser.Tag;
			switch (e.command)
			{
				case 1:
					{
						hE_WebBrowserTag._CanForward = e.enable;
						break;
					}
				case 2:
					{
						hE_WebBrowserTag._CanBack = e.enable;
						break;
					}
			}
			// yes is set in BeforeNavigate2 when the status text held a link, so the first enabled
			// command after such a navigation logs one history entry (title cut to 25 columns),
			// and clearing yes stops repeats.
			if (e.enable == true && yes == true)
			{
				History his = HistoryAction.CurrentHistory;/*通过History后台类，获取当前历史记录*/
				HistoryList(getSubString(his.Title, 25), his.Url);
				yes = false;
			}
			activeWebBrowser.Tag = hE_WebBrowserTag;
			// Only the selected tab's flags choose the arrow images; an event from a background
			// tab greys both arrows whatever the selected tab's own flags are.
			if (hE_WebBrowserTag._TabIndex == tabControl1.SelectedIndex)
			{
				if (hE_WebBrowserTag._CanForward)
				{
					Forward_Pic.Image = Properties.Resources.forward;
				}
				else
				{
					Forward_Pic.Image = Properties.Resources.forward4;
				}
				if (hE_WebBrowserTag._CanBack)
				{
					Back_Pic.Image = Properties.Resources.back;
				}
				else
				{
					Back_Pic.Image = Properties.Resources.back4;
				}
			}
			else
			{
				Forward_Pic.Image = Properties.Resources.forward4;
				Back_Pic.Image = Properties.Resources.back4;
			}
			if (hE_WebBrowserTag._TabIndex == tabControl1.SelectedIndex)
			{
				Back_Pic.Enabled = hE_WebBrowserTag._CanBack;
				Forward_Pic.Enabled = hE_WebBrowserTag._CanForward;
			}
			// The history button follows the sender's flags even when the sender is a background
			// tab.
			if (hE_WebBrowserTag._CanBack || hE_WebBrowserTag._CanForward)
			{
				ViewHistory_Pic.Enabled = true;
			}
			else
			{
				ViewHistory_Pic.Enabled = false;
			}
			// The history entry uses the active browser's location, not the sender's.
			if (hE_WebBrowserTag._CanBack)
			{
				AddHistory(_ActiveWebBrowser.LocationName, _ActiveWebBrowser.Name, _ActiveWebBrowser.LocationURL);
			}
		}

		/// <summary>
		/// Stores the page title, then, except on about:blank and my:home, labels the sender's tab
		/// (cut to 16 columns), sets the window caption and records name and address in the
		/// sender's tag.
		/// </summary>
		private void axWebBrowser1_TitleChange(object sender, AxSHDocVw.DWebBrowserEvents2_TitleChangeEvent e)
		{
			var activeWebBrowser = (AxWebBrowser)sender;
			var hE_WebBrowserTag = (HE_WebBrowserTag)activeWebBrowser.Tag;
			title = e.text;
			if (imageComboBox1.Text != "about:blank" && imageComboBox1.Text != "my:home")
			{
				tabControl1.TabPages[hE_WebBrowserTag._TabIndex].Text = getSubString(title, 16);
				nowUrlTitle.Text = e.text + firsttext;
				imageComboBox1.Text =  _ActiveWebBrowser.LocationURL;
				webName = e.text;
				Text = nowUrlTitle.Text;
				hE_WebBrowserTag.name = e.text;
				hE_WebBrowserTag.url = imageComboBox1.Text;
			}
		}

		/// <summary>
		/// Uses the active browser's tag rather than the sender's, so the toolbar is reset only
		/// when the active browser sits on the selected tab.
		/// </summary>
		private void axWebBrowser1_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
		{
			var activeWebBrowser = _ActiveWebBrowser;
			var hE_WebBrowserTag = (HE_WebBrowserTag)activeWebBrowser.Tag;
			if (hE_WebBrowserTag._TabIndex != tabControl1.SelectedIndex)
			{
				return;
			}
			Cursor.Current = Cursors.Default;
			Stop_Pic.Enabled = false;
			Home_Pic.Enabled = true;
			Refresh_Pic.Enabled = true;
		}

		/// <summary>
		/// Writing 完毕 to the status label marks it as holding no link, which BeforeNavigate2 and
		/// NewWindow2 test for.
		/// </summary>
		private void axWebBrowser1_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
			var activeWebBrowser = _ActiveWebBrowser;
			var hE_WebBrowserTag = (HE_WebBrowserTag)activeWebBrowser.Tag;
			if (hE_WebBrowserTag._TabIndex != tabControl1.SelectedIndex)
			{
				return;
			}
			Cursor.Current = Cursors.Default;
			Home_Pic.Enabled = true;
			Refresh_Pic.Enabled = true;
			proBar.Value = 0;
			statelabe.Text = "完毕";
		}

		/// <summary>
		/// Before updating progress, every FRAME in the active document gets its alert replaced by
		/// a confirm that shows the message in square brackets.
		/// </summary>
		private void axWebBrowser1_ProgressChange(object sender, DWebBrowserEvents2_ProgressChangeEvent e)
		{
			var iHTMLDocument = (mshtml.IHTMLDocument2)_ActiveWebBrowser.Document;
			foreach (IHTMLElement item in iHTMLDocument.all)
			{
				if (item.tagName.ToUpper() == "FRAME")
				{
					var frameBase = item as mshtml.IHTMLFrameBase2;
					frameBase.contentWindow.execScript("function   alert(str){confirm( '[ '   +   str   +   '] ');} ", "javaScript");
				}
			}
			
			var axWeb = (AxWebBrowser)sender;
			var hE_WebBrowserTag = (HE_WebBrowserTag)axWeb.Tag;
			if (hE_WebBrowserTag._TabIndex != tabControl1.SelectedIndex)
			{
				return;
			}
			proBar.Visible = true;
			// Progress of 0 or -1, or a zero maximum, falls through to the ready-state check,
			// which hides and resets the bar once the page is complete.
			if (e.progress > 0 && e.progressMax > 0)
			{
				// PerformStep adds Step to Value and caps it at Maximum. The step is the distance
				// from Value to the reported progress, so progress 300 then 600 of 1000 gives 600.
				// Value is reset to 0 in NavigateComplete2 and on completion.
				proBar.Maximum = e.progressMax;
				proBar.Step = e.progress - proBar.Value;
				proBar.PerformStep();
			}
			else if (axWeb.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
			{
				proBar.Value = 0;
				proBar.Visible = false;
			}
		}

		/// <summary>
		/// When the status label holds a link, yes is set for the history logging in
		/// CommandStateChange and audio links are passed to checkUrl.
		/// </summary>
		private void axWebBrowser1_BeforeNavigate2(object sender, DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			var webstate = statelabe.Text;
			if (webstate != "完毕" && webstate != "")
			{
				yes = true;
				var urlType = webstate.Substring(webstate.LastIndexOf("//") + 1);
				// The extension is the text from the last dot that follows the last "//" in the
				// status text, lower-cased; text with no dot is taken whole. Only .mp3 and .wma
				// are passed to checkUrl.
				var filetype = urlType.Substring(Math.Max(0, urlType.LastIndexOf("."))).ToLower();
				if (filetype == ".mp3" || filetype == ".wma")
				{
					checkUrl(webstate);
				}
			}

			var activeWebBrowser = _ActiveWebBrowser;
			var hE_WebBrowserTag = (HE_WebBrowserTag)activeWebBrowser.Tag;
			// The button and label changes and the frame alert override run only when the active
			// browser is on the selected tab.
			if (hE_WebBrowserTag._TabIndex != tabControl1.SelectedIndex)
			{
				return;
			}
			Stop_Pic.Enabled = true;
			statelabe.Text = "Loading...";
			var iHTMLDocument = (mshtml.IHTMLDocument2)_ActiveWebBrowser.Document;
			foreach (IHTMLElement item in iHTMLDocument.all)
			{
				if (item.tagName.ToUpper() == "FRAME")
				{
					var frameBase = item as mshtml.IHTMLFrameBase2;
					frameBase.contentWindow.execScript("function   alert(str){confirm( '[ '   +   str   +   '] ');} ", "javaScript");
				}
			}
			icon_Pic.Image = Properties.Resources.tabIco;
		}

		/// <summary>
		/// Fires for each frame as well as the page; the address box and the closeList record
		/// ("name|url", "add") update only once the active browser reports READYSTATE_COMPLETE on
		/// the selected tab.
		/// </summary>
		private void axWebBrowser1_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			var activeWebBrowser = _ActiveWebBrowser;
			var hE_WebBrowserTag = (HE_WebBrowserTag)activeWebBrowser.Tag;
			if (_ActiveWebBrowser.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
			{
				if (hE_WebBrowserTag._TabIndex == tabControl1.SelectedIndex)
				{
					if (imageComboBox1.Text != "my:home" && imageComboBox1.Text != "about:blank" && imageComboBox1.Text != "")
					{
						imageComboBox1.Text = _ActiveWebBrowser.LocationURL;
						_favorite.closeList(_ActiveWebBrowser.LocationName + "|" + _ActiveWebBrowser.LocationURL, "add");
					}
				}
				proBar.Value = 0;
				proBar.Visible = false;
			}
			// Each completion while breakOut is true starts another timer. ReadWebIcon clears
			// breakOut when an icon file is missing, and addWeb sets it again for every new tab.
			if (breakOut == true)
			{
				readIconTimer = new System.Windows.Forms.Timer();                     //实例化Timer类，设置间隔时间为90000毫秒（90秒）；   
				readIconTimer.Interval = 90000;
				readIconTimer.Start();                          //启用定时器；   
				readIconTimer.Tick += new EventHandler(readIconTimer_Tick);     //当定时器时间递增时发生;  
			}
			WriteTxt();
		}

		/// <summary>
		/// 监视icon
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void readIconTimer_Tick(object sender, EventArgs e)
		{
			// ReadWebIcon reads the address box when the timer fires, 90 s later, so the icon
			// follows whatever address is shown then.
			ReadWebIcon();
			// Disposing the timer that ticked makes each timer fire once, 90 s after its page
			// completed.
			((System.Windows.Forms.Timer)sender).Dispose();               //释放当前时间控件的实例；
		}

		/// <summary>
		/// Each status change removes the border and margin from the active document's body, then
		/// shows the text only for the selected tab; that text is what BeforeNavigate2, NewWindow2
		/// and WindowClosing read.
		/// </summary>
		private void axWebBrowser1_StatusTextChange(object sender, AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEvent e)
		{
			HTMLDocument doc = (HTMLDocument)_ActiveWebBrowser.Document;
			
			doc.body.style.border = "0px";
			doc.body.style.margin = "0px";
			var axWeb = (AxWebBrowser)sender;
			var hE_WebBrowserTag = (HE_WebBrowserTag)axWeb.Tag;
			if (hE_WebBrowserTag._TabIndex != tabControl1.SelectedIndex)
			{
				statelabe.Text = "";
				proBar.Visible = false;
			}
			else
			{
				statelabe.Text = e.text;
			}
		}

		/// <summary>
		/// 解析url
		/// </summary>
		public void WebBrowserGo()
		{
			string url = imageComboBox1.Text.Trim();/*获取Url值*/
			if (url == "")
			{
				return;
			}
			// Matches searches anywhere in the text, so any dotted run such as abc.def counts as
			// an address and skips the search prefix.
			Regex regex = new Regex(@"http(s)?://([\w-]+\.)+[\w-]+(/[\w-] ./?%&=]*)?|([\w-]+\.)+[\w-]+(/[\w-] ./?%&=]*)?"/*设置url正则表达式*/,
		   RegexOptions.IgnoreCase
		  );
			//使用url正则表达式校验url，是否为类似www.126.com的url字符串，这类字符不带http://
			MatchCollection matches = regex.Matches(url);
			if (matches.Count == 0)/*如果校验失败，再检查是否使用搜索引擎*/
			{
				// The ini file under path must exist. Its text is prefixed unchanged, so the query
				// cats becomes that text followed by cats.
				string getstr = System.IO.File.ReadAllText(path+ "\\ini\\searchUrl.ini");
				url = getstr + url;
			}
			try
			{
				Cursor.Current = Cursors.WaitCursor;/*修改鼠标样式*/
				// about:blank is not navigated, but the finally block still adds it to the address
				// list.
				if (imageComboBox1.Text != "about:blank")/*如果Url不等于空白页url*/
				{
					if (_ActiveWebBrowser == null && imageComboBox1.Text != "my:home")/*如果当前TabControl为空时，创建一个活动页*/
					{
						_ActiveWebBrowser = CreateNewWebBrowser();
					}
					else
					{
						//判断当前TabControl中，当前TabPage的文本是否应等于“起始页”
						//如果等于，创建新的WebBrowser组建
						if (tabControl1.SelectedTab.Text.Trim() == "aIE 起始页")
						{
							_ActiveWebBrowser = CreateNewWebBrowser();
						}
						//如果不相等，但是“打开新”的属性为真，那么也创建新的活动页
						else if (openNewUrlWeb)
						{
							_ActiveWebBrowser = CreateNewWebBrowser();
							openNewUrlWeb = false;
						}
						else if (openBestfav)
						{
							_ActiveWebBrowser = CreateNewWebBrowser();
							openBestfav = false;
						}
					}
					// Any new-tab request has been met above, whichever branch made the browser.
					openNewUrlWeb = openBestfav = false;
					nowUrlTitle.Text = url + firsttext;
					tabControl1.SelectedTab.ImageIndex = 0;
					// A failed Navigate is ignored, and the tab is still titled with the URL until
					// TitleChange replaces it.
					try
					{
						imageComboBox1.Text = url;/*获取url地址*/
						_ActiveWebBrowser.Navigate(url);/*浏览Url*/
						imageComboBox1.Text = url;
					}

					catch
					{
					}
					tabControl1.SelectedTab.Text = getSubString(url, 16);
				}
			}
			finally
			{
				// Only addresses not already listed are added. urlItems keeps the whole address;
				// the box shows one longer than 35 characters as its first 35 plus "...".
				int index = urlItems.IndexOf(url);
				if (index == -1)
				{
					urlItems.Add(url);
					if (url.Length > 35)
					{
						url = url.Substring(0, 35) + "...";
					}
					imageComboBox1.Items.Add(url);
				}
				Cursor.Current = Cursors.Default;/*修改鼠标样式*/
			}

		}

		/// <summary>
		/// 设置活动Web组建
		/// </summary>
		private void SetActiveWebBrowser()
		{
			// Only the selected panel's first control is examined, since each branch ends in
			// break; it must be an AxWebBrowser or a managed WebBrowser for the casts to hold, and
			// an empty panel skips the loop.
			TabPage tp = tabControl1.SelectedTab;
			/*当TabControl的TabPage所添加数，大于Foreach等于零时，获取Panel面板未知，返回下被选项卡的组键数，依次判断是否为Web活动组键，并获取标签*/
			if (tabControl1.TabCount > 0)
			{
				HE_WebBrowserTag hE_WebBrowserTag;
				for (int i = 0; i < ((Panel)arrayWeb[tabControl1.SelectedIndex]).Controls.Count; i++)
				{
					if (((Panel)arrayWeb[tabControl1.SelectedIndex]).Controls[0].GetType().Name == "AxWebBrowser")
					{
						_ActiveWebBrowser = (AxWebBrowser)(((Panel)arrayWeb[tabControl1.SelectedIndex]).Controls[0]);
						hE_WebBrowserTag = (HE_WebBrowserTag)_ActiveWebBrowser.Tag;
						// The tag's index is refreshed on selection here; the event handlers
						// compare it with SelectedIndex.
						hE_WebBrowserTag._TabIndex = tabControl1.SelectedIndex;
						if (tabControl1.SelectedTab.Text.Trim() == "空白页")
						{
							imageComboBox1.Text = "about:blank";
							nowUrlTitle.Text = "空白页" + firsttext;
							webName = "空白页";
							statelabe.Visible = false;
							proBar.Visible = false;
							Text = nowUrlTitle.Text;
							icon_Pic.Image = urlIcon.Images[0];
						}
						else if (tabControl1.SelectedTab.Text.Trim() == "aIE 起始页")
						{
							imageComboBox1.Text = "my:home";
							nowUrlTitle.Text = "aIE起始页" + firsttext;
							webName = "aIE起始页";
							statelabe.Visible = false;
							proBar.Visible = false;
							Text = nowUrlTitle.Text;
							icon_Pic.Image = urlIcon.Images[0];
						}
						else
						{
							imageComboBox1.Text = _ActiveWebBrowser.LocationURL;
							nowUrlTitle.Text = _ActiveWebBrowser.LocationName + firsttext;
							webName = _ActiveWebBrowser.LocationName;
							statelabe.Visible = true;
							Text = nowUrlTitle.Text;
							// The tab icon is looked up with the key imageKey derives from the
							// address just shown, and left as it was when urlIcon has no such key.
							if (urlIcon.Images.ContainsKey(imageKey()))
							{
								icon_Pic.Image = urlIcon.Images[urlIcon.Images.IndexOfKey(imageKey())];
							}
						}
						Back_Pic.Enabled = hE_WebBrowserTag._CanBack;
						Forward_Pic.Enabled = hE_WebBrowserTag._CanForward;
						if (hE_WebBrowserTag._CanBack || hE_WebBrowserTag._CanForward)
						{
							ViewHistory_Pic.Enabled = true;
						}
						else
						{
							ViewHistory_Pic.Enabled = false;
						}
						break;
					}
					else
					{
						// For the managed browser, a tab with any other title only shows the
						// status label; the address box and caption are left as they were.
						_ActiveWebBrowser1 = (WebBrowser)((Panel)arrayWeb[tabControl1.SelectedIndex]).Controls[0];
						hE_WebBrowserTag = (HE_WebBrowserTag)_ActiveWebBrowser1.Tag;
						hE_WebBrowserTag._TabIndex = tabControl1.SelectedIndex;
						if (tabControl1.SelectedTab.Text.Trim() == "空白页")
						{
							imageComboBox1.Text = "about:blank";
							nowUrlTitle.Text = "空白页" + firsttext;
							Text = nowUrlTitle.Text;
							webName = "空白页";
							statelabe.Visible = false;
							proBar.Visible = false;
							icon_Pic.Image = urlIcon.Images[0];
						}
						else if (tabControl1.SelectedTab.Text.Trim() == "aIE 起始页")
						{
							imageComboBox1.Text = "my:home";
							nowUrlTitle.Text = "aIE起始页" + firsttext;
							webName = "aIE起始页";
							Text = nowUrlTitle.Text;
							statelabe.Visible = false;
							proBar.Visible = false;
							icon_Pic.Image = urlIcon.Images[0];
						}
						else
						{
							statelabe.Visible = true;
						}
						Back_Pic.Enabled = hE_WebBrowserTag._CanBack;
						Forward_Pic.Enabled = hE_WebBrowserTag._CanForward;
						if (hE_WebBrowserTag._CanBack || hE_WebBrowserTag._CanForward)
						{
							ViewHistory_Pic.Enabled = true;
						}
						else
						{
							ViewHistory_Pic.Enabled = false;
						}
						break;
					}
				}
				int index = tabControl1.SelectedIndex;
				int arrayCount = arrayWeb.Count;
				// Every panel is hidden and the selected one shown, which needs arrayWeb to hold
				// at least TabCount panels in tab order.
				for (int i = 0; i < tabControl1.TabCount; i++)
				{
					((Panel)arrayWeb[i]).Visible = false;
				}
				((Panel)arrayWeb[index]).Visible = true;
				if (Back_Pic.Enabled)
				{
					Back_Pic.Image = Properties.Resources.back;
				}
				else
				{
					Back_Pic.Enabled = false;
					Back_Pic.Image = Properties.Resources.back4;
				}
				if (Forward_Pic.Enabled)
				{
					Forward_Pic.Image = Properties.Resources.forward;
				}
				else
				{
					Forward_Pic.Enabled = false;
					Forward_Pic.Image = Properties.Resources.forward4;
				}
			}
			else/*如果TabControl的TabPage所添加数量为零*/
			{
				// The address is set to about:blank before CreateNewWebBrowser so addWeb adds the
				// blank-page overlays; addWeb also selects the new tab, giving SelectedTab a value
				// here.
				imageComboBox1.Text = "about:blank";
				_ActiveWebBrowser = CreateNewWebBrowser();
				tabControl1.SelectedTab.Text = "空白页";
				nowUrlTitle.Text = "空白页" + firsttext;
				Text = nowUrlTitle.Text;
				tabControl1.SelectedTab.ImageIndex = 0;
				tabControl1.SelectedTab.BackColor = Color.FromArgb(253, 253, 253);
				statelabe.Visible = false;
				proBar.Visible = false;
			}
		}

		public string imageKey()
		{
			string _url = imageComboBox1.Text;
			string icokey = "";
			Regex regex = new Regex(
			 @"http://[^/]*/"/*设置url正则表达式*/,
			  RegexOptions.IgnoreCase
			  );
			//使用url正则表达式校验url，是否为类似www.126.com的url字符串，这类字符不带http://
			MatchCollection matches = regex.Matches(_url);
			if (matches.Count > 0) /*判断url是否有效*/
			{
				_url = matches[0].ToString();
				_url += @"favicon.ico";
				icokey = _url.Replace("http://", "").Replace(".", "").Replace(@"\", "").Replace("/", "").Replace("www", "").Replace("favicon", "").Replace("ico", "").Replace("com", "").Replace("cn", "").Replace("net", "");
			}
			return icokey;
		}

		/// <summary>
		/// 读取根目录的.ico文件
		/// </summary>
		public void ReadWebIcon()
		{
			// Icons are cached as path\icon\<key>.ico, with the key built as in imageKey.
			string useUrl = path + @"icon\";
			string _url = imageComboBox1.Text;/*获取Url*/
			if (_url != "")/*如果url有效*/
			{
				//使用正则表达式匹配url根地址
				Regex regex = new Regex(
				 @"http://[^/]*/"/*设置url正则表达式*/,
				  RegexOptions.IgnoreCase
				  );
				//使用url正则表达式校验url，是否为类似www.126.com的url字符串，这类字符不带http://
				MatchCollection matches = regex.Matches(_url);
				if (matches.Count > 0) /*判断url是否有效*/
				{
					_url = matches[0].ToString();
					_url += @"favicon.ico";
					string icokey = _url.Replace("http://",/*去掉http://头部*/
						 "").Replace(".", "").Replace(@"\", "").Replace("/", "").Replace("www", "").Replace("favicon", "").Replace("ico", "").Replace("com", "").Replace("cn", "").Replace("net", "");
					filename = useUrl + icokey + ".ico";
					if (!File.Exists(filename))
					{
						// A missing file is fetched on a thread-pool thread through the delegate,
						// with _CallBackTreCom called when saveIcon ends.
						delegateSaveFile dg = saveIcon;
						dg.BeginInvoke(filename, _url, new AsyncCallback(_CallBackTreCom), dg);
					}
					// This check runs right after the asynchronous start, so if the file is not
					// there yet breakOut is cleared and later completions schedule no more icon
					// timers.
					if (!File.Exists(filename))
					{
						breakOut = false;
					}
					try
					{
						// The Bitmap constructor throws when the file is absent or unreadable; the
						// catch leaves the icons unchanged.
						Bitmap img = new Bitmap(useUrl + icokey + ".ico");/*获取此类窗体的管理目录的icon*/
						if (img != null)
						{
							// A new key appends the image and names that last slot with the key; a
							// known key disposes the fresh bitmap and reuses the cached image.
							if (!urlIcon.Images.ContainsKey(icokey))
							{
								urlIcon.Images.Add(img);
								urlIcon.Images.SetKeyName(urlIcon.Images.Count - 1, icokey);
								tabControl1.SelectedTab.ImageIndex = urlIcon.Images.Count - 1;
							}
							else
							{
								img.Dispose();
								icon_Pic.Image = urlIcon.Images[icokey];
								tabControl1.SelectedTab.ImageIndex = urlIcon.Images.IndexOfKey(icokey);
							}
						}/*当图片无效时使用已知图片*/
						else
						{
							tabControl1.SelectedTab.ImageIndex = 0;
						}
					}
					catch
					{
					}
				}
				else
				{
					tabControl1.SelectedTab.ImageIndex = 0;
				}
			}
		}

		/// <summary>
		/// 创建Ole命令类id
		/// </summary>
		/// <param name="_OLECMDID">Ole命令类id</param>
		private void ExecCommandID(SHDocVw.OLECMDID _OLECMDID, object into, object outto)
		{
			try
			{
				int ifA = (int)_ActiveWebBrowser.QueryStatusWB(_OLECMDID);
				bool blok = ((ifA & (int)SHDocVw.OLECMDF.OLECMDF_ENABLED) != 0);
				if (!blok) { return; }
				_ActiveWebBrowser.ExecWB(_OLECMDID, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref into, ref outto);
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// 检查打印功能是否有效
		/// </summary>
		/// <returns></returns>
		private bool IsPrinterEnabled()
		{
			// Printing counts as available exactly when the OLECMDF_ENABLED bit is set in the
			// queried status.
			int ifAble = (int)_ActiveWebBrowser.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_PRINT);
			if ((ifAble & (int)SHDocVw.OLECMDF.OLECMDF_ENABLED) == 0)
			{
				return false;/*无效*/
			}
			else
			{
				return true;/*有效*/
			}
		}

		/// <summary>
		/// 转化字符串为ASIIC码
		/// </summary>
		/// <param name="_string">字符串</param>
		/// <returns></returns>
		public string ZhuanHuanStringASIIC(string _string)
		{
			// Each character outside \x00-\xff becomes two letters, so the returned Length is a
			// display width: ab中文 becomes abwwww, length 6.
			Regex reg = new Regex(@"[^\x00-\xff]");/* 构造宽度匹配正则表达式*/
			return reg.Replace(_string, "ww");/*替换所有网页地址的ASIIC值，并返回*/
		}
		/// <summary>
		/// 截取网页title
		/// </summary>
		/// <param name="_String"> 截取原文本</param>
		/// <param name="length">截取的长度</param>
		/// <returns></returns>
		public string getSubString(string _String, int length)
		{
			// Returns the text unchanged when its width is within length; otherwise it copies
			// characters until the running width reaches length and appends "...".
			Regex reg = new Regex(@"[^\x00-\xff]");
			string zhuanhuan = ZhuanHuanStringASIIC(_String);
			if (zhuanhuan.Length > length)
			{
				StringBuilder fuckNet = new StringBuilder();
				int checkLength = 0;
				for (int i = 0; i < _String.Length; i++)
				{
					string temp = _String.Substring(i, 1);
					if (reg.IsMatch(temp))
					{
						// Wide characters add 2; with length 16, fifteen ASCII characters and then
						// a wide one stop at width 17, so the result can be one column over.
						checkLength += 2;
					}
					else
					{
						checkLength += 1;
					}
					fuckNet.Append(temp);
					if (checkLength >= length)
					{
						break;
					}
				}
				return fuckNet.ToString() + "...";
			}
			else
			{
				return _String;
			}
		}

		/// <summary>
		/// 添加Web
		/// </summary>
		/// <param name="web">Web组建</param>
		private void addWeb(Control web)
		{
			// The panel and the TabPage are added together, keeping arrayWeb index equal to tab
			// index, and a context menu and history list are appended in the same order for the
			// tab.
			Panel pl1 = new Panel();
			pl1.Dock = System.Windows.Forms.DockStyle.Fill;
			if (imageComboBox1.Text == "about:blank")
			{
				web.Dock = System.Windows.Forms.DockStyle.Fill;
				pl1.Controls.Add(web);
				BestFav();
				pl1.Controls.Add(best_Url);
				logoLeft();
				pl1.Controls.Add(lgPic);
			}
			else
			{
				web.Dock = System.Windows.Forms.DockStyle.Fill;
				pl1.Controls.Add(web);
			}

			webPanel.Controls.Add(pl1);
			arrayWeb.Add(pl1);
			_TabPage = new TabPage();
			tabControl1.TabPages.Add(_TabPage);
			tabControl1.SelectedTab = _TabPage;
			var mn = new ContextMenuStrip();
			ArrayList list = new ArrayList();
			backforwardMenu.Add(mn);
			backhistorylist.Add(list);
			yes = false;
			breakOut = true;
		}
	}
}
