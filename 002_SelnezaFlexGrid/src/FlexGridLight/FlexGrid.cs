using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Selneza.FlexGridLight
{
    /// <summary>
    /// 도움창용 그리드 (데이터 바인딩, 컬럼 모양 저장, 문자열 컬럼의 마스크 표시)
    /// </summary>
    public class FlexGrid : C1FlexGrid
    {
        #region 멤버 변수

        private GridStyleEnum _GridStyle = GridStyleEnum.Green;
        private List<string> _StringFormatCols = new List<string>();
        private List<string> _NoMaskSaveCols = new List<string>();

        #endregion

        #region 생성자

        public FlexGrid(IContainer container)
        {
            container.Add(this);
            this.OwnerDrawCell += new OwnerDrawCellEventHandler(OnStringFormatOwnerDrawCell);
        }

        #endregion

        #region 데이터

        /// <summary>
        /// 고정 행 말고 데이터 행이 있는지
        /// </summary>
        public bool HasNormalRow
        {
            get { return Rows.Count > Rows.Fixed; }
        }

        /// <summary>
        /// 바인딩할 DataTable 또는 DataView
        /// </summary>
        public object Binding
        {
            set { DataSource = value; }
        }

        public DataView DataView
        {
            get
            {
                if (DataSource is DataTable)
                    return ((DataTable)DataSource).DefaultView;
                return DataSource as DataView;
            }
        }

        public DataTable DataTable
        {
            get { return DataView == null ? null : DataView.Table; }
        }

        /// <summary>
        /// 그리드 행이 보여 주는 DataView 행의 위치
        /// </summary>
        public int DataIndex(int row)
        {
            return Rows[row].DataIndex;
        }

        /// <summary>
        /// 현재 행이 보여 주는 DataView 행의 위치
        /// </summary>
        public int DataIndex()
        {
            return DataIndex(Row);
        }

        #endregion

        #region 모양

        public GridStyleEnum GridStyle
        {
            get { return _GridStyle; }
            set { _GridStyle = value; }
        }

        /// <summary>
        /// 복사 메뉴
        /// </summary>
        public void CreateContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("복사", null, delegate { if (!string.IsNullOrEmpty(Clip)) Clipboard.SetText(Clip); });
            this.ContextMenuStrip = menu;
        }

        /// <summary>
        /// 문자열 값을 컬럼 Format 의 # 자리에 채워 보여 줄 컬럼 (예: "####/##/##")
        /// </summary>
        public void SetStringFormatCol(params string[] cols)
        {
            _StringFormatCols.AddRange(cols);
        }

        /// <summary>
        /// 값을 마스크 없이 저장하는 컬럼
        /// </summary>
        public void SetNoMaskSaveCol(string col)
        {
            _NoMaskSaveCols.Add(col);
        }

        private void OnStringFormatOwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Row < Rows.Fixed || !_StringFormatCols.Contains(Cols[e.Col].Name))
                return;

            string format = Cols[e.Col].Format;
            string text = e.Text;
            if (string.IsNullOrEmpty(format) || string.IsNullOrEmpty(text) || format.IndexOf('#') < 0)
                return;

            char[] masked = new char[format.Length];
            int pos = 0;
            int len = 0;
            for (int i = 0; i < format.Length && pos < text.Length; i++)
                masked[len++] = format[i] == '#' ? text[pos++] : format[i];
            e.Text = new string(masked, 0, len) + text.Substring(pos);
        }

        #endregion

        #region 컬럼 모양 저장

        /// <summary>
        /// 이름 있는 컬럼들의 너비, 보이기, 위치
        /// </summary>
        public CacheUnitList<CacheUnit> CreateCache()
        {
            CacheUnitList<CacheUnit> list = new CacheUnitList<CacheUnit>();
            for (int i = Cols.Fixed; i < Cols.Count; i++)
            {
                if (Cols[i].Name.Length > 0)
                    list.Add(new CacheUnit(Cols[i].Name, Cols[i].Width, Cols[i].Visible, i));
            }
            return list;
        }

        /// <summary>
        /// 저장된 컬럼 모양을 이름이 같은 컬럼에 되돌린다
        /// </summary>
        public void LoadCache(CacheUnitList<CacheUnit> cache)
        {
            foreach (CacheUnit unit in cache)
            {
                Column col = Cols[unit.Name];
                if (col == null)
                    continue;

                col.Width = unit.Width;
                col.Visible = unit.Visible;
                if (unit.Index < Cols.Count)
                    col.Move(unit.Index);
            }
        }

        #endregion
    }
}
