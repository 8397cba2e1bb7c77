/*
 * Static helpers that build and show the program's modal message boxes: error boxes built from
 * exceptions, boxes with a details section, and plain boxes. Each one centres the box on the
 * screen unless it has a Parent, makes the main frame its owner when that is a Form, sets a font,
 * and blocks in ShowDialog until the user closes it. The ShowCommon overloads all lead into the
 * four-argument version, which defaults the caption to empty, the buttons to OK and the icon to
 * Information.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Common.Util;
using Melralia.Common.Forms;
using Melralia.Common.Repository;

namespace Melralia.Browser
{
	///<summary>
    /// 화면 Message 및 ErrorMsgBox를 Handler하는 Class
	///</summary>
	internal class MsgHandler
	{
		///<summary>
		/// Exception을 메세지로 Show한다
		///</summary>
		public static void ShowError(Exception ex)
		{
			// The caption comes from the help title resource, and the font is always the client
			// repository font.
			ErrorMsgBox frm = new ErrorMsgBox(ex, Melralia.BravoVex.Erpu.Resource.HelpFormResource.HelpTitle);
			frm.TopMost = false;
			if ( frm.Parent == null )
				frm.StartPosition = FormStartPosition.CenterScreen;
			else
				frm.StartPosition = FormStartPosition.CenterParent;
            // If the main frame is not a Form, the cast gives null and the box has no owner.
            frm.Owner = Global.MainFrame as Form;
			frm.Font = ClientRepository.Font;
			frm.ShowDialog();
		}

		///<summary>
		/// Exception을 메세지로 Show한다
		///</summary>
		public static void ShowError(object ex, string caption, string nullName, string primaryKeyName, string customName, string customCode, IMainFrame mainFrame)
		{
			// Every argument goes straight to the box, so here the caller supplies the caption and
			// the main frame.
			ErrorMsgBox frm = new ErrorMsgBox(ex, caption, nullName, primaryKeyName, customName, customCode, mainFrame);
			frm.TopMost = false;
			if ( frm.Parent == null )
				frm.StartPosition = FormStartPosition.CenterScreen;
			else
				frm.StartPosition = FormStartPosition.CenterParent;
            frm.Owner = Global.MainFrame as Form;
			frm.Font = ClientRepository.Font;
			frm.ShowDialog();
		}

		///<summary>
		///메세지를 상세 버튼이 있는 Box로 Show한다
		///</summary>
		public static DialogResult ShowDetail(string msg, string detail, MessageBoxButtons buttons, MessageBoxIcon icon)
		{	
			DetailMsgBox msgBox	= new DetailMsgBox(msg,detail, buttons, icon);
			msgBox.TopMost = false;
			if (msgBox.Parent == null)
				msgBox.StartPosition = FormStartPosition.CenterScreen;
			else
				msgBox.StartPosition = FormStartPosition.CenterParent;
			msgBox.Owner = Global.MainFrame as Form;
			msgBox.Font = ClientRepository.Font;
			return msgBox.ShowDialog();
		}
		
		///<summary>
		///일반 메세지 Box를 보인다.
		///</summary>
		public static DialogResult ShowCommon(string text)
		{
			return ShowCommon(text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	

		///<summary>
		///일반 메세지 Box를 보인다.
		///</summary>
		public static DialogResult ShowCommon(string text, string caption)
		{
			return ShowCommon(text , caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		

		///<summary>
		///일반 메세지 Box를 보인다.
		///</summary>
		public static DialogResult ShowCommon(string text, string caption, MessageBoxButtons buttons)
		{
			return ShowCommon(text, caption, buttons, MessageBoxIcon.Information);
		}

		///<summary>
		///일반 메세지 Box를 보인다.
		///</summary>
		public static DialogResult ShowCommon(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			CommonMsgBox msgBox = null;
			// While the main frame is closing, the save prompt is forced to Yes/No whatever
			// buttons the caller asked for. The text is compared with the DD result for that fixed
			// prompt, so it must match exactly.
			if (Global.MainFrame != null && Global.MainFrame.IsClosing && text == Global.MainFrame.DD("변경된 사항이 있습니다. 저장하시겠습니까?"))
				msgBox = new CommonMsgBox(text, caption, MessageBoxButtons.YesNo, icon);
			else
				msgBox = new CommonMsgBox(text, caption, buttons, icon);

			// With no main frame, placement and owner keep the box's own defaults and only the
			// font is set.
			if (Global.MainFrame != null)
			{
				msgBox.TopMost = false;
				if (msgBox.Parent == null)
					msgBox.StartPosition = FormStartPosition.CenterScreen;
				else
					msgBox.StartPosition = FormStartPosition.CenterParent;
				msgBox.Owner = Global.MainFrame as Form;
			}
		
			msgBox.Font = ClientRepository.Font;
			return msgBox.ShowDialog();
		}

		///<summary>
		/// 화면이 열리기 전 메세지 Dialog
		///</summary>
		public static void ShowInit(string msg)
		{
            // Paired with CloseInit, which calls MsgControl.CloseMsg to take the same message
            // away.
            MsgControl.ShowMsg(msg);
		}

		///<summary>
		/// 화면이 열리기 전 메세지 Dialog를 닫는다
		///</summary>
		public static void CloseInit()
		{
            MsgControl.CloseMsg();
		}

		///<summary>
		/// 단순 메시지를 보이고 ok 를 리턴한다.
		///</summary>
		public static DialogResult ShowMessage(string msg, Font font)
		{
			string title = Melralia.BravoVex.Erpu.Resource.MainResource.MessageBoxTitle;
			// The resource title is replaced only when local settings are on and HelpTitle is not
			// blank after trimming.
			if (ClientRepository.LocalSetting && ClientRepository.HelpTitle.Trim() != string.Empty)
				title = ClientRepository.HelpTitle;

			CommonMsgBox msgBox	= new CommonMsgBox(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			if (Global.MainFrame != null)
			{
				msgBox.TopMost = false;
				if (msgBox.Parent == null)
					msgBox.StartPosition = FormStartPosition.CenterScreen;
				else
					msgBox.StartPosition = FormStartPosition.CenterParent;
				msgBox.Owner = Global.MainFrame as Form;
			}
		
			// Unlike ShowCommon, this takes the font from the caller rather than from the client
			// repository.
			msgBox.Font = font;
			return msgBox.ShowDialog();
		}

		///<summary>
		/// 단순 메시지를 보이고 ok or cancel을 리턴한다.
		///</summary>
		public static DialogResult ShowMessage(string msg, Font font, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			string title = Melralia.BravoVex.Erpu.Resource.MainResource.MessageBoxTitle;
			if (ClientRepository.LocalSetting && ClientRepository.HelpTitle.Trim() != string.Empty)
				title = ClientRepository.HelpTitle;

			CommonMsgBox msgBox	= new CommonMsgBox(msg, title, buttons, icon);
			if (Global.MainFrame != null)
			{
				msgBox.TopMost = false;
				if (msgBox.Parent == null)
					msgBox.StartPosition = FormStartPosition.CenterScreen;
				else
					msgBox.StartPosition = FormStartPosition.CenterParent;
				msgBox.Owner = Global.MainFrame as Form;
			}
			
			msgBox.Font = font;
			return msgBox.ShowDialog();
		}

		///<summary>
		///상세버튼이 있는 메세지 Box를 보인다.
		///</summary>
		public static DialogResult ShowDetailMessage(string msg, string detail, Font font)
		{
			// The owner is set even when the main frame is null, which ShowMessage does not do.
			DetailMsgBox msgBox	= new DetailMsgBox(msg, detail);
			msgBox.TopMost = false;
			if (msgBox.Parent == null)
				msgBox.StartPosition = FormStartPosition.CenterScreen;
			else
				msgBox.StartPosition = FormStartPosition.CenterParent;
			msgBox.Owner = Global.MainFrame as Form;
			msgBox.Font = font;
			return msgBox.ShowDialog();
		}

		///<summary>
		///상세버튼이 있는 메세지 Box를 보인다.
		///</summary>
		public static DialogResult ShowDetailMessage(Exception ex, Font font)
		{
			// The summary line is the exception message, and the details hold its full ToString
			// text, including the type, the stack trace and any inner exceptions.
			DetailMsgBox msgBox	= new DetailMsgBox(ex.Message, ex.ToString());
			msgBox.TopMost = false;
			if (msgBox.Parent == null)
				msgBox.StartPosition = FormStartPosition.CenterScreen;
			else
				msgBox.StartPosition = FormStartPosition.CenterParent;
			msgBox.Owner = Global.MainFrame as Form;
			msgBox.Font = font;
			return msgBox.ShowDialog();
		}
	}
}
