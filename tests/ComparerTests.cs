/*
 * xUnit checks of the two comparers. FileListComparer orders FileInfo objects by length, both as a
 * comparer and through its static FileSizeComparer, and its FileNameComparer orders five-cell rows
 * of name, size, extension, rank and folder. ListViewItemComparer orders ListView items by one
 * column in either direction, numerically where the cells hold numbers. The files live in a fresh
 * temp folder, while the rows and items are built in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DuplicateFinder.Comparers.Tests
{
    public class ComparerTests
    {
        #region FileListComparer
        [Fact]
        public void FilesSortBySizeSmallestFirst()
        {
            // A random folder name keeps runs apart, and the finally block deletes the folder with
            // its files even when an assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                // WriteAllText stores these digits one byte each, so the lengths are 10, 1 and 5.
                File.WriteAllText(Path.Combine(folder, "big.txt"), "0123456789");
                File.WriteAllText(Path.Combine(folder, "small.txt"), "0");
                File.WriteAllText(Path.Combine(folder, "mid.txt"), "01234");
                // The input order is big, small, mid, which is neither sorted nor reversed.
                FileInfo[] files = new string[] { "big.txt", "small.txt", "mid.txt" }
                    .Select(name => new FileInfo(Path.Combine(folder, name))).ToArray();
                List<FileInfo> list = new List<FileInfo>(files);

                Array.Sort(files, new FileListComparer(folder));
                list.Sort(FileListComparer.FileSizeComparer);

                Assert.Equal(new long[] { 1, 5, 10 }, files.Select(file => file.Length));
                Assert.Equal(new long[] { 1, 5, 10 }, list.Select(file => file.Length));
                Assert.Equal(0, new FileListComparer(folder).Compare(null, null));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CopiesSortWithTheFirstFolderFirst()
        {
            // Every row has the same name and size, so only rank and folder can decide the order.
            List<string[]> rows = new List<string[]>
            {
                new string[] { "a.txt", "3", "", "1", "/data/second/b" },
                new string[] { "a.txt", "3", "", "1", "/data/second/a" },
                new string[] { "a.txt", "3", "", "1", "/data/first/sub" },
                new string[] { "a.txt", "3", "", "0", "/data/other" },
                new string[] { "a.txt", "3", "", "1", "/data/first" },
            };
            FileListComparer comparer = new FileListComparer("/data/first");

            rows.Sort(comparer.FileNameComparer);

            // The rank 0 row leads even though its path sorts after /data/first; the constructor's
            // folder follows, then its sub-folder, then the rest by path.
            Assert.Equal(new string[] { "/data/other", "/data/first", "/data/first/sub", "/data/second/a", "/data/second/b" },
                rows.Select(row => row[4]));
            // After sorting, rows[1] is /data/first and rows[2] is /data/first/sub, and comparing
            // them the other way round gives exactly 1.
            Assert.Equal(1, comparer.FileNameComparer(rows[2], rows[1]));
        }

        [Fact]
        public void SameFileNullOrShortRowsCompareEqual()
        {
            FileListComparer comparer = new FileListComparer("/data/first");
            string[] row = { "a.txt", "3", "", "1", "/data/second" };

            // Size and rank differ but the folder matches, and the result is still 0.
            Assert.Equal(0, comparer.FileNameComparer(row, new string[] { "a.txt", "9", "", "0", "/data/second" }));
            Assert.Equal(0, comparer.FileNameComparer(row, null));
            // This row has four cells and no folder.
            Assert.Equal(0, comparer.FileNameComparer(row, new string[] { "a.txt", "3", "", "0" }));
        }
        #endregion

        #region ListViewItemComparer
        [Fact]
        public void ListViewRowsSortByTextOrNumberColumn()
        {
            Assert.Equal(new string[] { "a", "b", "c" }, SortedColumn(0, true));
            Assert.Equal(new string[] { "c", "b", "a" }, SortedColumn(0, false));
            // Text order would give 10, 2, 9, so this column is compared as numbers.
            Assert.Equal(new string[] { "2", "9", "10" }, SortedColumn(1, true));
            Assert.Equal(new string[] { "10", "9", "2" }, SortedColumn(1, false));
            ListViewItem item = new ListViewItem(new string[] { "a", "2" });
            Assert.Equal(0, new ListViewItemComparer(1, true).Compare(item, item));
            // Equal cells give 0 in descending order too.
            Assert.Equal(0, new ListViewItemComparer(1, false).Compare(item, new ListViewItem(new string[] { "b", "2" })));
        }

        /// <summary>
        /// Adds three rows out of order in both columns, sets the sorter, and returns the chosen
        /// column's text in the order Items then holds.
        /// </summary>
        private static string[] SortedColumn(int column, bool ascending)
        {
            using (ListView listView = new ListView())
            {
                listView.CreateControl();
                listView.Items.Add(new ListViewItem(new string[] { "b", "10" }));
                listView.Items.Add(new ListViewItem(new string[] { "c", "9" }));
                listView.Items.Add(new ListViewItem(new string[] { "a", "2" }));
                listView.ListViewItemSorter = new ListViewItemComparer(column, ascending);
                return listView.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
            }
        }
        #endregion
    }
}
