/*
 * Lets the user pick log files from a checked list and save them into one zip archive. A
 * definition object supplies the title, the search locations, the instructions and extra summary
 * text, all for the Compact or Full detail level chosen by the More Files box. The list is rebuilt
 * through ListFiles when the form is first shown and each time that box changes. The save button
 * then passes the checked FileItems and a generated text summary to LogsToZip. A cycling clock
 * image on the instructions label shows progress while files are listed and zipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace LogShifter
{
    public partial class LogShifterDialog : Form
    {
        private ILogShifterDefinition m_Definition = null;
        /// <summary>
        /// Grows by one per progress tick; RotateProgress takes it modulo the array length, so the
        /// eight clock images repeat in order.
        /// </summary>
        private int m_ProgressIndex = 0;
        private Bitmap[] m_ProgressIconArray = new Bitmap[] {
            Properties.Resources.clock_A_16x16,
            Properties.Resources.clock_B_16x16,
            Properties.Resources.clock_C_16x16,
            Properties.Resources.clock_D_16x16,
            Properties.Resources.clock_E_16x16,
            Properties.Resources.clock_F_16x16,
            Properties.Resources.clock_G_16x16,
            Properties.Resources.clock_H_16x16
        };

        public LogShifterDialog(ILogShifterDefinition definition)
        {
            InitializeComponent();
            string appfileurl = System.Reflection.Assembly.GetExecutingAssembly().Location;
            System.Uri appfileuri = new System.Uri(appfileurl);
            // The window icon is extracted from the running assembly's file only when that file is
            // not on a UNC path.
            if (!appfileuri.IsUnc)
            {
                this.Icon = System.Drawing.Icon.ExtractAssociatedIcon( System.Reflection.Assembly.GetExecutingAssembly().Location );
            }

            m_Definition = definition;
            this.Text = m_Definition.Title;
        }
        private void LogShifterDialog_Shown(object sender, EventArgs e)
        {
            // Reuses the checkbox handler so the first list is built from the box's current state
            // once the form is visible and can show the Searching text.
            m_ShowFull_CheckedChanged(null, new EventArgs());
        }
        private void ListFiles( LogDetails details )
        {
            m_ContentsList.ClearSelected();
            m_ContentsList.Items.Clear();
            
            List<LogLocation> lookat = m_Definition.GetLocations(details);
            foreach (LogLocation loc in lookat)
            {
                string[] list = null;
                // A location that names an existing directory lists all its files. Otherwise the
                // location is split into a directory and a file pattern, so logs\app*.txt lists
                // the files in logs matching app*.txt. If that directory does not exist either,
                // the location adds nothing.
                if (Directory.Exists(loc.Location))
                {
                    list = Directory.GetFiles(loc.Location);
                }
                else
                {
                    string dir = Path.GetDirectoryName(loc.Location);
                    string file = Path.GetFileName(loc.Location);
                    if (Directory.Exists(dir))
                    {
                        list = Directory.GetFiles(dir, file);
                    }
                }
                if (list != null && list.Length > 0)
                {
                    System.Collections.IComparer cmp = new FileComparer(loc.ListOrder);
                    Array.Sort(list, cmp);

                    // With ListCount 3 and ten matches, max is 3 and only the first three sorted
                    // files are listed; a negative ListCount lists all ten. A file is pre-checked
                    // when its position n+1 is within CheckCount, so CheckCount 1 checks only the
                    // first listed file.
                    int max = loc.ListCount < 0 ? list.Length : Math.Min(loc.ListCount, list.Length);
                    for (int n = 0; n < max; ++n)
                    {
                        bool check = loc.CheckCount < 0 || (n + 1 <= loc.CheckCount);
                        AddToContents(loc.Section, list[n], check);
                    }
                }
            }
            return;
        }
        private void AddToContents(string section, string filename, bool check)
        {
            // Each added item advances the clock image, so long searches show visible progress.
            m_ContentsList.Items.Add(new FileItem(section, filename), check);
            RotateProgress(true);
            return;
        }
        private void m_ShowFull_CheckedChanged(object sender, EventArgs e)
        {
            m_Instructions.Text = "Searching...";
            m_Instructions.Refresh();
            ListFiles((m_ShowFull.Checked ? LogDetails.Full : LogDetails.Compact));
            // Set after ListFiles so the instructions replace the Searching text only once the
            // list is complete. RotateProgress(false) then clears the clock image.
            m_Instructions.Text = m_Definition.GetInstructions(m_ShowFull.Checked ? LogDetails.Full : LogDetails.Compact);
            RotateProgress(false);
            EnableControls();
            if (m_ContentsList.Items.Count == 0)
            {
                string message = "No matching files were found on your system.";
                MessageBox.Show(this, message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
            }
        }
        private void m_SaveToZip_Click(object sender, EventArgs e)
        {
            string title = Assembly.GetExecutingAssembly().GetName().Name;
            string message = "";
            bool yep = false;
            // An empty list or a list with no checked items is not a dead end. The user is asked
            // whether to save a zip holding only the summary, and Yes continues down the same save
            // path.
            if (m_ContentsList.Items.Count == 0)
            {
                message = "No matching files were found on your system.";
            }
            else if (m_ContentsList.CheckedItems.Count == 0)
            {
                message = "No files were selected from the list.";
            }
            else
            {
                yep = true;
            }
            if (!yep)
            {
                message += "\r\nDo you want to send a summary?\r\n\r\nClick Yes to create a zip file containing only summary information.";
                yep = DialogResult.Yes == MessageBox.Show(this, message, title, MessageBoxButtons.YesNo);
            }
            if (yep)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Zip File (*.zip)|*.zip";
                dialog.FilterIndex = 1;
                dialog.FileName = title;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.Enabled = false;
                    string summary = GenerateSummary(m_ContentsList.Items, m_ContentsList.CheckedItems, m_ShowFull.Checked ? LogDetails.Full : LogDetails.Compact);
                    // Name the summary text gets as an entry inside the zip.
                    string sumfn = title + "-summary.txt";

                    m_Instructions.Text = "Zipping...";
                    m_Instructions.Refresh();
                    // The static progress event is hooked only for this save and unhooked
                    // afterwards. Removal with a new delegate works because delegates with the
                    // same target and method compare equal. The form stays disabled in between, so
                    // the list cannot change while zipping.
                    LogsToZip.SaveToZipProgress += new EventHandler(SaveToZipProgress);
                    if (LogsToZip.SaveToZip(m_ContentsList.CheckedItems, summary, sumfn, dialog.FileName))
                    {
                        // The count adds one for the summary entry written alongside the checked
                        // files.
                        m_Instructions.Text = (m_ContentsList.CheckedItems.Count + 1).ToString() + " items have been saved to file\r\n" + dialog.FileName;
                        if (m_Definition.EmailAddress.Length > 0)
                        {
                            m_Instructions.Text += "\r\n\r\nPlease email that file to " + m_Definition.EmailAddress;
                        }
                    }
                    else
                    {
                        m_Instructions.Text = "Failed to create file\r\n" + dialog.FileName;
                    }
                    LogsToZip.SaveToZipProgress -= new EventHandler(SaveToZipProgress);
                    RotateProgress(false);
                    this.Enabled = true;
                }
                dialog.Dispose();
            }
        }
        private void SaveToZipProgress(object sender, EventArgs e)
        {
            RotateProgress(true);
        }
        private void RotateProgress(bool show)
        {
            if (show)
            {
                // Post-increment with modulo: index 9 with eight images shows the image at index
                // 1, then the index moves to 10.
                m_Instructions.Image = m_ProgressIconArray[m_ProgressIndex++ % m_ProgressIconArray.Length];
            }
            else
            {
                m_Instructions.Image = null;
            }
            m_Instructions.Refresh();
        }
        private string GenerateSummary(System.Collections.IList items, System.Collections.IList checkeditems, LogDetails details)
        {
            // Builds the summary from a timestamp and the assembly name and version. Then come one
            // comma-separated line per search location, the checked-of-listed count, the full
            // paths of the checked files, and any extra text from the definition.
            string summary = "Generated at " + System.DateTime.Now;
            AssemblyName an = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            summary += "\r\n" + an.Name + " version " + an.Version;
            summary += "\r\n\r\nsearch...";
            List<LogLocation> lookat = m_Definition.GetLocations(details);
            foreach (LogLocation loc in lookat)
            {
                summary += "\r\n";
                // An empty section is written as [EMPTY] so each location line still starts with a
                // visible field.
                summary += loc.Section.Length > 0 ? loc.Section : "[EMPTY]";
                summary += ", ";
                summary += loc.Location;
                summary += ", ";
                summary += loc.ListCount.ToString();
                summary += ", ";
                summary += loc.CheckCount.ToString();
                summary += ", ";
                summary += loc.ListOrder.ToString();
            }
            summary += "\r\n\r\n" + checkeditems.Count + " of " + items.Count + " items checked";
            if( checkeditems.Count > 0 )
            {
                summary += "\r\n\r\noriginal paths...";
                foreach (object item in checkeditems)
                {
                    // Only FileItem entries contribute paths; anything else in the checked list is
                    // skipped.
                    if (item != null && item is FileItem)
                    {
                        summary += "\r\n" + ((FileItem)item).Filename;
                    }
                }
            }
            string additional = m_Definition.GetAdditionalSummary(details);
            if (additional != null && additional.Length > 0)
            {
                summary += "\r\n\r\n" + additional;
            }
            return summary;
        }
        private void EnableControls()
        {
            m_SaveToZip.Enabled = true;
            return;
        }

        private void m_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
