/*
 * A home screen user control that draws a centred background image, positions the link buttons and
 * a rotating three-part banner relative to it, and, when logged on, draws a license expiry date
 * and a business number. InitLoad creates a three-second timer and wires every event, and
 * InitPaint starts that timer and loads the license table. OnLayout computes the rectangle and
 * points that OnPaint later draws at. Timer ticks and indicator clicks share _banner, which
 * selects the banner image and the link kept in picBanner.Tag. Banner_Click opens whatever that
 * Tag holds.
 */
#region... Using 지시문
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing;

using Melralia.Common.Forms;
using Melralia.BravoVex.Erpu.Resource;
using Melralia.Browser.Helpers;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Browser.Updating;
using Melralia.Browser.Notice;
using System.Timers;
#endregion

namespace Melralia.Browser.UserControls
{
	#region... 홈 화면
	/// <summary>
	/// 홈 화면
	/// </summary>
	public class DefaultPage : PageBase
	{
		#region... 배너
		/// <summary>
		/// Enum values run 0 to 2 while _banner runs 1 to 3, and BannerType maps one onto the
		/// other.
		/// </summary>
		private enum Banner
		{
			Tax = 0,
			Hrp = 1,
			Academy = 2
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 배너
		/// </summary>
		private int _banner = 1;

		private Melralia.Browser.Controls.URollOverButton btnNotice;
		private Melralia.Browser.Controls.URollOverButton btnFAQ;
		private Melralia.Browser.Controls.URollOverButton btnQNA;
		private Melralia.Browser.Controls.URollOverButton btnInstall;
		private Melralia.Browser.Controls.URollOverButton btnTermView;
		private System.Windows.Forms.PictureBox picTax;
		private System.Windows.Forms.PictureBox picHrp;
		private System.Windows.Forms.PictureBox picAcademy;
		private System.Windows.Forms.PictureBox picBanner;
		/// <summary>
		/// Null until InitImages runs, and OnLayout does nothing while it is null.
		/// </summary>
		private Image _imageBG;
		private Rectangle _rectBG;
		/// <summary>
		/// This point and _pointBRN are recomputed in OnLayout and only read in OnPaint.
		/// </summary>
		private PointF _pointExpiration;
		private PointF _pointBRN;

		// 홈 화면에 표시되는 사용기간을 위한 라이센스 정보
		private DataTable _dtLicense;

		// 배너 팝업 주기를 위한 타이머
		private System.Timers.Timer _timer;

        /// <summary>
        /// 홈 화면
        /// </summary>
		public DefaultPage()
		{
			// ResizeRedraw repaints the whole control on resize, which is needed because
			// everything is placed relative to the centred background.
			this.SetStyle( ControlStyles.ResizeRedraw, true );
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true );

			InitializeComponent();

			// 기존 레이아웃의 BackGround 컨트롤 삭제
            if (Controls[0].Name.Equals("mDataArea")) Controls.Remove(Controls[0]);
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// 타이머 정지
				if( _timer != null )
				{
					// Stopping before Dispose means no further Elapsed calls reach controls that
					// are being torn down.
					_timer.Stop();
					_timer.Dispose();
				}

				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region... Components Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// </summary>
		private void InitializeComponent()
		{
			// Resource에서 관리되어지는 String
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultPage));

			this.btnNotice = new Melralia.Browser.Controls.URollOverButton();
			this.btnFAQ = new Melralia.Browser.Controls.URollOverButton();
			this.btnQNA = new Melralia.Browser.Controls.URollOverButton();
			this.btnInstall = new Melralia.Browser.Controls.URollOverButton();
			this.btnTermView = new Melralia.Browser.Controls.URollOverButton();
			this.picBanner = new System.Windows.Forms.PictureBox();
			this.picAcademy = new System.Windows.Forms.PictureBox();
			this.picHrp = new System.Windows.Forms.PictureBox();
			this.picTax = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picBanner)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAcademy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picHrp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTax)).BeginInit();
			this.SuspendLayout();
			// 
			// mDataArea
			// 
			this.mDataArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.mDataArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.mDataArea.Location = new System.Drawing.Point(0, 0);
			this.mDataArea.Size = new System.Drawing.Size(827, 620);
			// 
			// btnNotice
			// 
			this.btnNotice.BackColor = System.Drawing.Color.Transparent;
			this.btnNotice.CacheImages = true;
			this.btnNotice.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNotice.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnNotice.DisabledImage = null;
			this.btnNotice.Location = new System.Drawing.Point(278, 473);
			this.btnNotice.Margin = new System.Windows.Forms.Padding(0);
			this.btnNotice.MouseOverImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_NOTICE_O;
			this.btnNotice.Name = "btnNotice";
			this.btnNotice.NormalImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_NOTICE_N;
			this.btnNotice.PushedImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_NOTICE_O;
			this.btnNotice.Size = new System.Drawing.Size(55, 64);
			this.btnNotice.TabIndex = 0;
			// 
			// btnFAQ
			// 
			this.btnFAQ.BackColor = System.Drawing.Color.Transparent;
			this.btnFAQ.CacheImages = true;
			this.btnFAQ.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnFAQ.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnFAQ.DisabledImage = null;
			this.btnFAQ.Location = new System.Drawing.Point(333, 473);
			this.btnFAQ.Margin = new System.Windows.Forms.Padding(0);
			this.btnFAQ.MouseOverImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_FAQ_O;
			this.btnFAQ.Name = "btnFAQ";
			this.btnFAQ.NormalImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_FAQ_N;
			this.btnFAQ.PushedImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_FAQ_O;
			this.btnFAQ.Size = new System.Drawing.Size(53, 64);
			this.btnFAQ.TabIndex = 1;
			// 
			// btnQNA
			// 
			this.btnQNA.BackColor = System.Drawing.Color.Transparent;
			this.btnQNA.CacheImages = true;
			this.btnQNA.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnQNA.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnQNA.DisabledImage = null;
			this.btnQNA.Location = new System.Drawing.Point(386, 473);
			this.btnQNA.Margin = new System.Windows.Forms.Padding(0);
			this.btnQNA.MouseOverImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_QNA_O;
			this.btnQNA.Name = "btnQNA";
			this.btnQNA.NormalImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_QNA_N;
			this.btnQNA.PushedImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_QNA_O;
			this.btnQNA.Size = new System.Drawing.Size(53, 64);
			this.btnQNA.TabIndex = 2;
			// 
			// btnInstall
			// 
			this.btnInstall.BackColor = System.Drawing.Color.Transparent;
			this.btnInstall.CacheImages = true;
			this.btnInstall.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnInstall.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnInstall.DisabledImage = null;
			this.btnInstall.Location = new System.Drawing.Point(439, 473);
			this.btnInstall.Margin = new System.Windows.Forms.Padding(0);
			this.btnInstall.MouseOverImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_INSTALL_O;
			this.btnInstall.Name = "btnInstall";
			this.btnInstall.NormalImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_INSTALL_N;
			this.btnInstall.PushedImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_INSTALL_O;
			this.btnInstall.Size = new System.Drawing.Size(56, 64);
			this.btnInstall.TabIndex = 2;
			// 
			// btnTermView
			// 
			this.btnTermView.BackColor = System.Drawing.Color.Transparent;
			this.btnTermView.CacheImages = true;
			this.btnTermView.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnTermView.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnTermView.DisabledImage = null;
			this.btnTermView.Location = new System.Drawing.Point(222, 547);
			this.btnTermView.Margin = new System.Windows.Forms.Padding(0);
			this.btnTermView.MouseOverImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_TERMVIEW_O;
			this.btnTermView.Name = "btnTermView";
			this.btnTermView.NormalImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_TERMVIEW_N;
			this.btnTermView.PushedImage = Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_TERMVIEW_C;
			this.btnTermView.Size = new System.Drawing.Size(98, 18);
			this.btnTermView.TabIndex = 3;
			// 
			// picBanner
			// 
			this.picBanner.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picBanner.Image = (global::Melralia.BravoVex.Erpu.Resource.MultiLangResource.HOME_BANNER_TAX);
			this.picBanner.Tag = "http://www.taxservice.example/";
			this.picBanner.Location = new System.Drawing.Point(535, 473);
			this.picBanner.Name = "picBanner";
			this.picBanner.Size = new System.Drawing.Size(225, 54);
			this.picBanner.TabIndex = 4;
			this.picBanner.TabStop = false;
			// 
			// picAcademy
			// 
			this.picAcademy.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picAcademy.Image = (global::Melralia.BravoVex.Erpu.Resource.MainResource.HOME_BANNER_DISABLE);
			this.picAcademy.Location = new System.Drawing.Point(750, 455);
			this.picAcademy.Name = "picAcademy";
			this.picAcademy.Size = new System.Drawing.Size(10, 10);
			this.picAcademy.TabIndex = 5;
			this.picAcademy.TabStop = false;
			// 
			// picHrp
			// 
			this.picHrp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picHrp.Image = (global::Melralia.BravoVex.Erpu.Resource.MainResource.HOME_BANNER_DISABLE);
			this.picHrp.Location = new System.Drawing.Point(740, 455);
			this.picHrp.Name = "picHrp";
			this.picHrp.Size = new System.Drawing.Size(10, 10);
			this.picHrp.TabIndex = 6;
			this.picHrp.TabStop = false;
			// 
			// picTax
			// 
			this.picTax.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picTax.Image = (global::Melralia.BravoVex.Erpu.Resource.MainResource.HOME_BANNER_ACTIVE);
			this.picTax.Location = new System.Drawing.Point(730, 455);
			this.picTax.Name = "picTax";
			this.picTax.Size = new System.Drawing.Size(10, 10);
			this.picTax.TabIndex = 7;
			this.picTax.TabStop = false;
			// 
			// DefaultPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.Controls.Add(this.btnInstall);
			this.Controls.Add(this.btnQNA);
			this.Controls.Add(this.btnFAQ);
			this.Controls.Add(this.btnNotice);
			this.Controls.Add(this.picAcademy);
			this.Controls.Add(this.picHrp);
			this.Controls.Add(this.picTax);
			this.Controls.Add(this.picBanner);
			this.Controls.Add(this.btnTermView);
			this.Name = "DefaultPage";
			this.Padding = new System.Windows.Forms.Padding(0);
			this.Size = new System.Drawing.Size(827, 620);
			this.VisibleCaption = false;
			((System.ComponentModel.ISupportInitialize)(this.picBanner)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAcademy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picHrp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTax)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region... 프로퍼티
		/// <summary>
		/// 배너 종류 리턴
		/// </summary>
		private Banner BannerType
		{
			get
			{
				// 1 gives Tax, 2 gives Hrp and 3 gives Academy, and any other value falls back to
				// Tax.
				switch (_banner)
				{
					case 1: return Banner.Tax;
					case 2: return Banner.Hrp;
					case 3: return Banner.Academy;

					default: return Banner.Tax;
				}
			}
		}
		#endregion

		#region... 업무처리
		#region Framework Function
		/// <summary>
		/// Framework Function - 화면구성 및 초기화
		/// </summary>
		protected override void InitLoad()
		{
			base.InitLoad();

			// 타이머 생성
			_timer = new System.Timers.Timer();
			// The interval is 3000 ms. Setting SynchronizingObject to this control makes Elapsed
			// run on the UI thread, which Timer_Elapsed needs because it changes PictureBox
			// images.
			_timer.Interval = 3000;
			_timer.SynchronizingObject = this;

			// InitializeEvent subscribes to _timer, so the timer has to be created before this
			// call.
			InitializeEvent();
			InitImages();
		}

		/// <summary>
		/// Framework Function - 이벤트 초기화
		/// </summary>
		private void InitializeEvent()
		{
			// 배너 타이머
			_timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);

			// 버튼 이벤트
			btnNotice.Click += new System.EventHandler(this.BtnNotice_Click);
			btnFAQ.Click += new System.EventHandler(this.BtnFAQ_Click);
			btnQNA.Click += new System.EventHandler(this.BtnQNA_Click);
			btnInstall.Click += new System.EventHandler(this.BtnInstall_Click);
			btnTermView.Click += new System.EventHandler(this.BtnTermView_Click);

			// 배너 이벤트
			picAcademy.Click += new EventHandler(PictureBox_Click);
			picHrp.Click += new EventHandler(PictureBox_Click);
			picTax.Click += new EventHandler(PictureBox_Click);
			picBanner.Click += new EventHandler(Banner_Click);
		}

		/// <summary>
		/// Framework Function - 이미지 받아오기
		/// </summary>
		private void InitImages()
		{
			// The language is set before HOME_BG is read, so the background matches the current
			// language. OnApplyLang repeats this step after a language change.
			MultiLangResource.SetResourceManager(Global.CurLanguage);

			// BackGround 이미지 로드
			_imageBG = MultiLangResource.HOME_BG;
		}

		/// <summary>
		/// Framework Function - 화면 출력
		/// </summary>
		protected override void InitPaint()
		{
			// The timer starts here, not in InitLoad. The license table is only loaded when logged
			// on, and LicenseInfo reloads it if it is still empty.
			base.InitPaint();

			// 타이머 시작
			_timer.Start();

			// 약관 다시 보기 버튼을 숨김
			btnTermView.Visible = false;

			// 로그인이 되어있는 경우 라이센스 정보 로드
			if (BrowserManager.IsLogOn) _dtLicense = DataHelperManager.GetDataTable("SELECT MOD_CNT, MOD_DT, DUMMY1 FROM SDBCFG");
		}
		#endregion

		#region Form Function
		/// <summary>
		/// Form Function - 레이아웃 변경시
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			// Until InitImages has run, layout is skipped and _rectBG stays empty.
			if( _imageBG == null ) return;

			// BG 이미지의 Rectangle을 보유
			_rectBG = new Rectangle((Size.Width - _imageBG.Width) / 2, (Size.Height - _imageBG.Height) / 2, _imageBG.Width, _imageBG.Height);

			// 사용기간과 사업자등록번호 Point
			_pointExpiration = new PointF((Size.Width - _imageBG.Width) / 2 + 127, (Size.Height - _imageBG.Height) / 2 + 523);
			// Offsets are measured from the background's top-left corner, using integer division.
			// For example, an 827x620 control with an 800x600 image gives an origin of (13,10),
			// which puts the expiration text at (140,533).
			_pointBRN = new PointF((Size.Width - _imageBG.Width) / 2 + 648, (Size.Height - _imageBG.Height) / 2 + 523);

			// 버튼 Location 재설정
			btnNotice.Location = new Point(_rectBG.X + 278, _rectBG.Y + 445);
			// Each button starts at the previous button's right edge, so resizing one shifts every
			// button to its right.
			btnFAQ.Location = new Point(btnNotice.Location.X + btnNotice.Width, _rectBG.Y + 445);
			btnQNA.Location = new Point(btnFAQ.Location.X + btnFAQ.Width, _rectBG.Y + 445);
			btnInstall.Location = new Point(btnQNA.Location.X + btnQNA.Width, _rectBG.Y + 445);

			// 약관보기 버튼 Location 재설정
			btnTermView.Location = new Point((Size.Width - _imageBG.Width) / 2 + 194, (Size.Height - _imageBG.Height) / 2 + 520);

			// 광고 배너 Location 재설정
			picTax.Location = new Point((Size.Width - picTax.Width) / 2 + 322, (Size.Height - picTax.Height) / 2 + 150);
			// The indicators are centred on the control rather than on the background. They sit 10
			// px apart, which matches their 10 px width, so they touch.
			picHrp.Location = new Point((Size.Width - picHrp.Width) / 2 + 332, (Size.Height - picHrp.Height) / 2 + 150);
			picAcademy.Location = new Point((Size.Width - picAcademy.Width) / 2 + 342, (Size.Height - picAcademy.Height) / 2 + 150);
            // The x position is relative to the control's centre, while the y position shares the
            // button row.
            picBanner.Location = new Point((Size.Width - picBanner.Width) / 2 + 234, _rectBG.Y + 445);

			base.OnLayout(e);
		}

		/// <summary>
		/// Form Function - 이미지 그리기
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// 배경색 지정
			using (Brush brush = new SolidBrush(Color.FromArgb(245, 247, 247)))
			{
				// With AllPaintingInWmPaint the background erase is skipped, so this fill clears
				// the area outside the image.
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}

			// BackGround 이미지 Draw
			e.Graphics.DrawImage(_imageBG, _rectBG);

			// 로그인이 되어있는 경우
			if (BrowserManager.IsLogOn)
			{
				// Expiration
				string expiration = string.Empty;

				// BRNo
				string brn = string.Empty;

				// LicenseInfo를 보여줌
				try
				{
					// LicenseInfo runs on every paint. If it throws before assigning, both strings
					// stay empty and empty text is drawn.
					LicenseInfo(ref expiration, ref brn);
				}
				catch 
				{
				}

				// Expiration 그림
				using (Brush brush = new SolidBrush(MultiLangResource.HomeExpirationForeColor))
				{
					e.Graphics.DrawString(expiration, this.Font, brush, _pointExpiration);
				}
				
				// BRNo 그림
				using (Brush brush = new SolidBrush(MultiLangResource.HomeBRNForeColor))
				{
					using (Font font = new Font(this.Font.FontFamily, 9, FontStyle.Bold))
					{
						// A 9-point bold font is created and disposed on each paint.
						e.Graphics.DrawString(brn, font, brush, _pointBRN);
					}
				}
			}

			base.OnPaint(e);
		}

		/// <summary>
		/// Form Function - 언어변경
		/// </summary>
		protected override void OnApplyLang()
		{
			// 이미지 다시 로드
			InitImages();

			// 화면 다시 그리기
			Invalidate();
		}
		#endregion

		#region 이벤트
		#region Elapsed 이벤트
		#region... Timer_Elapsed
		private void Timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// After Academy (3), _banner reaches 4, and this reset turns the sequence into 1, 2,
			// 3, 1 and so on.
			if (_banner > 3) _banner = 1;

			// 배너 종류에 따라 처리
			switch (this.BannerType)
			{
				case Banner.Tax:
					picAcademy.Image = MainResource.HOME_BANNER_DISABLE;
					picHrp.Image = MainResource.HOME_BANNER_DISABLE;
					picTax.Image = MainResource.HOME_BANNER_ACTIVE;

					picBanner.Image = MultiLangResource.HOME_BANNER_TAX;
					picBanner.Tag = "http://www.taxservice.example/";
					break;
				case Banner.Hrp:
					picAcademy.Image = MainResource.HOME_BANNER_DISABLE;
					picHrp.Image = MainResource.HOME_BANNER_ACTIVE;
					picTax.Image = MainResource.HOME_BANNER_DISABLE;

					picBanner.Image = MultiLangResource.HOME_BANNER_HRP;
					picBanner.Tag = "http://training.example/servlet/controller.homepage.PortalMainServlet";
					break;
				case Banner.Academy:
					picAcademy.Image = MainResource.HOME_BANNER_ACTIVE;
					picHrp.Image = MainResource.HOME_BANNER_DISABLE;
					picTax.Image = MainResource.HOME_BANNER_DISABLE;

					picBanner.Image = MultiLangResource.HOME_BANNER_ACADEMY;
					picBanner.Tag = "https://support.example/edu3/edu_04_a.asp?cd_center=0016";
					break;
			}

			// The value is incremented after showing, so the next tick shows the following banner.
			_banner++;
		}
		#endregion
		#endregion

		#region Control Event
		#region 버튼 이벤트
		/// <summary>
		/// 버튼 이벤트 - 공지사항
		/// </summary>
		private void BtnNotice_Click(object sender, System.EventArgs e)
		{
			try
			{
				NoticeService.ShowNotice(Global.MainFrame.ServerKey, false);
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}

		/// <summary>
		/// 버튼 이벤트 - FAQ
		/// </summary>
		private void BtnFAQ_Click(object sender, System.EventArgs e)
		{
			try
			{
				UProcess.ProcessStart("https://support.example/faq/faq_01.asp?cd_type=txt&cd_board=0001&cd_service=0011");
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}

		/// <summary>
		/// 버튼 이벤트 - QNA
		/// </summary>
		private void BtnQNA_Click(object sender, System.EventArgs e)
		{
			try
			{
				UProcess.ProcessStart("https://support.example/qna/qna_01.asp?cd_board=0002&cd_service=0011");
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}

		/// <summary>
		/// 버튼 이벤트 - 설치안내
		/// </summary>
		private void BtnInstall_Click(object sender, System.EventArgs e)
		{
			try
			{
				UProcess.ProcessStart("http://update.example/Install/index.html");
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}

		/// <summary>
		/// 버튼 이벤트 - 약관보기
		/// </summary>
		private void BtnTermView_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The using block disposes the modal form once ShowDialog returns.
				using (TermViewForm f = new TermViewForm())
				{
					f.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}
		#endregion

		#region 배너 이벤트

		/// <summary>
		/// 배너 이벤트 - 배너 선택
		/// </summary>
		private void PictureBox_Click(object sender, EventArgs e)
		{
			try
			{
				// The cast relies on this handler being wired only to the three indicator boxes,
				// whose Name values match the case labels. _banner is set but not incremented
				// here. For example, clicking picHrp sets it to 2, the next tick shows Hrp again
				// and moves on to 3, so the chosen banner stays for up to two intervals.
				PictureBox pic = (PictureBox)sender;

				switch (pic.Name)
				{
					case "picTax":
						picAcademy.Image = MainResource.HOME_BANNER_DISABLE;
						picHrp.Image = MainResource.HOME_BANNER_DISABLE;
						picTax.Image = MainResource.HOME_BANNER_ACTIVE;

						picBanner.Image = MultiLangResource.HOME_BANNER_TAX;
						_banner = 1;
						picBanner.Tag = "http://www.taxservice.example/";
						break;
					case "picHrp":
						picAcademy.Image = MainResource.HOME_BANNER_DISABLE;
						picHrp.Image = MainResource.HOME_BANNER_ACTIVE;
						picTax.Image = MainResource.HOME_BANNER_DISABLE;

						picBanner.Image = MultiLangResource.HOME_BANNER_HRP;
						_banner = 2;
						picBanner.Tag = "http://training.example/servlet/controller.homepage.PortalMainServlet";
						break;
					case "picAcademy":
						picAcademy.Image = MainResource.HOME_BANNER_ACTIVE;
						picHrp.Image = MainResource.HOME_BANNER_DISABLE;
						picTax.Image = MainResource.HOME_BANNER_DISABLE;
						
						picBanner.Image = MultiLangResource.HOME_BANNER_ACADEMY;
						_banner = 3;
						picBanner.Tag = "https://support.example/edu3/edu_04_a.asp?cd_center=0016";
						break;
				}
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}

		/// <summary>
		/// 배너 클릭시 배너정보에 따른 URL 이동
		/// </summary>
		private void Banner_Click(object sender, EventArgs e)
		{
			try
			{
                // Tag is set together with the image, so the click always follows the banner
                // currently shown.
                UProcess.ProcessStart(picBanner.Tag.ToString());
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}
		#endregion
		#endregion
		#endregion

		#region 사용자 함수
		#region... LicenseInfo
		/// <summary>
		/// 라이센스 정보를 출력함
		/// </summary>
		private void LicenseInfo(ref string expiration, ref string brn)
		{
			// 사용기간 정보가 없는 경우 재로드
			if (_dtLicense == null || _dtLicense.Rows.Count == 0) _dtLicense = DataHelperManager.GetDataTable("SELECT MOD_CNT, MOD_DT, DUMMY1 FROM SDBCFG");

			// SDBCFG 데이터 하나를 가져옴.
			DataRow row = _dtLicense.Rows[0];

			// MOD_CNT 컬럼에서 기간 등록 사업자 수를 가져옴
			string modCnt = row["MOD_CNT"].ToString();
			// Drops the first and last character of MOD_CNT. Only the first remaining character is
			// parsed below, so brnCnt is a single digit from 0 to 9.
			modCnt = modCnt.Substring(1, modCnt.Length - 2);
			int brnCnt = 0;

			// 사업자 수가 숫자가 아니면 빈 문자열을 리턴함
			if (!int.TryParse(modCnt[0].ToString(), out brnCnt))
			{
				// A non-digit count, like a zero count, leaves both outputs empty and skips the
				// date parsing.
				expiration = brn = string.Empty;
				return;
			}
			else
			{
				if (brnCnt == 0)
				{
					expiration = brn = string.Empty;
					return;
				}
			}

			// DataTable 준비
			DataTable dt = new DataTable();
			dt.Columns.Add("DT_EXPIRATION", typeof(string));

			// MOD_DT컬럼에서 사용일자를 뽑아옴
			for (int i = 0; i < brnCnt; i++)
			{
				DataRow newRow = dt.NewRow();

				// Each entry is 8 characters long and starts after a prefix of 3 characters per
				// business plus one. For example, with brnCnt = 2 the entries begin at indexes 7
				// and 15.
				newRow["DT_EXPIRATION"] = row["MOD_DT"].ToString().Substring(3 * brnCnt + i * 8 + 1, 8);
				dt.Rows.Add(newRow);
			}

			// 최대값을 가져옴.
			string expire = dt.Compute("MAX(DT_EXPIRATION)", string.Empty).ToString();

			// DUMMY1 에서 사업자 번호를 파싱함
			string corp = row["DUMMY1"].ToString();

			// 출력값 y-m-d 형식으로 변경
			expiration = string.Format("{0}-{1}-{2}", expire.Substring(0, 4), expire.Substring(4, 2), expire.Substring(6, 2));

			// With fewer than 10 characters the number is left empty. Otherwise the first ten
			// characters are grouped as 3-2-5.
			if (corp.Length < 10) brn = string.Empty;
			else brn = string.Format("{0}-{1}-{2}", corp.Substring(0, 3), corp.Substring(3, 2), corp.Substring(5, 5));
		}
		#endregion
		#endregion
		#endregion
	}
	#endregion

}
