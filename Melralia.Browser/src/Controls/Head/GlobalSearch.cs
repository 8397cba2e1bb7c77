/*
 * Puts a search combo toolbar beside two rollover buttons and turns the combo's Search events into
 * browser or side-bar actions. The constructor wires the combo's Search event to
 * SearchCombo_Search, which switches on the event's Action. Refresh navigates to the event's text.
 * Prev, Next and Stop drive the selected tab's WebBrowser. MenuSearch hands the text to the side
 * bar's page search. The two buttons only call the combo's MovePrev and MoveNext, and three
 * read-only properties expose the child controls to callers.
 */
using System;
using System.Windows.Forms;
using Melralia.Browser.Helpers;
using System.Xml.Serialization;
using System.Management;
using Melralia.BravoVex.EnterpriseFramework;
using Melralia.BravoVex.Windows.Process;
using Melralia.Browser.WebUtil;

namespace Melralia.Browser.Controls.Head
{
	internal partial class GlobalSearch : UserControl
	{
		public GlobalSearch()
		{
			InitializeComponent();

            // Custom painting with double buffering draws all of the control in WM_PAINT, and
            // ResizeRedraw repaints it whole on every resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SearchCombo.Search += new SearchEventHandler(SearchCombo_Search);
            btnAddressPrev.Click += new EventHandler(BtnAddressPrev_Click);
            btnAddressNext.Click += new EventHandler(BtnAddressNext_Click);
		}

		private void SearchCombo_Search(object sender, SearchEventArgs e)
		{
			UTabPage tacTabPage;
            switch (e.Action)
			{
				case Action.Refresh:
                    MainBrowser.Manager.NavigateWeb(e.SearchMenuWeb);
					break;
				case Action.Prev:
                    // Only the first tab or a UC3TabPage is acted on, and its Page is cast to
                    // WebBrowser; any other selected tab ignores Prev, Next and Stop.
                    if (MainBrowser.Manager.UMain.TabControl.SelectedIndex == 0 || MainBrowser.Manager.UMain.TabControl.SelectedTab is UC3TabPage)
					{
                        tacTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;
						((WebBrowser)tacTabPage.Page).GoBack();
					}
					break;
				case Action.Next:
                    if (MainBrowser.Manager.UMain.TabControl.SelectedIndex == 0 || MainBrowser.Manager.UMain.TabControl.SelectedTab is UC3TabPage)
					{
                        tacTabPage = (UTabPage)MainBrowser.Manager.UMain.TabControl.SelectedTab;
						((WebBrowser)tacTabPage.Page).GoForward();
					}
					break;
			    case Action.Stop:
                    if (MainBrowser.Manager.UMain.TabControl.SelectedIndex == 0 || MainBrowser.Manager.UMain.TabControl.SelectedTab is UC3TabPage)
			        {
                        tacTabPage = (UTabPage) MainBrowser.Manager.UMain.TabControl.SelectedTab;
                        ((WebBrowser)tacTabPage.Page).Stop();
			        }
			        break;
				case Action.MenuSearch:
					// 공백은 보내지 않는다
					if (string.IsNullOrEmpty(e.SearchMenuWeb)) return;
                    // A null or empty text has already returned above, so the side bar only
                    // receives non-empty text.
                    MainBrowser.Manager.UMain.SideBar.OutlookBar.PageSearch(e.SearchMenuWeb);
					break;
			}
		}

		/// <summary>
		/// The click does nothing itself but delegate to the combo's MovePrev.
		/// </summary>
		private void BtnAddressPrev_Click(object sender, EventArgs e)
		{
            SearchCombo.MovePrev();
		}

		private void BtnAddressNext_Click(object sender, EventArgs e)
		{
            SearchCombo.MoveNext(); 
		}

		/// <summary>
		/// This getter and the two below return the same instances that InitializeComponent
		/// created.
		/// </summary>
		public SearchComboToolBar SearchBar
		{
			get { return this.SearchCombo; }
		}

		public URollOverButton AddressPrev
		{
			get { return this.btnAddressPrev; }
		}

		public URollOverButton AddressNext
		{
			get { return this.btnAddressNext; }
		}
	}
}
