/*
 * Holds one entry of a recent-menu list: a menu ID, a display name and a last-date string. The
 * values are set once in the constructor and exposed only through read-only properties.
 */
using System;

namespace Melralia.Browser.Controls.RecentMenu {
    // 메뉴 항목 클래스
    internal class RecentMenuItem {

        /// <summary>
        /// All three values are stored exactly as passed, null included.
        /// </summary>
        internal RecentMenuItem(String menuID, String menuName, String lastDate) {
            _menuID = menuID;
            _menuName = menuName;
            _lastDate = lastDate;
        }

        #region Private Member Variables...
        private String _menuID;
        private String _menuName;
        private String _lastDate;
        #endregion

        #region Internal Properties...
        internal String MenuID {
            get { return _menuID; }
        }

        internal String MenuName {
            get { return _menuName; }
        }

        internal String LastDate {
            get { return _lastDate; }
        }
        #endregion
    }
}
