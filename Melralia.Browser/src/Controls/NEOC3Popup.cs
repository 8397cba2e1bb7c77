/*
 * Shows web content in a small window whose size, position, title and lifetime follow the window
 * events of the hosted UWebBrowser. The constructor wires the handlers after InitializeComponent
 * has created the browser control. When a page asks for a new window through NewWindow3, another
 * NEOC3Popup is created and its browser becomes the target, so windows opened by script chain into
 * further popups of the same kind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Browser.Controls
{
	internal class NEOC3Popup : System.Windows.Forms.Form
	{
		private UWebBrowser _webBrowser;
		private System.ComponentModel.IContainer components = null;

		public NEOC3Popup()
		{
			//
			// Windows Form 디자이너 지원을 위해 필요합니다.
			//
			InitializeComponent();

			this._webBrowser.WindowClosing += new WebBrowserWindowClosingEventHandler(OnWindowClosing);
			this._webBrowser.WindowSetHeight += new WebBrowserWindowSetHeightEventHandler(OnWindowSetHeight);
			this._webBrowser.WindowSetWidth += new WebBrowserWindowSetWidthEventHandler(OnWindowSetWidth);
			this._webBrowser.CommandStateChange += new WebBrowserCommandStateChangeEventHandler(OnCommandStateChange);
			this._webBrowser.WindowSetTop += new WebBrowserWindowSetTopEventHandler(OnWindowSetTop);
			this._webBrowser.WindowSetLeft += new WebBrowserWindowSetLeftEventHandler(OnWindowSetLeft);
			this._webBrowser.TitleChange +=new WebBrowserTitleChangeEventHandler(OnTitleChange);
			_webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(OnDocumentCompleted);
			_webBrowser.NewWindow2 +=new WebBrowserNewWindow2EventHandler(OnNewWindow2);
			_webBrowser.NewWindow3 += new WebBrowserNewWindow3EventHandler(OnNewWindow3);
			_webBrowser.NavigateError +=new WebBrowserNavigateErrorEventHandler(OnNavigateError);
		}

		private void OnNavigateError(object sender, Melralia.Browser.Controls.WebBrowserNavigateErrorEventArgs e)
		{
		}

		private void OnNewWindow3(object sender, Melralia.Browser.Controls.WebBrowserNewWindow3EventArgs e)
		{
			// The new popup is shown first. Its browser's Application object is then returned
			// through ppDisp so the requested window loads into it, and registering that browser
			// makes it usable as a target for later navigation.
			NEOC3Popup pop = new NEOC3Popup();
			pop.Show();

			e.ppDisp = pop.WebBrowser.Application;
			pop.WebBrowser.RegisterAsBrowser = true;

		}

		private void OnNewWindow2(object sender, Melralia.Browser.Controls.WebBrowserNewWindow2EventArgs e)	
		{
		}

		private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			
			// Setting Size one pixel taller raises a resize and a relayout after each completed
			// document; the form grows by one more pixel every time this event fires.
			Size = new Size(this.Width, this.Height + 1);

		}

		private void OnTitleChange(object sender, Melralia.Browser.Controls.WebBrowserTitleChangeEventArgs e)
		{
			// The window caption follows the document title.
			this.Text = e.text;
		}

		private void OnWindowSetLeft(object sender, Melralia.Browser.Controls.WebBrowserWindowSetLeftEventArgs e)
		{
			// Position requests from the page move the form directly in screen coordinates.
			this.Left = e.left;
		}

		private void OnWindowSetTop(object sender, Melralia.Browser.Controls.WebBrowserWindowSetTopEventArgs e)
		{
			this.Top = e.top;
		}

		private enum CommandStateChangeConstants : uint
		{
			CSC_UPDATECOMMANDS      = 0xFFFFFFFF,
			CSC_NAVIGATEFORWARD     = 0x00000001,
			CSC_NAVIGATEBACK        = 0x00000002
		}


		private void OnCommandStateChange(object sender, Melralia.Browser.Controls.WebBrowserCommandStateChangeEventArgs e)
		{
		}

		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)] 
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		private void OnWindowSetWidth(object sender, Melralia.Browser.Controls.WebBrowserWindowSetWidthEventArgs e)
		{
			// The width is applied as the outer form width.
			this.Width = e.width;
		}

		private void OnWindowSetHeight(object sender, Melralia.Browser.Controls.WebBrowserWindowSetHeightEventArgs e)
		{
			// The requested height is for the content, so the border and caption height are added
			// to it. A form 177 high with a 138 client area has an offset of 39, and a request for
			// 300 sets Height to 339.
			int offset = this.Height - this.ClientRectangle.Height;
			this.Height = offset + e.height;
			
		}

		private void OnWindowClosing(object sender, Melralia.Browser.Controls.WebBrowserWindowClosingEventArgs e)
		{
			// Closes the form when the page closes its own window, for example with window.close()
			// in script.
			this.Close();
		}

		[global::System.ComponentModel.Browsable(false)]
		public UWebBrowser WebBrowser
		{
			// Exposed so that whoever creates a popup, such as OnNewWindow3, can reach the
			// browser's Application object; it is hidden from the designer's property grid.
			get { return this._webBrowser; }
		}




		/// <summary>
		/// 사용되는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NEOC3Popup));
			this._webBrowser = new UWebBrowser();
			this.SuspendLayout();
			// 
			// _webBrowser
			// 
			this._webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this._webBrowser.Location = new System.Drawing.Point(0, 0);
			this._webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this._webBrowser.Name = "_webBrowser";
			this._webBrowser.ScriptErrorsSuppressed = true;
			this._webBrowser.Size = new System.Drawing.Size(270, 138);
			this._webBrowser.TabIndex = 0;
			this._webBrowser.TabStop = false;
			// 
			// NEOC3Popup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(270, 138);
			this.Controls.Add(this._webBrowser);
			this.Icon = Melralia.BravoVex.Erpu.Resource.Resource_Icon.ERPUICon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NEOC3Popup";
			this.Text = "NEOC3Popup";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
