/*
 * Arguments for opening a memo viewer: the category, company and memo key to show, and whether to
 * display all entries. EnabledEdit stays true unless it is changed after construction.
 */
namespace Selneza.FlexGrid.Note.HistoryMemo
{
    public class ViewMemoOpenParameter
    {
        public string Category;
        public string Company;
        public string MemoKey;
        public bool DisplayAll = false;
        public bool EnabledEdit = true;

        public ViewMemoOpenParameter(string category, string company, string memoKey, bool displayAll)
        {
            this.Category = category;
            this.Company = company;
            this.MemoKey = memoKey;
            this.DisplayAll = displayAll;
        }
    }
}
