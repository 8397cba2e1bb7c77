/*
 * Wraps a DropDownList ComboBox in a LabelBoxBase and passes the selection properties straight
 * through to it. SetComboBox loads table 0 from HelpGenerator.GetComboData for MappingName and
 * binds its NAME column as the display text and its CODE column as the value. For the two form
 * mapping names it also keeps a copy of the loaded data, which SetFilter later narrows with a
 * DataTable.Select expression. OnSetting is true while the data source is being replaced, so the
 * selection changes raised by binding never reach OnValChanged. SetFilter does nothing until such
 * a SetComboBox call has stored that copy.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Melralia.Common.Forms.Help.Controls;

namespace Melralia.Common.Forms.Help.Controls
{
	/// 
	/// LabelComboBox화면 구성에 필요한 컨트롤
	///	
	internal class LabelComboBox : LabelBoxBase
	{
		private ComboBox _ComboBox;

		#region Constructor
		public LabelComboBox() : base()
		{
			InitializeComponent();
		}

        public LabelComboBox(QueryAction action)
            : base(action)
        {
			InitializeComponent();
		}

		#endregion

		#region Property

        /// <summary>
        /// True only while SetComboBox or SetFilter swaps the DataSource. Because the field is
        /// public, a caller can also set it to silence OnValChanged.
        /// </summary>
        public bool OnSetting = false;
        public delegate void ValChanged(string val);

        public event ValChanged OnValChanged;

        private string gubun;

        /// <summary>
        /// Null until SetComboBox runs with "S;FI_FSFORM" or "S;CA_FSFORM". A later call with a
        /// different mapping name leaves the stored copy as it was, so SetFilter keeps filtering
        /// the older data.
        /// </summary>
        private DataSet _ds_Combo;

		/// <summary>
		/// Each override reads or writes the inner combo. Once the combo is bound, SelectedValue is
		/// matched against the CODE column.
		/// </summary>
		[Browsable(false)]
		public override object SelectedValue
		{
			get { return _ComboBox.SelectedValue; }
			set { _ComboBox.SelectedValue = value; }
		}

		[Browsable(false)]
		public override string SelectedText
		{
			get { return _ComboBox.SelectedText; }
			set { _ComboBox.SelectedText = value; }
		}

		[Browsable(false)]
		public override int SelectedIndex
		{
			get { return _ComboBox.SelectedIndex; }
			set { _ComboBox.SelectedIndex = value; }
		}

		[Browsable(false)]
		public override object SelectedItem
		{
			get { return _ComboBox.SelectedItem; }
			set { _ComboBox.SelectedItem = value; }
		}

		#endregion

		#region Override

		/// <summary>
		/// Control.Focus is not virtual, so this member hides it. Only calls made through a
		/// LabelComboBox reference reach the inner combo; calls made through Control or
		/// LabelBoxBase focus the outer control.
		/// </summary>
		public bool Focus()
		{
			return _ComboBox.Focus();
		}

		#endregion

		#region InitializeComponent

		#region Dispose
		///
		/// 사용된 모든 리소스를 정리합니다.
		///
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_ComboBox != null) _ComboBox.Dispose();
			}

			base.Dispose (disposing);
		}

		#endregion

		private void InitializeComponent()
		{
			_ComboBox = new ComboBox();

			_ComboBox.Location				= new System.Drawing.Point(125, 2);
			_ComboBox.Size					= new System.Drawing.Size(245, 20);
			_ComboBox.DropDownStyle			= ComboBoxStyle.DropDownList;
            _ComboBox.SelectedIndexChanged += new EventHandler(_ComboBox_SelectedIndexChanged);
			this.Controls.Add(_ComboBox);	
		}

        void _ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValChanged handler = OnValChanged;
            // Four conditions must all hold: no rebinding is in progress, gubun is one of the two
            // listed values, a subscriber exists and a value is selected. The handler is copied
            // into a local first, so an unsubscribe between the check and the call cannot make it
            // null.
            if(!OnSetting && (gubun == "양식구분" ||gubun == "계정구분") && handler != null && _ComboBox.SelectedValue != null)

                handler(_ComboBox.SelectedValue.ToString());
        }
		#endregion
		#region Layout

		protected override void OnLayout(LayoutEventArgs e)
		{            
			base.OnLayout(e);

			int width		= this.Width;
			int height		= this.Height;

            // The null check covers any layout that runs before InitializeComponent has assigned
            // _ComboBox.
            if (_ComboBox != null)
            {
                // 콤보박스의 사이즈는 컨트롤 내부에서 자체적으로 처리한다.
                _ComboBox.Location = new System.Drawing.Point(WidthSubject + 5, (height - _ComboBox.Height)/2);
                // Example: with WidthSubject 120, a control 400 wide and 24 high, and a combo 21
                // high, the combo goes to x = 125 and y = 1 (integer division) and gets width 270.
                // That leaves 5 pixels free on the right.
                _ComboBox.Width = width - (WidthSubject + 10);
            }
		}

		#endregion

        public void SetComboBox(IMainFrame mainFrame)
		{
            string[] tableName = new string[] { MappingName };

            DataSet ds = new DataSet();

            ds = HelpGenerator.GetComboData(tableName, Global.MainFrame);

            // Only these two mapping names keep a filterable copy; for every other name SetFilter
            // stays a no-op.
            if (MappingName == "S;FI_FSFORM" || MappingName == "S;CA_FSFORM")
            {
                _ds_Combo = new DataSet();
                _ds_Combo = ds.Copy();

            }

            OnSetting = true;

            // The binding requires GetComboData to return at least one table. The combo gets its
            // own copy of that table.
            this._ComboBox.DataSource    = ds.Tables[0].Copy();
            this._ComboBox.DisplayMember = "NAME";
            this._ComboBox.ValueMember   = "CODE";
            OnSetting = false;
		}

        public void SetFilter(string val)
        {
            if (_ds_Combo != null)
            {
                DataTable dt;

                // val is a DataTable.Select filter expression over the NAME and CODE columns, for
                // example "CODE = '10'". An empty expression selects every row.
                DataRow[] dr_list = _ds_Combo.Tables[0].Select(val);

                dt = _ds_Combo.Tables[0].Clone();

                // A blank row is inserted ahead of the matches, so 3 matching rows give 4 entries
                // and the first one is empty. ImportRow copies the rows, because rows that belong
                // to _ds_Combo cannot be added to another table.
                DataRow nrow = dt.NewRow();
                dt.Rows.Add(nrow);

                foreach (DataRow dr in dr_list)
                {
                    dt.ImportRow(dr);
                }

                OnSetting = true;

                this._ComboBox.DataSource = dt.Copy();
                this._ComboBox.DisplayMember = "NAME";
                this._ComboBox.ValueMember = "CODE";

                OnSetting = false;
            }
        }

        /// <summary>
        /// OnSetting is not raised here, so if this changes the index it can raise OnValChanged. A
        /// value not found in CODE leaves the selection as the combo resolves it.
        /// </summary>
        public void SelectItem(string val)
        {
            _ComboBox.SelectedValue = val;
        }

        public void SetGubun(string val)
        {
            gubun = val;
        }
	}
}
