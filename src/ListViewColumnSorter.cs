using System.Collections;
using System.Collections.Generic;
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

        // Platz jedes Eintrags in der Liste, bevor er zum ersten Mal sortiert wurde.
        private readonly Dictionary<ListViewItem, int> positions = new Dictionary<ListViewItem, int>();

        public int Compare(object x, object y)
        {
            // Ohne gewählte Spalte bleibt die Reihenfolge der Liste. Monos Sortierung ist nicht
            // stabil und würde gleich bewertete Einträge vertauschen.
            if (Order == SortOrder.None)
                return Position((ListViewItem)x).CompareTo(Position((ListViewItem)y));

            int result = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text, true);
            return (Order == SortOrder.Descending) ? -result : result;
        }

        // Neue Einträge stehen noch ungetauscht in der Liste, wenn einer von ihnen zuerst verglichen wird.
        private int Position(ListViewItem item)
        {
            if (!positions.ContainsKey(item))
                foreach (ListViewItem listed in item.ListView.Items)
                    if (!positions.ContainsKey(listed))
                        positions.Add(listed, positions.Count);
            return positions[item];
        }
    }
}
