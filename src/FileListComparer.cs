using System;
using System.Collections.Generic;
using System.IO;

namespace DuplicateFinder.Comparers
{
    /// <summary>
    /// Orders FileInfo objects by length in bytes, smallest first. Both null counts as equal.
    /// </summary>
    public class FileListComparer : System.Collections.IComparer
    {
        #region IComparer Members
        public int Compare(object x, object y)
        {
            if (x == null && y == null)
                return 0;
            int result =((System.IO.FileInfo)x).Length.CompareTo(((System.IO.FileInfo)y).Length);

            return result;
        }
        #endregion

        private string m_FirstFolder = string.Empty;

        public FileListComparer(string firstFolder)
        {
            m_FirstFolder = firstFolder;
        }

        /// <summary>
        /// Each array holds the file name at [0], the folder rank as text at [3] and the folder
        /// path at [4].
        /// </summary>
        public int FileNameComparer(string[] fileInfoA, string[] fileInfoB)
        {
            try
            {
                // A null array on either side makes the pair equal.
                if (fileInfoA == null || fileInfoB == null)
                    return 0;
                //If the file names are the same we assume its the same file added from a different directory,
                //so no need to compare it.
                if (fileInfoA[4] + "\\" + fileInfoA[0] == fileInfoB[4] + "\\" + fileInfoB[0])
                    return 0;

                string strComparerA = fileInfoA[3] + fileInfoA[4].ToLower();
                string strComparerB = fileInfoB[3] + fileInfoB[4].ToLower();
                //THE IMPORTANT PART!!!! -> EACH FOLDER HAS ITS OWN INDEX, USE THAT TO DETERMINE
                //WHICH TO PLACE FIRST(FIRST FOLDER HAS LOWER INDEX). IF THE FOLDER IS THE SAME, O
                //URWISE USE THE ORDER BELOW THAT WE PLACED.
                if(fileInfoA[3] != fileInfoB[3])
                    return long.Parse(fileInfoA[3]).CompareTo(long.Parse(fileInfoB[3]));
                    
                //BUT THERES ONE CATCH!!! MAKE THAT FIRST DIRECTORY THE FIRST FOLDER NO MATTER WHAT(USE OUR
                //FIRSTFOLDER THAT WE INSTANTIATED AS THIS CLASS'S MEMBER VARIABLE).
                if (fileInfoA[4].ToLower().Contains(m_FirstFolder) && !fileInfoB[4].ToLower().Contains(m_FirstFolder))
                    return -1;
                // When both folders contain the first folder, the folder text below decides.
                if (fileInfoB[4].ToLower().Contains(m_FirstFolder) && !fileInfoA[4].ToLower().Contains(m_FirstFolder))
                    return 1;

                return strComparerA.CompareTo(strComparerB);
            }
            catch (Exception)
            {
                // Any exception, such as an array shorter than five entries, makes the pair equal.
                return 0;
            }
        }

        public static int FileSizeComparer(FileInfo fileA, FileInfo fileB)
        {
            return fileA.Length.CompareTo(fileB.Length);
        }
    }
}
