using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Melralia.Common.Forms;
using Selneza.FlexGrid;
using Selneza.FlexGrid.Note.Base;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
	class EditPanel:UserControl
	{
		public event EditorCloseEventHandler Close;
		public event EditorEventHandler ClickSave;

		private EditMemoOpenParameter _Parameter = null;
		private Image _ImageTopPattern = null;
		private Image _ImageBottomPattern = null;
		private Image _ImageLeftTop = null;
		private Image _ImageLeftPattern = null;
		private Image _ImageLeftBottom = null;
		private Image _ImageRightTop = null;
		private Image _ImageRightPattern = null;
		private Image _ImageRightBottom = null;
		private ImageButton _BtnFile = null;
		private ImageButton _BtnSave = null;
		private ImageButton _BtnClose = null;
		private TextBox _TxtFile = null;
		private TextBox _TxtEdit = null;
		private bool _IsUploadFile = false;      

		private System.ComponentModel.IContainer components = null;

		public EditPanel()
		{
			InitializeComponent();
			InitImages();
			InitializeButtons();
			_BtnFile.Visible = false;
			_TxtFile.Visible = false;
		}

		private void InitImages()
		{
			this._ImageTopPattern = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_tletoppattern.gif");
			this._ImageBottomPattern = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_tlebottompattern.gif");
			this._ImageLeftTop = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_tletopleft.gif");
			this._ImageLeftPattern = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_tleleftpattern.gif");
			this._ImageLeftBottom = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_tlebottomleft.gif");
			this._ImageRightTop = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_tletopright.gif");
			this._ImageRightPattern = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_tlerightpattern.gif");
			this._ImageRightBottom = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_tlebottomright.gif");
		}

		private void InitializeButtons()
		{
			this.SuspendLayout();
			this._BtnFile = new ImageButton();
			this._BtnClose = new ImageButton();
			this._BtnSave = new ImageButton();
			this._BtnFile.SuspendLayout();
			this._BtnClose.SuspendLayout();
			this._BtnSave.SuspendLayout();

			// 
			// _BtnFile
			// 
			this._BtnFile.Location = new System.Drawing.Point(260, 135);
			this._BtnFile.ImageNormalOn = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_file_over.gif");
			this._BtnFile.ImageNormalOff = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_file_normal.gif");
			this._BtnFile.ImageClickedOn = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_file_over.gif");
			this._BtnFile.ImageClickedOff = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_file_normal.gif");
			this._BtnFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this._BtnFile.Size = new System.Drawing.Size(37, 18);
			this._BtnFile.Click += new System.EventHandler(this.OnBtnFile_Click);
			// 
			// _BtnSave
			// 
			this._BtnSave.Location = new System.Drawing.Point(193, 315);
			this._BtnSave.ImageNormalOn = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_save_over.gif");
			this._BtnSave.ImageNormalOff = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_save_normal.gif");
			this._BtnSave.ImageClickedOn = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_save_over.gif");
			this._BtnSave.ImageClickedOff = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_save_normal.gif");
			this._BtnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this._BtnSave.Size = new System.Drawing.Size(50, 23);
			
            this._BtnSave.Click += new System.EventHandler(this.OnBtnSave_Click);

			// 
			// _BtnClose
			// 
			this._BtnClose.Location = new System.Drawing.Point(248, 315);
			this._BtnClose.ImageNormalOn = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_close_over.gif");
			this._BtnClose.ImageNormalOff = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_close_normal.gif");
			this._BtnClose.ImageClickedOn = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_close_over.gif");
			this._BtnClose.ImageClickedOff = global::Selneza.FlexGrid.Note.ResxImage.GetBitmap("2008_memo_bt_close_normal.gif");
			this._BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this._BtnClose.Size = new System.Drawing.Size(50, 23);
			
			this._BtnClose.Click += new System.EventHandler(this.OnBtnClose_Click);

			this.Controls.Add(this._BtnFile);
			this.Controls.Add(this._BtnSave);
			this.Controls.Add(this._BtnClose);
			
			this._BtnFile.ResumeLayout(false);
			this._BtnSave.ResumeLayout(false);
			this._BtnClose.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public void SetParameter(EditMemoOpenParameter parameter)
		{
			this._Parameter = parameter;
			this._TxtEdit.Text = parameter.Content;
			this._TxtFile.Text = parameter.FileName;
			this._IsUploadFile = false;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			this.SuspendLayout();
			if(_BtnFile != null) this._BtnFile.Location = new Point(this.Width - 40, this.Height - 46);
			if(_BtnSave != null) this._BtnSave.Location = new Point(this.Width - 107, this.Height - 30);
			if(_BtnClose != null) this._BtnClose.Location = new Point(this.Width - 53, this.Height - 30);
			base.OnLayout(e);
			// Mono 는 여러 줄 TextBox 의 핸들을 만들 때 처음 지정한 높이로 되돌린다: 앵커로 맞춘 높이를 지정한 높이로 둔다 (저장/닫기 단추를 덮지 않게)
			if(_TxtEdit != null) this._TxtEdit.Height = this._TxtEdit.Height;
			this.ResumeLayout(false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rect = new Rectangle(this._TxtEdit.Left - 2, this._TxtEdit.Top - 4, this._TxtEdit.Width + 3, this._TxtEdit.Height + 4);
			using (Pen pen = new Pen(Color.FromArgb(236, 210, 124)))
				e.Graphics.DrawRectangle(pen, rect);
		}


		public void PerformSaveClick()
		{
			OnBtnSave_Click(this, EventArgs.Empty);
		}

		public void PerformCloseClick()
		{
			OnBtnClose_Click(this, EventArgs.Empty);
		}

		#region ▶ Events
		private void OnBtnSave_Click(object sender, EventArgs e)
		{
			if (this._TxtEdit.Text.Trim().Equals(""))
			{
				MessageBox.Show("메모 내용을 입력하지 않았습니다.");
				this._TxtEdit.Focus();
			}
			else
			{
				if (this._Parameter.MemoKey.Equals(""))
				{
					EditorEventArgs ea = new EditorEventArgs(true, this.GetDBDateString(System.DateTime.Now), 0, this._TxtEdit.Text.Trim());
					ea.Category = this._Parameter.Category;
					ea.Company = this._Parameter.Company;
					if (this._IsUploadFile && !this._TxtFile.Text.Equals(""))
					{
						ea.FileName = this._TxtFile.Text;
						FileInfo file = new FileInfo(this._TxtFile.Text);
						ea.FileSize = file.Length;
					}
					
					OnClickSave(ea);
					if (ea.Cancel)
						return;
					OnClose(DialogResult.OK);
				}
				else
				{
					if (this._Parameter.Content != null && this._Parameter.Content.Equals(this._TxtEdit.Text) && !this._IsUploadFile)
					{
                        OnClose(DialogResult.Cancel);
					}
					else
					{
						EditorEventArgs ea = new EditorEventArgs(false, this._Parameter.MemoKey, this._Parameter.MemoSeq, this._TxtEdit.Text.Trim());
						ea.Category = this._Parameter.Category;
						ea.Company = this._Parameter.Company;
						if (this._IsUploadFile)
						{
							ea.FileName = this._TxtFile.Text;
							FileInfo file = new FileInfo(this._TxtFile.Text);
							ea.FileSize = file.Length;
						}
						OnClickSave(ea);
						if (ea.Cancel)
							return;
						OnClose(DialogResult.OK);
					}
				}

				this._TxtEdit.Text = "";
				this._TxtFile.Text = "";
			}
		}

		#region [编辑器之保存 ]
		protected virtual void OnClickSave(EditorEventArgs e)
		{
            if (this.ClickSave != null)
                this.ClickSave(this, e);
		}
		#endregion

		#region [ 编辑器之关闭 ]
		protected virtual void OnClose(DialogResult dialogResult)
		{
            if (this.Close != null)
                this.Close(this, new EditorCloseEventArgs(dialogResult));
		}
		#endregion

		private string GetDBDateString(DateTime time)
		{
			return string.Format("{0:####}{1:0#}{2:0#}{3:0#}{4:0#}{5:0#}", time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
		}

		private void OnBtnClose_Click(object sender, EventArgs e)
		{
            if (this.Close != null)
                this.Close(this, new EditorCloseEventArgs(DialogResult.Cancel));
		}


		private void OnBtnFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog file = new OpenFileDialog();
			file.InitialDirectory = Application.StartupPath;
			if (file.ShowDialog() == DialogResult.OK)
			{
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(file.FileName);
				if (fileInfo.Length > 4096000)			//4MB 까지만 업로드 할 수 있도록 함.
				{
					Global.MainFrame.ShowMessage("허용된 파일 용량을 초과하였습니다.\n최대 파일 크기 : 4MByte");
				}
				else
					this._TxtFile.Text = file.FileName;
			}
			file.Dispose();
		}

		private void OnTxtFile_TextChanged(object sender, EventArgs e)
		{
			this._IsUploadFile = true;
		}

		public void SetButtonState(NoteEditMode mode)
		{
			if (mode == NoteEditMode.List)
			{
				this._BtnClose.Visible = true;
				this._BtnSave.Visible = true;
			}
			else
			{
				this._BtnClose.Visible = true;
				this._BtnSave.Visible = true;
			}
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._TxtFile = new System.Windows.Forms.TextBox();
			this._TxtEdit = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// _TxtFile
			// 
			this._TxtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._TxtFile.BackColor = System.Drawing.Color.Khaki;
			this._TxtFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._TxtFile.Location = new System.Drawing.Point(24, 252);
			this._TxtFile.Name = "_TxtFile";
			this._TxtFile.ReadOnly = true;
			this._TxtFile.Size = new System.Drawing.Size(232, 21);
			this._TxtFile.TabIndex = 7;
			this._TxtFile.TextChanged += new System.EventHandler(this.OnTxtFile_TextChanged);
			// 
			// _TxtEdit
			// 
			this._TxtEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._TxtEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._TxtEdit.Location = new System.Drawing.Point(2, 4);
			this._TxtEdit.Multiline = true;
			this._TxtEdit.Name = "_TxtEdit";
			this._TxtEdit.Size = new System.Drawing.Size(296, 255);
			this._TxtEdit.TabIndex = 5;
			// 
			// EditPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._TxtFile);
			this.Controls.Add(this._TxtEdit);
			this.Name = "EditPanel";
			this.Size = new System.Drawing.Size(300, 300);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
