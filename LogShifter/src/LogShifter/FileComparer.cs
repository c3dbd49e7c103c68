/*
 * Orders file paths for Array.Sort by one file-system property chosen at construction: a
 * timestamp, the file length, or the case-insensitive file name. ListFiles in the dialog builds
 * one comparer per LogLocation and sorts a directory listing with it. The first entries after
 * sorting are the ones that get listed and pre-checked.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LogShifter
{
    public class FileComparer : System.Collections.IComparer
    {
        private LogLocation.Order _CompareBy = LogLocation.Order.NameAscending;
        public FileComparer()
        {
        }
        public FileComparer(LogLocation.Order compareBy)
        {
            _CompareBy = compareBy;
        }
        /// <summary>
        /// Each argument is turned into a path with ToString and wrapped in a FileInfo on every
        /// comparison, so the sort queries the file system again each time. Descending cases swap
        /// the two arguments rather than negating the result. For example, with
        /// LastWriteTimeDescending the file written later compares as less, so it sorts first.
        /// </summary>
        int System.Collections.IComparer.Compare(object x, object y)
        {
            int result = 0;
            FileInfo xinfo = new FileInfo(x.ToString());
            FileInfo yinfo = new FileInfo(y.ToString());
            switch( _CompareBy )
            {
                case LogLocation.Order.LastWriteTimeAscending:
                    result = DateTime.Compare(xinfo.LastWriteTime, yinfo.LastWriteTime);
                    break;
                case LogLocation.Order.LastWriteTimeDescending:
                    result = DateTime.Compare(yinfo.LastWriteTime, xinfo.LastWriteTime);
                    break;
                case LogLocation.Order.CreationTimeAscending:
                    result = DateTime.Compare(xinfo.CreationTime, yinfo.CreationTime);
                    break;
                case LogLocation.Order.CreationTimeDescending:
                    result = DateTime.Compare(yinfo.CreationTime, xinfo.CreationTime);
                    break;
                case LogLocation.Order.LastAccessTimeAscending:
                    result = DateTime.Compare(xinfo.LastAccessTime, yinfo.LastAccessTime);
                    break;
                case LogLocation.Order.LastAccessTimeDescending:
                    result = DateTime.Compare(yinfo.LastAccessTime, xinfo.LastAccessTime);
                    break;
                case LogLocation.Order.FileSizeAscending:
                    result = xinfo.Length.CompareTo(yinfo.Length);
                    break;
                // NameAscending and any unlisted value sort by file name, ignoring case.
                default:
                    result = (new System.Collections.CaseInsensitiveComparer()).Compare(xinfo.Name, yinfo.Name);
                    break;
            }
            return result;
        }
    }
}
