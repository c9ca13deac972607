/*
 * Sorts ListView rows by one column. ListViewHelper's click handler sets the column and direction
 * on the view's ListViewColumnSorter and calls Sort. Compare then orders two rows numerically when
 * both cells parse as numbers, and as culture-aware text otherwise.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace velvoTix
{
    //ListView 按列排序: 数字按数值比较, 其余按文本比较
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn = 0;
        public SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            // With no direction set, every pair compares as equal.
            if (Order == SortOrder.None)
                return 0;
            string a = Text((ListViewItem)x), b = Text((ListViewItem)y);
            double da, db;
            // For example, "10" and "9" compare as 10 > 9, but "10" and "a" fall back to a text
            // comparison.
            int result = double.TryParse(a, out da) && double.TryParse(b, out db) ? da.CompareTo(db) : string.Compare(a, b, StringComparison.CurrentCulture);
            return Order == SortOrder.Ascending ? result : -result;
        }

        private string Text(ListViewItem item)
        {
            // A row with fewer subitems than the sort column gives an empty string instead of an
            // index error.
            return SortColumn < item.SubItems.Count ? item.SubItems[SortColumn].Text : "";
        }
    }

    public class ListViewHelper
    {
        //点击列头: 按该列升序排序, 再次点击同一列则反向
        public static void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView lv = (ListView)sender;
            ListViewColumnSorter sorter = lv.ListViewItemSorter as ListViewColumnSorter;
            // Views that use some other sorter, or none, are left unsorted.
            if (sorter == null)
                return;
            if (e.Column == sorter.SortColumn && sorter.Order == SortOrder.Ascending)
                sorter.Order = SortOrder.Descending;
            else
            {
                sorter.SortColumn = e.Column;
                sorter.Order = SortOrder.Ascending;
            }
            lv.Sort();
        }
    }
}
