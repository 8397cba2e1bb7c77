using System;
using System.Collections.Generic;
using System.ComponentModel;
using C1.Win.C1FlexGrid;

namespace Selneza.FlexGridLight
{
    /// <summary>
    /// 도움창용 그리드: Selneza.FlexGrid 의 그리드에 도움창이 쓰는 것(색 구성 설정, 요청할 때만 붙는
    /// 메뉴, 문자열 컬럼의 마스크 표시, 컬럼 모양 저장)을 더한다.
    /// </summary>
    public class FlexGrid : global::Selneza.FlexGrid.FlexGrid
    {
        #region 멤버 변수

        private GridStyleEnum _GridStyle = GridStyleEnum.Green;
        private List<string> _StringFormatCols = new List<string>();

        #endregion

        #region 생성자

        public FlexGrid(IContainer container)
            : base(container)
        {
            // 메뉴는 CreateContextMenu 를 부른 뒤에만 보인다
            HasMyMenu = true;
            this.OwnerDrawCell += new OwnerDrawCellEventHandler(OnStringFormatOwnerDrawCell);
        }

        #endregion

        #region 데이터

        /// <summary>
        /// 현재 행이 보여 주는 DataView 행의 위치
        /// </summary>
        public int DataIndex()
        {
            return DataIndex(Row);
        }

        #endregion

        #region 모양

        /// <summary>
        /// 색 구성 (바탕 그리드의 같은 이름 구성을 쓴다)
        /// </summary>
        public new GridStyleEnum GridStyle
        {
            get { return _GridStyle; }
            set
            {
                _GridStyle = value;
                EndSetting((global::Selneza.FlexGrid.GridStyleEnum)Enum.Parse(typeof(global::Selneza.FlexGrid.GridStyleEnum), value.ToString()),
                    AllowSorting, global::Selneza.FlexGrid.SumPositionEnum.None);
            }
        }

        /// <summary>
        /// 바탕 그리드의 오른쪽 단추 메뉴를 붙인다
        /// </summary>
        public void CreateContextMenu()
        {
            HasMyMenu = false;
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
            DataChecker.AddNoMaskSaveCol(col);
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
