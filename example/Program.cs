/*
 * Lists the files directly inside each folder given on the command line three ways: sorted by size
 * through FileListComparer, as text rows sorted by its FileNameComparer, and as ListView items
 * sorted on one column by ListViewItemComparer. The same rows list feeds both the second printout
 * and the ListView, so the ListView starts in first-folder-first order before its own sort.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DuplicateFinder.Comparers;

namespace DuplicateFinder.Example
{
    /// <summary>
    /// Example &lt;column&gt; &lt;asc|desc&gt; &lt;folder&gt; [&lt;folder&gt;...]: lists the files directly inside
    /// each folder smallest first, then with the first folder's copies first, then as a ListView sorted by a column.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: Example <column> <asc|desc> <folder> [<folder>...]");
                return 1;
            }

            ArrayList files = new ArrayList();
            List<string[]> rows = new List<string[]>();
            // rank is the folder's position among the folder arguments, counted from 0; with
            // arguments "1 asc A B" it is 0 for A and 1 for B.
            for (int rank = 0; rank < args.Length - 2; rank++)
            {
                string folder = args[rank + 2];
                foreach (FileInfo file in new DirectoryInfo(folder).GetFiles())
                {
                    files.Add(file);
                    // Each row's cells are name, size, extension, rank and folder, so a column
                    // argument from 0 to 4 picks one of them.
                    rows.Add(new string[] { file.Name, file.Length.ToString(), file.Extension, rank.ToString(), folder });
                }
            }

            // args[2] is the first folder, whose files also carry rank 0.
            FileListComparer comparer = new FileListComparer(args[2].ToLower());
            files.Sort(comparer);
            Console.WriteLine("By size:");
            foreach (FileInfo file in files)
                Console.WriteLine(file.Length + "\t" + file.FullName);

            rows.Sort(comparer.FileNameComparer);
            Console.WriteLine("First folder first:");
            foreach (string[] row in rows)
                Console.WriteLine(string.Join("\t", row));

            using (ListView listView = new ListView())
            {
                listView.CreateControl();
                foreach (string[] row in rows)
                    listView.Items.Add(new ListViewItem(row));
                // Assigning the sorter reorders Items, and the loop below reads them back in that
                // order.
                listView.ListViewItemSorter = new ListViewItemComparer(int.Parse(args[0]), args[1] == "asc");
                Console.WriteLine("By column " + args[0] + " " + args[1] + ":");
                foreach (ListViewItem item in listView.Items)
                {
                    string[] cells = new string[item.SubItems.Count];
                    for (int i = 0; i < cells.Length; i++)
                        cells[i] = item.SubItems[i].Text;
                    Console.WriteLine(string.Join("\t", cells));
                }
            }
            return 0;
        }
    }
}
