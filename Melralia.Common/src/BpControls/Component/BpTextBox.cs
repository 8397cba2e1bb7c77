using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Melralia.Common.BpControls.Component {
    internal class BpTextBox : Melralia.Common.Controls.TextBoxBaseExt {
        #region Win32 Import

        /// <summary>
        ///  Sets the subapplication name and ID list of a control in the current visual style 
        /// 일부 컨트롤의 visual style을 terminal service 4 이후 원도우 버전에서 테두리 선 표시를 없애는 방법
        /// UxTheme.dll 표시를 막음
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="textSubAppName">The name of the subapplication of the visual style to use for this control instead of the typical application name. 
        /// If pszSubAppName is NULL, the actual name of the application is used.</param>
        /// <param name="textSubIdList">A list of semicolon-separated CLSID names to use instead of the control's class ID list. 
        /// pszSubIdList can be NULL, which causes the control's own class ID list to be used. However, you cannot specify an empty string ("") in pszSubIdList.</param>
        /// <returns></returns>
        [DllImport("uxtheme", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public extern static Int32 SetWindowTheme(IntPtr hWnd, string textSubAppName, string textSubIdList);

        private const int WM_KEYDOWN = 0x0100;
        private const int WM_CHAR = 0x0102;
        #endregion

        private bool _selectedAllEnabled = false;
        private bool _modified = false;

        public BpTextBox() {
            BorderStyle = BorderStyle.FixedSingle;
            UseKeyEnter= false;
        }

        protected override void Dispose(bool disposing) {
            try {
                base.Dispose(disposing);
            } catch (Exception ex) {
                Trace.WriteLine(ex.ToString());
            }
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            _modified = false;
            if (_selectedAllEnabled) {
                SelectionStart = 0;
                SelectionLength = Text.Length;
            }
        }

        private bool isKeyProcessing = false;   // 키 입력중 플래그

        protected override bool ProcessKeyMessage(ref Message m) {
            if (ReadOnly) return base.ProcessKeyMessage(ref m);

            int keyCode;			// 입력된 키코드
            KeyPressEventArgs pe;		// 일반적인 키 이벤트 인자
            KeyEventArgs ke;			// Null.값을 반환하기위한 KeyDown 이벤트에 사용될 인자
            int _modKeyState = (int)ModifierKeys;
            bool bCtrl = (ModifierKeys & Keys.Control) != 0;
            bool bAlt = (ModifierKeys & Keys.Alt) != 0;
            bool bShift = (ModifierKeys & Keys.Shift) != 0;
            keyCode = (int)((Int32)m.WParam | (int)Control.ModifierKeys);

            // 키가 눌렸을때
            if (m.Msg == WM_CHAR) {
                if (keyCode == (int)Keys.Enter) { // Enter키를 누르면 ProcessKey로 TAB 처리 되어 Control이 Close
                } else {
                    isKeyProcessing = true;
                    // 기본 키 처리에서 KeyPress 이벤트 발생
                    bool handled = base.ProcessKeyMessage(ref m);
                    if (!handled) _modified = true;
                    isKeyProcessing = false;
                    return handled;
                }
            } else if (m.Msg == WM_KEYDOWN) {
                if (_modKeyState != 0x00010000) {
                    switch (keyCode & 0xFFFF) {
                        case 0x008: // VK_BACK
                            _modified = true;
                            return base.ProcessKeyEventArgs(ref m);
                        case 0x02E: // VK_DELETE
                            _modified = true;
                            break;
                        case 0x56:	// VK_V
                        case 0x58:	// VK_X
                            if (bCtrl) _modified = true;
                            break;
                        case 0x57:	// VK_W
                            break;
                    }
                }
            }
            isKeyProcessing = false;
            // 키보드 처리 진행
            return base.ProcessKeyMessage(ref m);
        }

        protected override void OnTextChanged(EventArgs e) {
            if (isKeyProcessing) _modified = true;
            base.OnTextChanged(e);
        }

        [Browsable(true), Description("해당 컨트롤이 포커스를 받았을 때 텍스트를 전체 선택할 것인지 여부를 설정하거나 가져온다.")]
        public bool SelectedAllEnabled {
            set { _selectedAllEnabled = value; }
            get { return _selectedAllEnabled; }
        }

        protected bool KeyProcessing {
            get {
                return false; // 항상 사용되면 Return 되어 isKeyProcessing에 문제 발생하여 false 처리
            }
        }

        public bool Modified {
            get { return _modified; }
            set { _modified = value; }
        }

        public override string Text {
            get {
                return base.Text;
            }
            set {
                if (value == null) value = string.Empty;
                base.Text = value;
            }
        }

        [DefaultValue(BorderStyle.FixedSingle)]
        public new System.Windows.Forms.BorderStyle BorderStyle {
            get {
                return base.BorderStyle;
            }
            set {
                if (BorderStyle != value) {
                    BorderStyle oldValue = value;

                    if (value == BorderStyle.FixedSingle) {
                        if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\uxtheme.dll")) {
                            if (Environment.OSVersion.Version.Major > 5) SetWindowTheme(Handle, "", "");
                        }
                        oldValue = BorderStyle.Fixed3D;
                    }
                    base.BorderStyle = value;
                    UpdateStyles(); //핸들, 윈도우 클래스, 현재 스타일 정보를 항상 다시 생성하도록 지정합니다.
                    Update();
                }
            }
        }
    }
}
