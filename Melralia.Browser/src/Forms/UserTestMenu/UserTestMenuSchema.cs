/*
 * Defines a typed DataSet of three tables. TREEMENU rows form folders through ID and PARENTID,
 * MENU rows place a page in a folder by PARENTID and PAGEID, and MENULIST holds each page's ID and
 * name, keyed by PAGEID. Each table overrides GetRowType and NewRowFromBuilder, so NewRow and
 * Rows.Find yield its own typed row class, whose properties cast the column values. The
 * constructor creates the three tables and adds them to the set in that order.
 */
using System;
using System.Data;

namespace Melralia.Browser.Forms.UserTestMenu {
    /// <summary>
    /// 테스트 메뉴 (ERPU_MENU.xml): TREEMENU 메뉴 폴더, MENU 폴더 안의 화면, MENULIST 화면 목록
    /// </summary>
    [Serializable]
    public class UserTestMenuSchema : DataSet {
        public TREEMENUDataTable TREEMENU { get; private set; }
        public MENUDataTable MENU { get; private set; }
        public MENULISTDataTable MENULIST { get; private set; }

        public UserTestMenuSchema() {
            TREEMENU = new TREEMENUDataTable();
            MENU = new MENUDataTable();
            MENULIST = new MENULISTDataTable();
            Tables.Add(TREEMENU);
            Tables.Add(MENU);
            Tables.Add(MENULIST);
        }

        public class TREEMENUDataTable : DataTable {
            public TREEMENUDataTable() : base("TREEMENU") {
                Columns.Add("ID", typeof(int));
                Columns.Add("PARENTID", typeof(int));
                Columns.Add("NAME", typeof(string));
            }
            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// The cast succeeds only because NewRowFromBuilder below builds a TREEMENURow. Without
            /// that override, NewRow would return a plain DataRow and this cast would throw.
            /// </summary>
            public TREEMENURow NewTREEMENURow() { return (TREEMENURow)NewRow(); }
            public void AddTREEMENURow(TREEMENURow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(TREEMENURow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TREEMENURow(builder); }
        }

        public class MENUDataTable : DataTable {
            public MENUDataTable() : base("MENU") {
                Columns.Add("PARENTID", typeof(int));
                Columns.Add("PAGEID", typeof(string));
            }
            public MENURow NewMENURow() { return (MENURow)NewRow(); }
            /// <summary>
            /// Copies only the page's PAGEID. With a null parent, PARENTID stays DBNull, and
            /// reading that row's PARENTID property then throws InvalidCastException.
            /// </summary>
            public MENURow AddMENURow(MENULISTRow page, TREEMENURow parent) {
                MENURow row = NewMENURow();
                row.PAGEID = page.PAGEID;
                if (parent != null) row.PARENTID = parent.ID;
                Rows.Add(row);
                return row;
            }
            protected override Type GetRowType() { return typeof(MENURow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MENURow(builder); }
        }

        public class MENULISTDataTable : DataTable {
            public MENULISTDataTable() : base("MENULIST") {
                DataColumn id = Columns.Add("PAGEID", typeof(string));
                Columns.Add("PAGENAME", typeof(string));
                // Making PAGEID the primary key lets Rows.Find work. It also makes adding a row
                // with a duplicate or null page ID fail.
                PrimaryKey = new DataColumn[] { id };
            }
            /// <summary>
            /// Returns null when no row has the given page ID.
            /// </summary>
            public MENULISTRow FindByPAGEID(string pageID) { return (MENULISTRow)Rows.Find(pageID); }
            protected override Type GetRowType() { return typeof(MENULISTRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MENULISTRow(builder); }
        }

        public class TREEMENURow : DataRow {
            internal TREEMENURow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each getter casts the column value directly, so reading a column that holds DBNull
            /// throws InvalidCastException.
            /// </summary>
            public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
            public int PARENTID { get { return (int)this["PARENTID"]; } set { this["PARENTID"] = value; } }
            public string NAME { get { return (string)this["NAME"]; } set { this["NAME"] = value; } }
        }

        public class MENURow : DataRow {
            internal MENURow(DataRowBuilder builder) : base(builder) { }
            public int PARENTID { get { return (int)this["PARENTID"]; } set { this["PARENTID"] = value; } }
            public string PAGEID { get { return (string)this["PAGEID"]; } set { this["PAGEID"] = value; } }
        }

        public class MENULISTRow : DataRow {
            internal MENULISTRow(DataRowBuilder builder) : base(builder) { }
            public string PAGEID { get { return (string)this["PAGEID"]; } set { this["PAGEID"] = value; } }
            public string PAGENAME { get { return (string)this["PAGENAME"]; } set { this["PAGENAME"] = value; } }
        }
    }
}
