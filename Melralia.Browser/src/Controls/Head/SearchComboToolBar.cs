/*
 * Hosts a combo box filled from the saved URL history. On Enter with non-blank text, it classifies
 * the text as an address or a menu search, puts new addresses at the top of the list and into the
 * history, then raises Search. MovePrev and MoveNext step the selection within the list's bounds.
 */
using System.Windows.Forms;

namespace Melralia.Browser.Controls.Head
{
    /// <summary>
    /// 주소/메뉴 검색 상자. Enter 를 누르면 주소(:// 또는 www. 로 시작)는 Refresh, 그 밖은 MenuSearch 로 Search 를 알린다.
    /// 목록은 입력한 주소 (UrlHistory) 이다.
    /// </summary>
    public class SearchComboToolBar : UserControl
    {
        private ComboBox _combo = new ComboBox();
        private UrlHistory _history = new UrlHistory();

        public event SearchEventHandler Search;

        public SearchComboToolBar()
        {
            _combo.Dock = DockStyle.Fill;
            if (_history.GetUrlList() != null) _combo.Items.AddRange(_history.GetUrlList().ToArray());
            _combo.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                string text = _combo.Text.Trim();
                // With no Search handler attached, the method returns here, so nothing is recorded
                // in the history.
                if (e.KeyCode != Keys.Enter || text.Length == 0 || Search == null) return;
                bool url = text.Contains("://") || text.StartsWith("www.");
                if (url && !_combo.Items.Contains(text)) { _combo.Items.Insert(0, text); _history.AddUrl(text); }
                Search(this, new SearchEventArgs(url ? Action.Refresh : Action.MenuSearch, text));
            };
            this.Controls.Add(_combo);
        }

        public void MovePrev()
        {
            if (_combo.SelectedIndex > 0) _combo.SelectedIndex--;
        }

        public void MoveNext()
        {
            // With nothing selected (index -1), this selects the first item; at the last item it
            // does nothing.
            if (_combo.SelectedIndex < _combo.Items.Count - 1) _combo.SelectedIndex++;
        }
    }
}
