/*
 * Drives the log collection dialog end to end. Each test lays out files of chosen ages under the
 * shared data folder. Run then shows the dialog on its own thread, runs a script against its
 * controls and answers each modal form from a queue. Tests then check list rows, the instructions
 * label, message texts or the saved zip. The constructor and Dispose clear the folders, so every
 * test starts empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LogShifter;
using Xunit;

/// <summary>
/// The ProRevealLogZip program (LogShifterDialog with ProRevealLogDefinition), driven through its controls.
/// Mono maps CommonApplicationData to /usr/share, so each test fills /usr/share/Altevan/ProReveal with its own
/// files and removes the folder afterwards; all tests touching it are in this class, so they run one at a time.
/// Message boxes and the save dialog are modal forms owned by the dialog: a timer answers them in turn.
/// </summary>
public class LogShifterDialogTests : IDisposable
{
    const string Altevan = "/usr/share/Altevan";
    const string Data = Altevan + "/ProReveal";
    /// <summary>
    /// A new GUID per instance keeps each test's saved zips apart.
    /// </summary>
    readonly string m_Temp = Path.Combine(Path.GetTempPath(), "logshifter-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Message box texts in order of appearance, filled on the dialog thread and read after it
    /// ends.
    /// </summary>
    readonly List<string> m_Messages = new List<string>();
    /// <summary>
    /// The dialog gets this same definition, so expected instructions, locations and summary text
    /// come from it rather than being written out.
    /// </summary>
    readonly ProRevealLogZip.ProRevealLogDefinition m_Definition = new ProRevealLogZip.ProRevealLogDefinition();

    public LogShifterDialogTests()
    {
        // Clears anything an earlier run left behind before this test starts.
        Dispose();
        Directory.CreateDirectory(m_Temp);
    }

    public void Dispose()
    {
        if (Directory.Exists(Data)) Directory.Delete(Data, true);
        // The parent goes only when empty, so other contents stay.
        if (Directory.Exists(Altevan) && !Directory.EnumerateFileSystemEntries(Altevan).Any()) Directory.Delete(Altevan);
        if (Directory.Exists(m_Temp)) Directory.Delete(m_Temp, true);
    }

    static void Put(string name, int minutesOld)
    {
        string path = Path.Combine(Data, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // The content is the file's relative name, which lets zip entries be matched to files. The
        // write time n minutes back fixes the order by age.
        File.WriteAllText(path, name);
        File.SetLastWriteTime(path, DateTime.Now.AddMinutes(-minutesOld));
    }

    // Seven logs (ProReveal.1.log newest), two machine settings, two field calibrations, a stray file, two data
    // files; no UserSettings folder.
    static void Files()
    {
        for (int n = 1; n <= 7; ++n) Put("Logs/ProReveal." + n + ".log", n);
        // The newest file in Logs, yet neither expected listing shows it.
        Put("Logs/Other.log", 0);
        Put("MachineSettings/b.ssis", 1);
        Put("MachineSettings/a.ssis", 2);
        Put("MachineSettings/CalibrationUVField-1.tif", 2);
        // Newer than field 1, so the compact listing keeps only this calibration.
        Put("MachineSettings/CalibrationUVField-2.tif", 1);
        Put("MachineSettings/notes.txt", 1);
        Put("Data/old.ssii", 5);
        Put("Data/new.ssii", 1);
    }

    static T Get<T>(Form dialog, string name) where T : Control
    {
        // Searches nested controls. Single fails when the name is missing or repeated.
        return (T)dialog.Controls.Find(name, true).Single();
    }

    static string[] Listed(Form dialog)
    {
        CheckedListBox list = Get<CheckedListBox>(dialog, "m_ContentsList");
        // Each row is "x " if ticked or "- " if not, then the item text.
        return list.Items.Cast<object>().Select((item, n) => (list.GetItemChecked(n) ? "x " : "- ") + item).ToArray();
    }

    /// <summary>
    /// Shows the dialog on a UI thread of its own, runs the script there and closes the dialog. Each modal form the
    /// dialog opens takes the next answer: a DialogResult clicks that message box button (its text is kept in
    /// m_Messages), a string is typed as the save dialog's file name and saved. Without an answer left, the form is
    /// closed (Cancel, or the message box's last button) and the test fails.
    /// </summary>
    void Run(Action<LogShifterDialog> script, params object[] answers)
    {
        Queue<object> queue = new Queue<object>(answers);
        Exception error = null;
        bool unexpected = false;
        Thread thread = new Thread(() =>
        {
            LogShifterDialog dialog = null;
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            // The timer ticks on the dialog thread. A modal form opened by a click in the script
            // runs its own message loop, which keeps delivering ticks while PerformClick blocks,
            // and that is how answers reach it.
            timer.Tick += (s, e) =>
            {
                // answered.Add is false for a form already handled, so each modal form takes one
                // answer even while it stays open across ticks.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Owner == dialog && f.Modal && f.Visible && answered.Add(f)).ToArray())
                {
                    Button[] buttons = form.Controls.OfType<Button>().Where(b => b.Visible).ToArray();
                    object answer = queue.Count > 0 ? queue.Dequeue() : null;
                    // A form with no answer left is still closed so the thread can finish, and the
                    // flag fails the test afterwards.
                    unexpected |= answer == null;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        // The text is kept first. Then the button captioned with the answer's
                        // name, such as OK, Yes or No, is pressed, or the last button when none
                        // matches.
                        m_Messages.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
                        (buttons.FirstOrDefault(b => answer != null && b.Text == answer.ToString()) ?? buttons.Last()).PerformClick();
                    }
                    else if (answer is string)
                    {
                        // The file name box starts with the program's default name.
                        form.Controls.OfType<ComboBox>().Single(c => c.Text == "LogShifter").Text = (string)answer;
                        // Save then writes to the path typed from the answer.
                        buttons.Single(b => b.Text == "Save").PerformClick();
                    }
                    else
                    {
                        // Any other answer, or none, cancels the form.
                        buttons.Single(b => b.Text == "Cancel").PerformClick();
                    }
                }
            };
            try
            {
                dialog = new LogShifterDialog(m_Definition);
                // Starting only once dialog is assigned keeps Owner == dialog from comparing with
                // null and catching unowned forms.
                timer.Start();
                dialog.Show();
                // Runs synchronously right after Show, on this same thread.
                script(dialog);
            }
            catch (Exception e)
            {
                // Kept and rethrown on the test thread at the end, so xunit reports it as this
                // test's failure.
                error = e;
            }
            timer.Dispose();
            // Skipped when the script already closed and disposed the dialog, as the Close test
            // does.
            if (dialog != null && !dialog.IsDisposed) dialog.Close();
        });
        // WinForms controls and the common dialogs need a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // The one-minute limit turns a dialog left waiting into a failure.
        Assert.True(thread.Join(60000), "the dialog hung");
        if (error != null) throw new Exception("script failed", error);
        Assert.False(unexpected, "unexpected dialog: " + string.Join(" | ", m_Messages));
        // Every answer must be used, so answers meant for forms that never appeared also fail.
        Assert.Empty(queue);
    }

    static Dictionary<string, string> ReadZip(string path)
    {
        using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(path))
        {
            // ToDictionary runs inside the using, so each entry is read while the zip is open.
            // Directories are skipped.
            return zip.Entries.Where(e => !e.IsDirectory).ToDictionary(e => e.FileName, e =>
            {
                using (StreamReader reader = new StreamReader(e.OpenReader())) return reader.ReadToEnd();
            });
        }
    }

    [Fact]
    public void Starts_TitledAndShowsInstructionsOnceShown()
    {
        Put("Logs/ProReveal.log", 1);
        Run(dialog =>
        {
            Assert.Equal("Collect Log Files", dialog.Text);
            // Expected to match the definition's compact instructions.
            Assert.Equal(m_Definition.GetInstructions(LogDetails.Compact), Get<Label>(dialog, "m_Instructions").Text);
            Assert.Equal(new[] { "x Logs: ProReveal.log" }, Listed(dialog));
            // a listed file that goes away still shows its row
            File.Delete(Path.Combine(Data, "Logs/ProReveal.log"));
            Assert.Equal(new[] { "x Logs: ProReveal.log" }, Listed(dialog));
        });
    }

    [Fact]
    public void FileComparer_SortsBySizePastTwoGigabytes()
    {
        string large = Path.Combine(m_Temp, "large.log"), small = Path.Combine(m_Temp, "small.log");
        // 3L << 30 is 3 GiB, above int.MaxValue, so the order holds only if sizes compare as
        // 64-bit values.
        using (FileStream stream = File.Create(large)) stream.SetLength(3L << 30);
        File.WriteAllText(small, "small");
        string[] files = { large, small };
        Array.Sort(files, new FileComparer(LogLocation.Order.FileSizeAscending));
        Assert.Equal(new[] { small, large }, files);
    }

    [Fact]
    public void Compact_ListsAndTicksEachLocationInTurn()
    {
        Files();
        // Compact: the five newest numbered logs, both .ssis files, only the newer calibration and
        // only the newer data file. notes.txt is left out.
        Run(dialog => Assert.Equal(new[] {
            "x Logs: ProReveal.1.log", "x Logs: ProReveal.2.log", "x Logs: ProReveal.3.log", "x Logs: ProReveal.4.log", "x Logs: ProReveal.5.log",
            "x MachineSettings: a.ssis", "x MachineSettings: b.ssis", "x MachineSettings: CalibrationUVField-2.tif",
            "x Data: new.ssii" }, Listed(dialog)));
    }

    [Fact]
    public void MoreFiles_RelistsFullLocationsResettingTicks()
    {
        Files();
        Run(dialog =>
        {
            // Unticked before the switch, this row comes back ticked in the full list.
            Get<CheckedListBox>(dialog, "m_ContentsList").SetItemChecked(0, false);
            // The full list adds the .6 and .7 logs and old.ssii unticked. The added
            // MachineSettings files come ticked.
            Get<CheckBox>(dialog, "m_ShowFull").Checked = true;
            Assert.Equal(new[] {
                "x Logs: ProReveal.1.log", "x Logs: ProReveal.2.log", "x Logs: ProReveal.3.log", "x Logs: ProReveal.4.log", "x Logs: ProReveal.5.log",
                "- Logs: ProReveal.6.log", "- Logs: ProReveal.7.log",
                "x MachineSettings: a.ssis", "x MachineSettings: b.ssis", "x MachineSettings: CalibrationUVField-1.tif",
                "x MachineSettings: CalibrationUVField-2.tif", "x MachineSettings: notes.txt",
                "x Data: new.ssii", "- Data: old.ssii" }, Listed(dialog));
        });
    }

    [Fact]
    public void SaveToZip_StoresTickedFilesBySectionWithSummary()
    {
        Files();
        string zip = Path.Combine(m_Temp, "logs.zip");
        Run(dialog =>
        {
            // Row 1 is the .2 log, which must then be missing from the zip.
            Get<CheckedListBox>(dialog, "m_ContentsList").SetItemChecked(1, false);
            Get<Button>(dialog, "m_SaveToZip").PerformClick();
            // The 9 items are the eight ticked files plus the summary.
            Assert.Equal("9 items have been saved to file\r\n" + zip + "\r\n\r\nPlease email that file to support@logcollector.example",
                Get<Label>(dialog, "m_Instructions").Text);
        }, zip);
        Dictionary<string, string> entries = ReadZip(zip);
        // Ordinal order sorts capitals before lower case, so CalibrationUVField-2.tif precedes
        // a.ssis.
        Assert.Equal(new[] { "Data/new.ssii", "LogShifter-summary.txt", "Logs/ProReveal.1.log", "Logs/ProReveal.3.log", "Logs/ProReveal.4.log",
            "Logs/ProReveal.5.log", "MachineSettings/CalibrationUVField-2.tif", "MachineSettings/a.ssis", "MachineSettings/b.ssis" },
            entries.Keys.OrderBy(k => k, StringComparer.Ordinal));
        // Content equals the name Put wrote, which shows the right file went into this entry.
        Assert.Equal("Logs/ProReveal.3.log", entries["Logs/ProReveal.3.log"]);
        string summary = entries["LogShifter-summary.txt"];
        // Expects one summary line per location, built from the definition. The first compact
        // location is checked.
        Assert.Contains("\r\nLogs, " + m_Definition.GetLocations(LogDetails.Compact)[0].Location + ", 5, 5, LastWriteTimeDescending\r\n", summary);
        // The original paths of ticked files follow the counts, with the .2 log missing between .1
        // and .3.
        Assert.Contains("\r\n\r\n8 of 9 items checked\r\n\r\noriginal paths...\r\n" + Data + "/Logs/ProReveal.1.log\r\n" + Data + "/Logs/ProReveal.3.log\r\n", summary);
        Assert.EndsWith("\r\n\r\n" + m_Definition.GetAdditionalSummary(LogDetails.Compact), summary);
    }

    [Fact]
    public void NoFilesFound_ToldAndAskedBeforeSaving()
    {
        Run(dialog =>
        {
            Assert.Empty(Listed(dialog));
            // Two boxes are expected: OK answers the notice and No declines the summary. With no
            // answer left, any save dialog would fail the test.
            Get<Button>(dialog, "m_SaveToZip").PerformClick();
        }, DialogResult.OK, DialogResult.No);
        Assert.Equal(new[] { "No matching files were found on your system.",
            "No matching files were found on your system.\r\nDo you want to send a summary?\r\n\r\nClick Yes to create a zip file containing only summary information." }, m_Messages);
    }

    [Fact]
    public void NothingTicked_AskedAndOnYesSavesSummaryOnly()
    {
        Files();
        string zip = Path.Combine(m_Temp, "summary.zip");
        Run(dialog =>
        {
            CheckedListBox list = Get<CheckedListBox>(dialog, "m_ContentsList");
            for (int n = 0; n < list.Items.Count; ++n) list.SetItemChecked(n, false);
            // Yes accepts a summary-only zip, then the save dialog takes the path.
            Get<Button>(dialog, "m_SaveToZip").PerformClick();
            // "1 items" counts the summary file alone.
            Assert.StartsWith("1 items have been saved to file\r\n" + zip, Get<Label>(dialog, "m_Instructions").Text);
        }, DialogResult.Yes, zip);
        Assert.StartsWith("No files were selected from the list.\r\nDo you want to send a summary?", Assert.Single(m_Messages));
        Dictionary<string, string> entries = ReadZip(zip);
        Assert.Equal(new[] { "LogShifter-summary.txt" }, entries.Keys);
        // With nothing ticked, the summary goes from the counts to "system...", with no path list.
        Assert.Contains("\r\n\r\n0 of 9 items checked\r\n\r\nsystem...", entries["LogShifter-summary.txt"]);
    }

    [Fact]
    public void Close_ClosesTheWindow()
    {
        Put("Logs/ProReveal.log", 1);
        Run(dialog =>
        {
            Get<Button>(dialog, "m_Close").PerformClick();
            // Clicking Close should dispose the dialog at once, so Run's final Close is skipped.
            Assert.True(dialog.IsDisposed);
            Assert.DoesNotContain(dialog, Application.OpenForms.Cast<Form>());
        });
    }
}
