using System;
using System.IO;

namespace LogShifter
{
    /// <summary>
    /// One row of the checked list: the zip folder name and the full path on disk.
    /// </summary>
    public class FileItem
    {
        private string m_Section = "";
        private string m_Filename = "";

        public FileItem(string section, string filename)
        {
            m_Section = section;
            m_Filename = filename;
        }
        public string Section
        {
            get { return m_Section; }
        }
        public string Filename
        {
            get { return m_Filename; }
        }
        /// <summary>
        /// Sizes from 102400 to 1024000 bytes show in kbyte, larger ones in Mbyte, e.g. 2097152
        /// bytes shows "2.0Mbyte". Smaller files, and files no longer there, show no size.
        /// </summary>
        public override string ToString()
        {
            string s = "";
            if (Section.Length > 0)
            {
                s += Section + ": ";
            }
            s += Path.GetFileName(Filename);
            FileInfo fi = new System.IO.FileInfo(Filename);
            if (fi.Exists && fi.Length > 1024000 )
            {
                s += " (" + Math.Round(fi.Length / (1024.0 * 1024.0), 1).ToString("#0.0") + "Mbyte)";
            }
            else if (fi.Exists && fi.Length >= 1024 * 100 )
            {
                s += " (" + Math.Round(fi.Length / 1024.0, 0).ToString("#0") + "kbyte)";
            }
            return s;
        }
    }
}
