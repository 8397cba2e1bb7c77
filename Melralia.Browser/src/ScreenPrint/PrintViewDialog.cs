/*
 * Shows a set of titled page images in a print preview window. The user can zoom, move between
 * pages, change the paper setup, print a page range, save the pages as JPEG or GIF files, or hand
 * them to a mail or consultation sender. Callers supply pages through SetPrintImages or
 * SetPrintedControls; setting PageCount fills the page selector. The PrintPage handler draws one
 * item per call at _CurrentPageIndex and then advances it. That index is shared by preview
 * rendering, the print button and page setup, and each of them sets it before rendering starts.
 * BeginPrint records whether the run is a preview or a printer job, which decides when page output
 * stops.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ResFinder = Melralia.BravoVex.Erpu.Resource.MainResource;
using Melralia.BravoVex.Erpu.Forms;
using Melralia.BravoVex.Erpu.Net.Mail;

namespace Melralia.Browser.ScreenPrint
{
	internal class PrintViewDialog : FormBase
    {
		private IContainer components = null;
		private int _PageCount = 1; // 전체 페이지 수
		private int _CurrentPageIndex = 0; // 현재 페이지 번호(미리보기시 미리보기할 페이지 번호, 프린트할시 출력할 페이지 번호)
		/// <summary>
		/// Zero-based first page chosen in the print dialog; printing itself starts from
		/// _CurrentPageIndex, which is set to the same value.
		/// </summary>
		private int _PrintIndexFromPage = 0; 
		/// <summary>
		/// Zero-based last page chosen in the print dialog; a printer run stops once
		/// _CurrentPageIndex passes it.
		/// </summary>
		private int _PrintIndexToPage = 0; 
		// 프린트 액션을 미리 보기인지 프린트인지를 선언한다. 처음에는 미리보기 상태다.
		private PrintAction _PrintAction = PrintAction.PrintToPreview;
        private PrintPreviewControl _PrintViewControl;
        
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton _ToolPrint;
        private ToolStripButton _ToolViewRateSmaller;
        private ToolStripComboBox _ToolViewRateCombo;
        private ToolStripButton _ToolViewRateBigger;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton _ToolMoveFirst;
        private ToolStripButton _ToolMovePrev;
        private ToolStripComboBox _ToolMovePageCount;
        private ToolStripButton _ToolMoveNext;
        private ToolStripButton _ToolMoveLast;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton _ToolPageSetting;
        private ToolStripSeparator toolStripSeparator2;
		private PrintDialog _PrintDialog;
		private PageSetupDialog _PageSetupDialog;
        private PrintDocument _PrintDocument;
		/// <summary>
		/// Supplies the rectangle each page is drawn in and draws the surrounding layout and page
		/// number.
		/// </summary>
		private PrintDocumentDesignLayout _DesignLayout;
		/// <summary>
		/// Stays null until SetPrintImages or SetPrintedControls runs; the page handler and the
		/// save and send buttons all read it.
		/// </summary>
		private List<PrintedPageItem> _PrintedItemCollection;
        private ToolStripSeparator _ToolStripSeperate;
        private ToolStripButton _ToolStripQuestion;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton _ToolStripMail;
        private ToolStripButton _ToolStripSave;
        private ToolStripSeparator toolStripSeparator4;
		public PrintViewDialog()
		{
			InitializeComponent();
			// Must follow InitializeComponent because it uses the designer-created preview control
			// and combo boxes.
			InitializeControls();

			this.Text = Melralia.Browser.Resources.StringResource.GetString("인쇄 미리보기");
			this._ToolPrint.Text = Melralia.Browser.Resources.StringResource.GetString("인쇄");
			this._ToolPageSetting.Text = Melralia.Browser.Resources.StringResource.GetString("페이지 설정");
			this._ToolViewRateSmaller.Text = Melralia.Browser.Resources.StringResource.GetString("축소");
			this._ToolViewRateBigger.Text = Melralia.Browser.Resources.StringResource.GetString("확대");
			this._ToolMoveFirst.Text = Melralia.Browser.Resources.StringResource.GetString("처음");
			this._ToolMovePrev.Text = Melralia.Browser.Resources.StringResource.GetString("이전");
			this._ToolMoveNext.Text = Melralia.Browser.Resources.StringResource.GetString("다음");
			this._ToolMoveLast.Text = Melralia.Browser.Resources.StringResource.GetString("마지막");
			this.Font = Melralia.Common.Repository.ClientRepository.Font;
			toolStrip1.Font = this.Font;
            // These labels are fixed text rather than resource lookups, and the two send buttons
            // start hidden along with one separator.
            this._ToolStripMail.Text = "메일 전송";
            this._ToolStripQuestion.Text = "상담 전송";
            this._ToolStripQuestion.Visible = false;
            this._ToolStripMail.Visible = false;
            this._ToolStripSeperate.Visible = false;
		}

		/// <summary>
		/// 작업에서 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintViewDialog));
            this._PrintViewControl = new System.Windows.Forms.PrintPreviewControl();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this._ToolStripSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._ToolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._ToolPageSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._ToolViewRateSmaller = new System.Windows.Forms.ToolStripButton();
            this._ToolViewRateCombo = new System.Windows.Forms.ToolStripComboBox();
            this._ToolViewRateBigger = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._ToolMoveFirst = new System.Windows.Forms.ToolStripButton();
            this._ToolMovePrev = new System.Windows.Forms.ToolStripButton();
            this._ToolMovePageCount = new System.Windows.Forms.ToolStripComboBox();
            this._ToolMoveNext = new System.Windows.Forms.ToolStripButton();
            this._ToolMoveLast = new System.Windows.Forms.ToolStripButton();
            this._ToolStripSeperate = new System.Windows.Forms.ToolStripSeparator();
            this._ToolStripQuestion = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this._ToolStripMail = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _PrintViewControl
            // 
            this._PrintViewControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this._PrintViewControl.Location = new System.Drawing.Point(3, 3);
            this._PrintViewControl.Name = "_PrintViewControl";
            this._PrintViewControl.Size = new System.Drawing.Size(986, 635);
            this._PrintViewControl.TabIndex = 0;
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this._PrintViewControl);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(992, 641);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(992, 666);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._ToolStripSave,
            this.toolStripSeparator4,
            this._ToolPrint,
            this.toolStripSeparator3,
            this._ToolPageSetting,
            this.toolStripSeparator2,
            this._ToolViewRateSmaller,
            this._ToolViewRateCombo,
            this._ToolViewRateBigger,
            this.toolStripSeparator1,
            this._ToolMoveFirst,
            this._ToolMovePrev,
            this._ToolMovePageCount,
            this._ToolMoveNext,
            this._ToolMoveLast,
            this._ToolStripSeperate,
            this._ToolStripQuestion,
            this.toolStripSeparator7,
            this._ToolStripMail});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(659, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // _ToolStripSave
            // 
            this._ToolStripSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this._ToolStripSave.Image = Melralia.BravoVex.Erpu.Resource.MainResource.ICON_SP_SAVE;
            this._ToolStripSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._ToolStripSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolStripSave.Name = "_ToolStripSave";
            this._ToolStripSave.Size = new System.Drawing.Size(51, 22);
            this._ToolStripSave.Text = "저장";
            this._ToolStripSave.Click += new System.EventHandler(this._ToolStripSave_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // _ToolPrint
            // 
            this._ToolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this._ToolPrint.Image = Melralia.BravoVex.Erpu.Resource.MainResource.ICON_SP_PRINT;
            this._ToolPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._ToolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolPrint.Name = "_ToolPrint";
            this._ToolPrint.Size = new System.Drawing.Size(51, 22);
            this._ToolPrint.Text = "인쇄";
            this._ToolPrint.Click += new System.EventHandler(this._ToolPrint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // _ToolPageSetting
            // 
            this._ToolPageSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this._ToolPageSetting.Image = Melralia.BravoVex.Erpu.Resource.MainResource.ICON_SP_SETTING;
            this._ToolPageSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._ToolPageSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolPageSetting.Name = "_ToolPageSetting";
            this._ToolPageSetting.Size = new System.Drawing.Size(91, 22);
            this._ToolPageSetting.Text = "페이지 설정";
            this._ToolPageSetting.Click += new System.EventHandler(this._ToolPageSetting_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // _ToolViewRateSmaller
            // 
            this._ToolViewRateSmaller.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._ToolViewRateSmaller.Image = ((System.Drawing.Image)(resources.GetObject("_ToolViewRateSmaller.Image")));
            this._ToolViewRateSmaller.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolViewRateSmaller.Name = "_ToolViewRateSmaller";
            this._ToolViewRateSmaller.Size = new System.Drawing.Size(23, 22);
            this._ToolViewRateSmaller.Text = "축소";
            this._ToolViewRateSmaller.Click += new System.EventHandler(this._ToolViewRateSmaller_Click);
            // 
            // _ToolViewRateCombo
            // 
            this._ToolViewRateCombo.Name = "_ToolViewRateCombo";
            this._ToolViewRateCombo.Size = new System.Drawing.Size(75, 25);
            this._ToolViewRateCombo.SelectedIndexChanged += new System.EventHandler(this._ToolViewRateCombo_SelectedIndexChanged);
            // 
            // _ToolViewRateBigger
            // 
            this._ToolViewRateBigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._ToolViewRateBigger.Image = ((System.Drawing.Image)(resources.GetObject("_ToolViewRateBigger.Image")));
            this._ToolViewRateBigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolViewRateBigger.Name = "_ToolViewRateBigger";
            this._ToolViewRateBigger.Size = new System.Drawing.Size(23, 22);
            this._ToolViewRateBigger.Text = "확대";
            this._ToolViewRateBigger.Click += new System.EventHandler(this._ToolViewRateBigger_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // _ToolMoveFirst
            // 
            this._ToolMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._ToolMoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("_ToolMoveFirst.Image")));
            this._ToolMoveFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolMoveFirst.Name = "_ToolMoveFirst";
            this._ToolMoveFirst.Size = new System.Drawing.Size(23, 22);
            this._ToolMoveFirst.Text = "처음";
            this._ToolMoveFirst.Click += new System.EventHandler(this._ToolMoveFirst_Click);
            // 
            // _ToolMovePrev
            // 
            this._ToolMovePrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._ToolMovePrev.Image = ((System.Drawing.Image)(resources.GetObject("_ToolMovePrev.Image")));
            this._ToolMovePrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolMovePrev.Name = "_ToolMovePrev";
            this._ToolMovePrev.Size = new System.Drawing.Size(23, 22);
            this._ToolMovePrev.Text = "이전";
            this._ToolMovePrev.Click += new System.EventHandler(this._ToolMovePrev_Click);
            // 
            // _ToolMovePageCount
            // 
            this._ToolMovePageCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ToolMovePageCount.DropDownWidth = 75;
            this._ToolMovePageCount.Name = "_ToolMovePageCount";
            this._ToolMovePageCount.Size = new System.Drawing.Size(75, 25);
            this._ToolMovePageCount.SelectedIndexChanged += new System.EventHandler(this._ToolMovePageCount_SelectedIndexChanged);
            // 
            // _ToolMoveNext
            // 
            this._ToolMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._ToolMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("_ToolMoveNext.Image")));
            this._ToolMoveNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolMoveNext.Name = "_ToolMoveNext";
            this._ToolMoveNext.Size = new System.Drawing.Size(23, 22);
            this._ToolMoveNext.Text = "다음";
            this._ToolMoveNext.Click += new System.EventHandler(this._ToolMoveNext_Click);
            // 
            // _ToolMoveLast
            // 
            this._ToolMoveLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._ToolMoveLast.Image = ((System.Drawing.Image)(resources.GetObject("_ToolMoveLast.Image")));
            this._ToolMoveLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolMoveLast.Name = "_ToolMoveLast";
            this._ToolMoveLast.Size = new System.Drawing.Size(23, 22);
            this._ToolMoveLast.Text = "마지막";
            this._ToolMoveLast.Click += new System.EventHandler(this._ToolMoveLast_Click);
            // 
            // _ToolStripSeperate
            // 
            this._ToolStripSeperate.Name = "_ToolStripSeperate";
            this._ToolStripSeperate.Size = new System.Drawing.Size(6, 25);
            // 
            // _ToolStripQuestion
            // 
            this._ToolStripQuestion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this._ToolStripQuestion.Image = Melralia.BravoVex.Erpu.Resource.MainResource.ICON_SP_SENDCONSULT;
            this._ToolStripQuestion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._ToolStripQuestion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolStripQuestion.Name = "_ToolStripQuestion";
            this._ToolStripQuestion.Size = new System.Drawing.Size(63, 22);
            this._ToolStripQuestion.Text = "상담 전송";
            this._ToolStripQuestion.Click += new System.EventHandler(this._ToolStripQuestion_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // _ToolStripMail
            // 
            this._ToolStripMail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this._ToolStripMail.Image = Melralia.BravoVex.Erpu.Resource.MainResource.ICON_SP_SENDMAIL;
            this._ToolStripMail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this._ToolStripMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ToolStripMail.Name = "_ToolStripMail";
            this._ToolStripMail.Size = new System.Drawing.Size(63, 22);
            this._ToolStripMail.Text = "메일 전송";
            this._ToolStripMail.Click += new System.EventHandler(this._ToolStripMail_Click);
            // 
            // PrintViewDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(992, 666);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "PrintViewDialog";
            this.Text = "인쇄 미리보기";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        #region ------------------------------------------------ 초기화 관련 메서드 정의 ---------------------------------------------------

        /// <summary>
        /// 컨트롤을 초기화 시킨다.
        /// </summary>
        private void InitializeControls()
		{
			_DesignLayout = new PrintDocumentDesignLayout();
			
			_PrintDocument = new PrintDocument();
            // Landscape is the default; the page handler centres the image vertically only in
            // landscape.
            _PrintDocument.DefaultPageSettings.Landscape = true;
			_PrintDocument.DefaultPageSettings.Color = true;
			// Margins are in hundredths of an inch, so 40 on each side.
			_PrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            _PrintDocument.PrintPage += new PrintPageEventHandler(OnPrintDocument_PrintPage);
			_PrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(OnPrintDocument_BeginPrint);

			_PrintDialog = new PrintDialog();
			_PrintDialog.Document = _PrintDocument;
			// Lets the user pick From and To pages, which _ToolPrint_Click reads back.
			_PrintDialog.AllowSomePages = true;
			_PrintDialog.AllowPrintToFile = false;

			_PageSetupDialog = new PageSetupDialog();
			// The page setup button assigns the document again before every showing, once the
			// preview control holds _PrintDocument.
			_PageSetupDialog.Document = _PrintViewControl.Document;
			_PageSetupDialog.EnableMetric = true;
			
			// 뷰에 프린트 도큐먼트를 보여준다.
			_PrintViewControl.Document = _PrintDocument;

			// 콤보를 채운다.
			_ToolViewRateCombo.Items.Add("50");
			_ToolViewRateCombo.Items.Add("70");
			_ToolViewRateCombo.Items.Add("100");
			_ToolViewRateCombo.Items.Add("150");
			_ToolViewRateCombo.Items.Add("200");			
			// Index 2 is "100"; selecting it fires the zoom handler and sets Zoom to 1.0.
			_ToolViewRateCombo.SelectedIndex = 2;
		}

		protected override void OnLoad(EventArgs e)
		{
			_PrintViewControl.Zoom = 1;
			// Selecting index 0 fires the page combo handler, which sets StartPage and the button
			// states; PageCount must already have added at least one item, or this assignment
			// throws.
			_ToolMovePageCount.SelectedIndex = 0;

			base.OnLoad(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the window, and the key is still passed on to the base handling.
			if (keyData == Keys.Escape)
				this.Close();

			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		private void OnPrintDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// The preview control reports PrintToPreview; Print() with a StandardPrintController
			// reports a printer action. The page handler branches on this value.
			_PrintAction = e.PrintAction;
		}

		private void OnPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Outside subscribers run first and can set Cancel to skip drawing this page.
			if (this.PrintPage != null)
				this.PrintPage(sender, e);
			
			if(e.Cancel)
				return;

			// 현재 그릴 이미지 가져오기
            PrintedPageItem item = this._PrintedItemCollection[_CurrentPageIndex];

            Rectangle drawRect = _DesignLayout.GetDrawRectangle(e);
            // Takes 20 off the top and 20 off the bottom to leave room for the title, drawn at
            // Top+5, and the timestamp, drawn at Bottom-15.
            Rectangle assumedDrawRect = new Rectangle(drawRect.X, drawRect.Y + 20, drawRect.Width, drawRect.Height - 40); // 여백을 잡는다.
            // 그릴 사각영역 계산 - 이미지가 사각영역보다 넓으면 사각영역을 따라 줄인다.
            // 줄어진 이미지가 다시 여기서 계산되어-- 중앙으로 그림그리게 된다.
            int width = item.Image.Width > assumedDrawRect.Width ? assumedDrawRect.Width : item.Image.Width;
            int height = item.Image.Height > assumedDrawRect.Height ? assumedDrawRect.Height : item.Image.Height;
            int x = assumedDrawRect.X + ((assumedDrawRect.Width - width) / 2);
            int y = assumedDrawRect.Y + ((assumedDrawRect.Height - height) / 2);
            float widthRatio = 1.0F;
            float heightRatio = 1.0F;
            float totalRatio = 1.0F;
            // 다시 여기서 가로, 세로 비율당 계산한다.
            if (item.Image.Width > width ) widthRatio = (float)width / (float)item.Image.Width;
            if (item.Image.Height > height) heightRatio = (float)height / (float)item.Image.Height;
            // The smaller ratio keeps the aspect. Example: area 1000x660 and image 2000x500 clamp
            // to 1000x500, giving widthRatio 0.5 and heightRatio 1.0, so the image is drawn at
            // 1000x250. Images that already fit keep a ratio of 1.
            totalRatio = widthRatio < heightRatio ? widthRatio : heightRatio;
            // 위에서 구한 비율 많큼 적용
            width = (int)(item.Image.Width * totalRatio);
            height = (int)(item.Image.Height * totalRatio);
            x = assumedDrawRect.X + ((assumedDrawRect.Width - width) / 2);
            // 가로 방향 용지이면 중앙에 놔두고, 세로 방향 용지이면 위로 붙인다.
            if (_PrintDocument.DefaultPageSettings.Landscape)
                y = assumedDrawRect.Y + ((assumedDrawRect.Height - height) / 2);
            else
                y = assumedDrawRect.Y + 20;
			// 이미지를 그릴 사각영역 계산완료.
            Rectangle assumedItemRect = new Rectangle(x, y, width, height);
			
			// 컨트롤을 그린다.
			Font font = new Font(this.Font.FontFamily, 10);
			// Uses the current culture's format and the moment of rendering, so every preview
			// refresh shows a new time.
			string printedDateTime = DateTime.Now.ToString();

			SizeF size = e.Graphics.MeasureString(item.Title, font);
			e.Graphics.DrawString(item.Title, font, Brushes.Black, drawRect.Left + 10, drawRect.Top + 5);
			e.Graphics.DrawString(printedDateTime, font, Brushes.Black, drawRect.Left + 10, drawRect.Bottom - 15);
			e.Graphics.DrawImage(item.Image, assumedItemRect);
            // The border goes on last, over the image edges.
            e.Graphics.DrawRectangle(Pens.Black, drawRect);
			font.Dispose();
            
            // 디자인 레이아웃을 그린다.
			_DesignLayout.CurrentPageNo = _CurrentPageIndex + 1;
            _DesignLayout.DrawLayout(e, _PrintAction);

			// The index persists between runs, so every new run must reset it before rendering.
			this._CurrentPageIndex++;

			if (this._PrintAction == PrintAction.PrintToPreview) // 미리 보기시
			{
				// Example with 3 items: after drawing index 2 the index becomes 3, which is not
				// below 3, so the preview ends.
				if (this._CurrentPageIndex < this._PrintedItemCollection.Count)
					e.HasMorePages = true;
				else
					e.HasMorePages = false;
			}
			else if (this._PrintAction == PrintAction.PrintToPrinter) // 프린트 액션시
			{
				// Example for pages 2 to 3: the index starts at 1 and the limit is 2. After page 2
				// the index is 2, so more pages follow; after page 3 it is 3, so printing stops.
				// Other print actions leave HasMorePages as the event args supplied it.
				if (this._CurrentPageIndex > this._PrintIndexToPage)
					e.HasMorePages = false;
				else
					e.HasMorePages = true;
			}
		}		

		#region 이벤트 처리
		private void _ToolPrint_Click(object sender, EventArgs e)
		{
			_PrintDialog.PrinterSettings.FromPage = 1;
			// Each opening proposes the full range, 1 to PageCount.
			_PrintDialog.PrinterSettings.ToPage = this._PageCount;

			if (_PrintDialog.ShowDialog() == DialogResult.OK)
			{
				// The page handler draws from _CurrentPageIndex, so the first chosen page must be
				// set here before Print.
				this._CurrentPageIndex = _PrintDialog.PrinterSettings.FromPage - 1;
				this._PrintIndexFromPage = _PrintDialog.PrinterSettings.FromPage - 1;
				this._PrintIndexToPage = _PrintDialog.PrinterSettings.ToPage - 1;
				
				// Settings are copied only when the dialog holds a different settings object.
				if (_PrintViewControl.Document.PrinterSettings != _PrintDialog.PrinterSettings)
					_PrintViewControl.Document.PrinterSettings = _PrintDialog.PrinterSettings;
				// Mono 의 미리보기는 문서에 미리보기 출력기를 남겨 두므로 프린터로 보내는 출력기로 바꾼다.
				_PrintViewControl.Document.PrintController = new StandardPrintController();
				// Rendering goes through OnPrintDocument_PrintPage, with BeginPrint reporting a
				// printer action so the range limit applies.
				_PrintViewControl.Document.Print();
			}
		}

		private void _ToolViewRateSmaller_Click(object sender, EventArgs e)
		{
			// Works from the combo text, so a typed value also counts.
			string rateStr = this._ToolViewRateCombo.Text;
			double rate;
			if (!double.TryParse(rateStr, out rate))
				return;
			rate = rate / (double)100;
			// Example: "100" becomes 1.0 and then 0.9, and the combo shows "90". At "10" the
			// result is 0, which is rejected, so 10 percent is the lowest step.
			rate = rate - 0.1;

			if (rate <= 0)
				return;

			double setRate = rate * 100;
			_ToolViewRateCombo.Text = ((int)Math.Round(setRate)).ToString();
			_PrintViewControl.Zoom = rate;
		}

		private void _ToolViewRateBigger_Click(object sender, EventArgs e)
		{
			string rateStr = this._ToolViewRateCombo.Text;
			double rate;
			if (!double.TryParse(rateStr, out rate))
				return;
			rate = rate / (double)100;
			// Example: "100" becomes 1.1, and the combo shows "110". There is no upper limit.
			rate = rate + 0.1;

			if (rate <= 0)
				return;

			double setRate = rate * 100;
			_ToolViewRateCombo.Text = ((int)Math.Round(setRate)).ToString();
			_PrintViewControl.Zoom = rate;
		}

		private void _ToolViewRateCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			string rateStr = this._ToolViewRateCombo.Text;
			// Fires only when a list entry is chosen; all list entries are numeric, so Parse
			// succeeds for them.
			double rate = double.Parse(rateStr) / (double)100;

			_PrintViewControl.Zoom = rate;
		}

		private void _ToolMoveFirst_Click(object sender, EventArgs e)
		{
			// Setting the index fires _ToolMovePageCount_SelectedIndexChanged, which moves the
			// preview.
			this._ToolMovePageCount.SelectedIndex = 0;
		}

		private void _ToolMovePrev_Click(object sender, EventArgs e)
		{
			if (this._ToolMovePageCount.SelectedIndex > 0)
				this._ToolMovePageCount.SelectedIndex = this._ToolMovePageCount.SelectedIndex - 1;
		}

		private void _ToolMovePageCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			string rateStr = this._ToolMovePageCount.Text;
			// The combo items are the numbers 1 to PageCount, so subtracting 1 gives the preview's
			// zero-based StartPage.
			_PrintViewControl.StartPage = int.Parse(rateStr) - 1;

			ReSetMoveButtons();
		}
				
		private void _ToolMoveNext_Click(object sender, EventArgs e)
		{
			// Moves only while a later item exists, so the index never passes the last page.
			if (this._ToolMovePageCount.SelectedIndex < this._ToolMovePageCount.Items.Count - 1)
				this._ToolMovePageCount.SelectedIndex = this._ToolMovePageCount.SelectedIndex + 1;
		}

		private void _ToolMoveLast_Click(object sender, EventArgs e)
		{
			this._ToolMovePageCount.SelectedIndex = this._ToolMovePageCount.Items.Count - 1;
		}

		private void _ToolPageSetting_Click(object sender, EventArgs e)
		{
			_PageSetupDialog.Document = _PrintViewControl.Document;
			if (_PageSetupDialog.ShowDialog() == DialogResult.OK)
			{
				// The preview re-renders from the first item, so the page handler must start at
				// index 0.
				this._CurrentPageIndex = 0;

				_PrintDocument.DefaultPageSettings.PaperSize = _PageSetupDialog.PageSettings.PaperSize;
				// Only paper size and orientation are copied into the document defaults;
				// orientation also changes where the page handler places the image vertically.
				_PrintDocument.DefaultPageSettings.Landscape = _PageSetupDialog.PageSettings.Landscape;

				// Re-runs the page handler for every page under the new settings.
				_PrintViewControl.InvalidatePreview();
			}
		}
		#endregion

		private void ReSetMoveButtons()
		{
			// The first-page check comes first, so a single-page document gets this state, with
			// Last and Next still enabled.
			if (_ToolMovePageCount.SelectedIndex == 0)
			{
				_ToolMoveFirst.Enabled = false;
				_ToolMovePrev.Enabled = false;
				_ToolMoveLast.Enabled = true;
				_ToolMoveNext.Enabled = true;
			}
			else if (_ToolMovePageCount.SelectedIndex == _ToolMovePageCount.Items.Count - 1)
			{
				_ToolMoveFirst.Enabled = true;
				_ToolMovePrev.Enabled = true;
				_ToolMoveLast.Enabled = false;
				_ToolMoveNext.Enabled = false;
			}
			else
			{
				_ToolMoveFirst.Enabled = true;
				_ToolMovePrev.Enabled = true;
				_ToolMoveLast.Enabled = true;
				_ToolMoveNext.Enabled = true;
			}
		}

        #region 이벤트 정의

        /// <summary>
        /// 페이지가 프린트가 될때 발생한다.
        /// </summary>
        public event PrintPageEventHandler PrintPage;
        #endregion

        #region ---------------------------------------------------- 속성 정의  -----------------------------------------------------
		internal int PageCount
		{
			get { return this._PageCount; }
			// Rebuilds the page combo with 1 through value. A value of 0 or less leaves it empty,
			// and clearing also drops the current selection.
			set
			{
				this._PageCount = value;
				this._ToolMovePageCount.Items.Clear();
				for (int i = 1; i <= this._PageCount; i++)
					this._ToolMovePageCount.Items.Add(i);
			}
		}

		public PrintPageInformation PrintPageInfor
		{
            // Write-only; the value goes straight to the layout that draws page decorations.
            set { _DesignLayout.PrintPageInfo = value; }
        }
		#endregion

		#region ---------------------------------------------------- 메서드 정의 -----------------------------------------------------
		
		/// <summary>
		/// 프린트 이미지를 설정한다.
		/// </summary>
		/// <param name="images"></param>
		public void SetPrintImages(Image[] images)
		{
			// Each image becomes an item with an empty title, added after any items already held.
			if (this._PrintedItemCollection == null)
				this._PrintedItemCollection = new List<PrintedPageItem>();

			for (int i = 0; i < images.Length; i++)
			{
                PrintedPageItem item = new PrintedPageItem(images[i], "");
				this._PrintedItemCollection.Add(item);
			}

			// The page count is this call's image count, and the index starts over at the first
			// item.
			PageCount = images.Length;
			this._CurrentPageIndex = 0;
		}

        internal void SetPrintedControls(List<PrintedPageItem> items)
        {
            // Keeps the caller's list object itself, so later changes the caller makes to that
            // list are seen here.
            this._PrintedItemCollection = items;
            this.PageCount = items.Count;
            this._CurrentPageIndex = 0;
        }

        private void _ToolStripMail_Click(object sender, EventArgs e)
        {
            try
            {
                // Snapshots go to a SnapShot folder under the startup path, which is created on
                // first use.
                string rootPath = System.IO.Path.Combine(Application.StartupPath, "SnapShot");
                if (!Directory.Exists(rootPath))
                    Directory.CreateDirectory(rootPath);

                MailMessage message = new MailMessage();

                Image image;
                string fileFullPath;
                foreach (PrintedPageItem item in _PrintedItemCollection)
                {
                    // A clone is saved and disposed so the item's own image stays usable. Files
                    // are named by title, so equal titles write the same file.
                    image = (Image)item.Image.Clone();
                    fileFullPath = String.Format(@"{0}\{1}.jpg", rootPath, item.Title);
                    image.Save(fileFullPath, ImageFormat.Jpeg);
                    image.Dispose();
                    // Each saved file path becomes an attachment on the message passed to the mail
                    // box.
                    message.AttachmentFiles.Add(fileFullPath);
                }

                MailBoxFactory factory = new MailBoxFactory();
                IMailBox mailBox = factory.CreateInstance();
                mailBox.SetMailMessage(message);
                DialogResult result = mailBox.ShowDialog();

                if (result == DialogResult.OK)
                    MessageBox.Show(Melralia.Browser.Resources.StringResource.GetString("성공적으로 메일을 전송하였습니다."));
            }
            catch (Exception ex)
            {
                // Any failure, from file writing to the mail dialog, is reported here instead of
                // escaping the click.
                MsgHandler.ShowError(ex);
            }
        }

        private void _ToolStripQuestion_Click(object sender, EventArgs e)
        {
            try
            {
                string rootPath = System.IO.Path.Combine(Application.StartupPath, "SnapShot");
                if (!Directory.Exists(rootPath))
                    Directory.CreateDirectory(rootPath);

                QuestionSendBox sendBox = new QuestionSendBox();

                Image image;
                string fileFullPath;
                foreach (PrintedPageItem item in _PrintedItemCollection)
                {
                    image = (Image)item.Image.Clone();
                    fileFullPath = String.Format(@"{0}\{1}.jpg", rootPath, item.Title);
                    image.Save(fileFullPath, ImageFormat.Jpeg);
                    image.Dispose();
                    // Same saving steps as the mail button, but the paths go to the consultation
                    // send box.
                    sendBox.SetImage(fileFullPath);
                }

                DialogResult result = sendBox.ShowDialog();
                if (result == DialogResult.OK)
                    MessageBox.Show(Melralia.Browser.Resources.StringResource.GetString("성공적으로 메일을 전송하였습니다."));
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }

        private void _ToolStripSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the same SnapShot folder with a backslash separator, for use as the
                // starting folder.
                string rootPath = String.Format(@"{0}\SnapShot", Application.StartupPath);
                if (!Directory.Exists(rootPath))
                    Directory.CreateDirectory(rootPath);

                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.InitialDirectory = rootPath;
                fileDialog.DefaultExt = "jpg";
                fileDialog.Filter = "JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif";

                DialogResult fileSaveResult = fileDialog.ShowDialog();
                if (fileSaveResult == DialogResult.OK)
                {
                    string fileFullPath = fileDialog.FileName;
                    // FilterIndex is 1-based, so 2 is GIF. The format follows the chosen filter,
                    // not the typed extension.
                    ImageFormat format = fileDialog.FilterIndex == 2 ? ImageFormat.Gif : ImageFormat.Jpeg;
                    int pageNo = 0;
                    Image image;
                    foreach (PrintedPageItem item in _PrintedItemCollection)
                    {
                        pageNo++;
                        string pagePath = fileFullPath;
                        // With several pages each file gets a page suffix: "report.jpg" with 3
                        // pages becomes report_1.jpg, report_2.jpg and report_3.jpg. A single page
                        // uses the chosen name unchanged.
                        if (_PrintedItemCollection.Count > 1)
                            pagePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileFullPath), System.IO.Path.GetFileNameWithoutExtension(fileFullPath) + "_" + pageNo + System.IO.Path.GetExtension(fileFullPath));
                        image = (Image)item.Image.Clone();
                        image.Save(pagePath, format);
                        image.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgHandler.ShowError(ex);
            }
        }
        #endregion
    }
}
