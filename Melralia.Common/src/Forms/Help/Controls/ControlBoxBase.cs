/*
 * Abstract WinForms control that holds a binding name and declares the code, subject and selection
 * properties that derived boxes may override. Every virtual property here is a no-op: getters
 * return null (SelectedIndex returns -1) and setters discard the value, so a derived box exposes
 * only the properties it overrides. MappingName is the only property that keeps state.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Controls
{
    /// <summary>
    /// 도움창
    /// </summary>
    internal abstract class ControlBoxBase : Control
    {
        /// <summary>
        /// Backing store for MappingName; it stays null until a value is assigned.
        /// </summary>
        private string _MappingName;
        /// <summary>
        /// Help에서 Binding할 이름을 지정합니다.
        /// </summary>
        [Description("확인 버튼 텍스트를 설정합니다."), Browsable(true)]
        public string MappingName
        {
            get
            {
                return _MappingName;
            }
            set
            {
                _MappingName = value;
            }
        }

        [Browsable(false)]
        public virtual string CodeName
        {
            get { return null; }
            set { }
        }
        [Browsable(false)]
        public virtual string CodeValue
        {
            get { return null; }
            set { }
        }

        [Browsable(false)]
        public virtual string TextSubject
        {
            get { return null; }
            set { }
        }

        [Browsable(false)]
        public virtual object SelectedValue
        {
            get { return null; }
            set { }
        }

        [Browsable(false)]
        public virtual string SelectedText
        {
            get { return null; }
            set { }
        }

        [Browsable(false)]
        public virtual int SelectedIndex
        {
            // -1 is the "nothing selected" default, so callers reading an unsupported box see no
            // selection rather than item 0.
            get { return -1; }
            set { }
        }

        [Description("확인 버튼 텍스트를 설정합니다."), Browsable(true)]
        public virtual object SelectedItem
        {
            get { return null; }
            set { }
        }
    }
}
