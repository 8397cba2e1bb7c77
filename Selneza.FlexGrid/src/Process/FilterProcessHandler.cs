/*
 * Holds one grid filter's settings: column name, search keyword and two boolean check flags.
 */
namespace Selneza.FlexGrid
{
    class FilterProcessHandler
    {
        internal string FilterColumnName { get; set; }
        internal string FilterFindKeyword { get; set; }
        internal bool FilterCheckCorrectly { get; set; }
        internal bool FilterCheckEmptySpace { get; set; }
    }
}
