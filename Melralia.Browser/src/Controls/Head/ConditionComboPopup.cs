/*
 * Shows a borderless popup form listing two search conditions, menu name and web page. Each list
 * item is a string array of the condition's name and its localized label. Clicking an item passes
 * that array to AfterRowSelect subscribers and hides the popup, and losing focus or activation
 * hides it as well. Instances come only from CretaeInstance, because the constructor is private.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Common.Util;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Browser.Component;
using Melralia.Browser.Resources;
using Melralia.Browser.Controls.Menu;
using Melralia.Common.Widget;
using Melralia.Common.Widget.FlexGrid;

using Melralia.Common.BpControls;

namespace Melralia.Browser.Controls.Head
{
    internal class ConditionComboPopup : Form
    {
        /// <summary>
        /// Holds the items as string arrays of {condition name, localized label}, the form that
        /// ListBox_Click hands on.
        /// </summary>
        private ListBoxCondition listBox;

        private ConditionComboPopup()
        {
            this.InitializeControl();

            // Leave and Deactivate both hide the form, so clicking anywhere outside closes the
            // popup.
            this.Leave += new EventHandler(ConditionComboPopup_Leave);
            this.Deactivate += new EventHandler(ConditionComboPopup_Deactivate);
            listBox.Click += new EventHandler(ListBox_Click);

            InitializeCondition();
        }

        #region [이벤트]

        /// <summary>
        /// The command argument is the selected item's array: index 0 holds the Condition name,
        /// index 1 the localized label.
        /// </summary>
        public delegate void AfterRowSelectEventHandler(object sender, string[] command);
        private AfterRowSelectEventHandler AfterRowSelectEvent;
        public event AfterRowSelectEventHandler AfterRowSelect
        {
            add { AfterRowSelectEvent += value; }
            remove { AfterRowSelectEvent -= value; }
        }

        #endregion

        #region [초기화]

        private void InitializeControl()
        {
            this.listBox = new ListBoxCondition();

            this.SuspendLayout();


            // A manual start position lets the caller place the borderless form by setting
            // Location before showing it.
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.KeyPreview = true;


            this.listBox.BorderStyle = BorderStyle.None;
            this.listBox.Dock = DockStyle.Fill;
            // Uses the client repository's font family with this form's size and style, so the
            // list matches the application's font.
            this.listBox.Font = Common.Repository.ClientRepository.GetFont(Common.Repository.ClientRepository.Font.FontFamily, this.Font.Size, this.Font.Style);

            this.Controls.Add(this.listBox);

            this.ResumeLayout(false);
        }
        private void InitializeCondition()
        {
            // Menu is added first and selected, so the menu-name condition is the default.
            listBox.Items.Add(new string[] { Condition.Menu.ToString(), StringResource.GetString("메뉴명") });
            listBox.Items.Add(new string[] { Condition.Web.ToString(), StringResource.GetString("웹페이지") });
            listBox.SelectedIndex = 0;
        }

        #endregion

        #region [생성자]

        public static ConditionComboPopup CretaeInstance()
        {
            return new ConditionComboPopup();
        }

        #endregion

        #region [override]

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Fixed at 66x40 on load, which replaces any size set before the form is shown.
            this.Size = new Size(66, 40);
        }

        #endregion

        #region [이벤트 함수]

        /// <summary>
        /// The popup hides after a click even with no subscriber or no selection, so a click always
        /// closes it.
        /// </summary>
        private void ListBox_Click(object sender, EventArgs e)
        {
            if (this.listBox.SelectedIndex >= 0)
            {
                if (AfterRowSelectEvent != null)
                {
                    string[] item = this.listBox.Items[this.listBox.SelectedIndex] as string[];

                    // An item that is not a string array returns before Hide, leaving the popup
                    // open.
                    if (item == null) return;
                    AfterRowSelectEvent(this, item);
                }
            }

            this.Hide();
        }
        private void ConditionComboPopup_Leave(object sender, EventArgs e)
        {
            this.Hide();
        }
        private void ConditionComboPopup_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        #endregion
    }
}
