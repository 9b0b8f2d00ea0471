using System.Collections;
using System.Windows.Forms;

namespace RememberMe
{
    /// <summary>
    /// Sortiert die Einträge einer ListView nach dem Text der gewählten Spalte,
    /// ohne Beachtung der Groß-/Kleinschreibung.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; } = 0;

        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;

            int result = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text, true);
            return (Order == SortOrder.Descending) ? -result : result;
        }
    }
}
