/*
 * Column-click sorting for a WinForms ListView. Clicking the current column flips its direction,
 * and clicking another column makes it the sort column in ascending order; then Sort runs. The
 * handler expects ListViewItemSorter to already be a ListViewColumnSorter. The sorter compares the
 * clicked column's sub-item text case-insensitively after padding each digit run to ten places, so
 * "Pile 9" sorts before "Pile 10".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace VeldaDex.PIT
{
    public class ListViewSortCtrl
    {
        public static void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView lv = sender as ListView;
            if (e.Column == (lv.ListViewItemSorter as ListViewColumnSorter).SortColumn)
            {
                if ((lv.ListViewItemSorter as ListViewColumnSorter).Order == SortOrder.Ascending)
                {
                    (lv.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Descending;
                }
                else
                {
                    (lv.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Ascending;
                }
            }
            else
            {
                (lv.ListViewItemSorter as ListViewColumnSorter).SortColumn = e.Column;
                (lv.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Ascending;
            }

            lv.Sort();
        }

    }

    public class ListViewColumnSorter : System.Collections.IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private System.Collections.CaseInsensitiveComparer ObjectCompare;

        public ListViewColumnSorter()
        {
            // 初始化列为零
            ColumnToSort = 0;

            // 初始化为不排序
            OrderOfSort = SortOrder.None;

            // 初始化CaseInsensitiveComparer类的新实例  
            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            string strx = getText(listviewX.SubItems[ColumnToSort].Text);
            string stry = getText(listviewY.SubItems[ColumnToSort].Text);
            compareResult = ObjectCompare.Compare(strx, stry);

            // Order None makes every pair compare equal.
            if (OrderOfSort == SortOrder.Ascending)
                return compareResult;
            else if (OrderOfSort == SortOrder.Descending)
                return (-compareResult);
            else
                return 0;
        }

        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

        private string getText(string text)
        {
            string result = "";
            string temp = "";
            bool isPreNumber = false;
            // Runs one step past the end with an empty c, so that a trailing digit run is flushed.
            // "A12b3" becomes "A0000000012b0000000003".
            for (int i = 0; i <= text.Length; i++)
            {
                string c = "";
                if (i != text.Length)
                {
                    c = text.Substring(i, 1);
                }

                int val = 0;
                if (int.TryParse(c, out val))
                {
                    isPreNumber = true;
                    temp += c;
                    continue;
                }

                if (isPreNumber)
                {
                    int preVal = 0;
                    // A run too long for int parses as 0 and becomes ten zeros.
                    int.TryParse(temp, out preVal);
                    temp = string.Format("{0:d10}", preVal);
                    result += temp;
                    temp = "";
                    isPreNumber = false;
                    result += c;
                }
                else
                {
                    result += c;
                }
            }

            return result;
        }
    }
}
