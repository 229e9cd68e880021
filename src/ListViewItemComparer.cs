/*
 * Orders ListViewItem rows by the text of one sub-item column, ascending or descending, for use as
 * a list view sorter. Columns 0, 2 and 4 are compared as strings, and any other column is parsed
 * as a long, so its cells must hold integer text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace DuplicateFinder.Comparers
{
    public class ListViewItemComparer : IComparer
    {
        #region Member Variables
        /// <summary>
        /// Index into each item's SubItems, so every compared item needs more sub-items than this
        /// value.
        /// </summary>
        private int m_Column;
        /// <summary>
        /// True sorts ascending and false sorts descending.
        /// </summary>
        private bool m_ColumnSortOrder;
        #endregion

        #region Constructors
        public ListViewItemComparer()
        {
            m_Column = 0;
            m_ColumnSortOrder = true;
        }

        public ListViewItemComparer(int column, bool AscendingOrder)
        {
            m_Column = column;
            m_ColumnSortOrder = AscendingOrder;
        }
        #endregion

        #region IComparer Members
        public int Compare( Object x, Object y )
        {
            if ( m_ColumnSortOrder == true ) 
            {
                if (m_Column == 0 || m_Column == 4 || m_Column == 2)
                    return string.Compare(((ListViewItem)x).SubItems[this.m_Column].Text, ((ListViewItem)y).SubItems[this.m_Column].Text);
                else
                {
                    // long.Parse throws on empty or non-numeric cell text, which aborts the sort.
                    long a = long.Parse(((ListViewItem)x).SubItems[this.m_Column].Text);
                    long b = long.Parse(((ListViewItem)y).SubItems[this.m_Column].Text);
                    return a.CompareTo(b);
                }
            }
            else 
            {
                // Negating the text comparison reverses it: if x sorts before y ascending, it
                // sorts after y here.
                if (m_Column == 0 || m_Column == 4 || m_Column == 2)
                    return -1 * string.Compare(((ListViewItem)x).SubItems[this.m_Column].Text, ((ListViewItem)y).SubItems[this.m_Column].Text);
                else
                {
                    long a = long.Parse(((ListViewItem)x).SubItems[this.m_Column].Text);
                    long b = long.Parse(((ListViewItem)y).SubItems[this.m_Column].Text);
                    // The reversed comparison gives descending order: a=5, b=9 returns 1, so 9 comes
                    // first.
                    return b.CompareTo(a);
                }
            }
        }
        #endregion
    }
}
