/*
 * Shows standard dialogs and status-bar notices chosen by a numeric message type, joining the
 * caller's text with an entry fetched from the main frame's message dictionary. Each call is
 * stateless. The type picks the dictionary key, where the caller's text goes, and the buttons and
 * icon. The result is passed to MsgHandler.ShowCommon or to IMainFrame.SetStatusBarMessage.
 */
using System.Windows.Forms;
using Melralia.Common.Forms;

namespace Melralia.Browser
{
	internal class ShowMessage
	{
		/// <summary>
		/// Most types append the dictionary text after the caller's message and show only an OK
		/// button. Type 109 puts the dictionary text first, with the message on a new line. Type
		/// 1001 passes the message as the second argument and asks Yes/No/Cancel. For example, type
		/// 102 with message "Order " shows "Order " followed by the CM_M100002 entry, with the Hand
		/// icon.
		/// </summary>
		public static DialogResult ShowMessageBox(int messageType, string message, IMainFrame mainframe)
		{
			// An unmatched messageType leaves this as None, so no dialog is shown and None is
			// returned.
			DialogResult result = DialogResult.None;

			switch (messageType)
			{
				case 1:		result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M000001"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							break;

				case 101:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100001"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
				
				case 102:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100002"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;

				case 103:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100003"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
				
				case 104:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100005"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;

				case 105:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100006"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;

				case 106:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100007"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;

				case 107:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100008"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;

				case 108:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100009"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;

				case 109:	result = MsgHandler.ShowCommon(mainframe.GetMessageDictionaryItem("CM_M100010") + "\n" + message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;

				case 110:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M100011"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;

				// Unlike every other case, the dictionary text is the first argument and the
				// caller's message fills the second argument, which is empty everywhere else.
				case 1001:	result = MsgHandler.ShowCommon(mainframe.GetMessageDictionaryItem("CM_M200001"), 
															 message, 
														   MessageBoxButtons.YesNoCancel,
														   MessageBoxIcon.Question);
							break;

				case 1002:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M200002"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							break;
				
				case 1003:	result = MsgHandler.ShowCommon(message + mainframe.GetMessageDictionaryItem("CM_M200003"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							break;
			}
			return result;
		}

		/// <summary>
		/// Type 0 clears the status bar. Types 1 to 7 set it to the message followed by a
		/// dictionary entry. Any other type leaves the status bar unchanged. Type 6 uses the same
		/// key as dialog type 1.
		/// </summary>
		public static void ShowStatusBarMessage(int messageType, string message, IMainFrame mainframe)
		{
			switch (messageType)
			{
				case 0:		mainframe.SetStatusBarMessage("");						// Clear Information
							break;

				case 1:		mainframe.SetStatusBarMessage(message + mainframe.GetMessageDictionaryItem("CM_M000007"));
							break;
				
				case 2:		mainframe.SetStatusBarMessage(message + mainframe.GetMessageDictionaryItem("CM_M000006"));
							break;
				
				case 3:		mainframe.SetStatusBarMessage(message + mainframe.GetMessageDictionaryItem("CM_M000004"));
							break;
				
				case 4:		mainframe.SetStatusBarMessage(message + mainframe.GetMessageDictionaryItem("CM_M000008"));
							break;
				
				case 5:		mainframe.SetStatusBarMessage(message + mainframe.GetMessageDictionaryItem("CM_M000009"));
							break;
				
				case 6:		mainframe.SetStatusBarMessage(message + mainframe.GetMessageDictionaryItem("CM_M000001"));
							break;

				case 7:     mainframe.SetStatusBarMessage(message + mainframe.GetMessageDictionaryItem("CM_M000002"));
							break;
			}
		}
	}
}
