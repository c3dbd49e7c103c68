/*
 * Writes the files named by a list of FileItems into a new zip archive, each under a folder named
 * by its section or at the root when the section is empty. An optional text entry is added
 * alongside them. Progress is reported through a static event that the dialog hooks for the length
 * of one save.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Ionic.Zip;

namespace LogShifter
{
    public class LogsToZip
    {
        /// <summary>
        /// Raised with a null sender once per file added and on each save-progress callback from
        /// the zip library.
        /// </summary>
        public static EventHandler SaveToZipProgress = null;
        public static bool SaveToZip(System.Collections.IList loglist, string comment, string commentfilename, string zipfilename)
        {
            // Returns false without writing anything when the list is null or the target name is
            // null or empty. Otherwise it returns true once the archive has been saved.
            if (loglist != null && zipfilename != null && zipfilename.Length > 0)
            {
                using (ZipFile zip = new ZipFile())
                {
                    foreach (object item in loglist)
                    {
                        if (item != null && item is FileItem)
                        {
                            if (((FileItem)item).Section.Length > 0)
                            {
                                zip.AddFile(((FileItem)item).Filename, ((FileItem)item).Section);
                            }
                            else
                            {
                                zip.AddFile(((FileItem)item).Filename, "");
                            }
                            if (SaveToZipProgress != null)
                            {
                                SaveToZipProgress(null, new EventArgs());
                            }
                        }
                    }
                    // The summary entry is added only when both its text and its entry name are
                    // non-empty, and it is stored as ASCII text.
                    if (comment.Length > 0 && commentfilename.Length > 0)
                    {
                        zip.AddEntry(commentfilename, comment, System.Text.Encoding.ASCII);
                    }
                    // Attached just before Save so the library's save callbacks reach
                    // SaveToZipProgress while the archive is written.
                    zip.SaveProgress += new EventHandler<SaveProgressEventArgs>(zip_SaveProgress);
                    zip.Save(zipfilename);
                }
                return true;
            }
            return false;
        }

        private static void zip_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            if (SaveToZipProgress != null)
            {
                SaveToZipProgress(null, new EventArgs());
            }
        }
    }
}
