/*
 * Drives grabber chains end to end. Connect builds a GrabberConnection whose Input links run from
 * the head grabber down to the source, and each test then opens, reads, queries controls,
 * serializes or edits that chain. Expected pixel values follow the camera formula in the class
 * summary, traced through exposure, binning and the mirror's left-right flip. The dialog tests run
 * ConfigureGrabber on a thread of its own, where a timer scripts the visible GrabberDialog and
 * then closes it, so the chain can be checked after OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Altevan.ImageObjects;
using Xunit;
using Image = Altevan.ImageObjects.Image;

/// <summary>
/// The grabbers, with the camera and mirror stand-ins (stubs/Altevan.IOGrabberInterfaces) found beside
/// Altevan.ImageObjects.dll. Camera pixel (x, y) at 1x1 binning is ((x + y) % 256) * exposure (10 ms at first).
/// </summary>
public class GrabberTests
{
    /// <summary>
    /// Names as listed by GrabbersAvailable. The camera is a source, and the mirror is an improver
    /// that reads from a grabber below it.
    /// </summary>
    const string Camera = "StandIn.Camera", Mirror = "StandIn.Mirror";

    /// <summary>
    /// Each name becomes the Input of the one before it, so Connect(Mirror, Camera) gives
    /// connection → Mirror → Camera, and the camera's Input stays unset.
    /// </summary>
    static GrabberConnection Connect(params string[] chain)
    {
        GrabbersAvailable available = new GrabbersAvailable();
        GrabberConnection connection = new GrabberConnection();
        IGrabber last = connection;
        foreach (string name in chain)
        {
            IGrabber grabber = available.Create(name);
            last.Input = grabber;
            last = grabber;
        }
        return connection;
    }

    /// <summary>
    /// Reads the first z, t and band plane; grabbed images have one of each, as the size asserts
    /// show.
    /// </summary>
    static double Pixel(Image im, int x, int y)
    {
        return im.get_Pixel(x, y, 0, 0, 0);
    }

    [Fact]
    public void Available_ListsCameraAndCreatesItByName()
    {
        GrabbersAvailable available = new GrabbersAvailable();

        Assert.Contains(Camera, available.Names);
        Assert.Equal("Source", available.get_Category(Camera));
        Assert.Equal(GrabberType.Source, available.get_Type(Camera));
        Assert.Equal(GrabberType.Improver, available.get_Type(Mirror));
        Assert.Equal(new Size(24, 24), available[Camera].Size);
        using (IGrabber camera = available.Create(Camera))
        {
            // A created grabber comes back wrapped in GrabberCOM, so later tests reach the
            // camera's controls through FindType.
            Assert.IsType<GrabberCOM>(camera);
            Assert.Equal(Camera, camera.Info.Name);
            Assert.Equal(320, camera[Axes.X]);
        }
    }

    [Fact]
    public void Acquire_OpensReportsAndReadsWithProgress()
    {
        using (GrabberConnection connection = Connect(Camera))
        using (Image im = new Image())
        {
            List<float> progress = new List<float>();
            // The handler records each fraction. Read raises one event per image row, so the
            // 240-row frame gives 240 entries ending at 1.0.
            connection.GrabberProgress += (sender, args) => progress.Add(args.ProgressFraction);

            connection.Open();
            Assert.True(connection.IsOpen);
            Assert.Equal(new[] { 320, 240, 1, 1, 1 }, new[] { Axes.X, Axes.Y, Axes.Z, Axes.T, Axes.B }.Select(a => connection[a]));
            Assert.Equal(PixelTypes.Pixel2Byte, connection.PixelType);
            // The reported range 0..4095 is narrower than what Pixel2Byte can hold.
            Assert.Equal(0.0, connection.RangeMinimum);
            Assert.Equal(4095.0, connection.RangeMaximum);

            connection.Read(im);
            Assert.Equal(240, progress.Count);
            Assert.Equal(1.0f, progress.Last());
            Assert.Equal(320, im[Axes.X]);
            Assert.Equal(PixelTypes.Pixel2Byte, im.PixelType);
            // At 10 ms, (10 + 5) % 256 = 15 gives 150, and (200 + 55) % 256 = 255 gives 2550.
            Assert.Equal(150.0, Pixel(im, 10, 5));
            Assert.Equal(2550.0, Pixel(im, 200, 55));

            connection.Close();
            Assert.False(connection.IsOpen);
        }
    }

    [Fact]
    public void Acquire_ImproverReadsCameraThroughInputWrapper()
    {
        using (GrabberConnection connection = Connect(Mirror, Camera))
        using (Image im = new Image())
        {
            int events = 0;
            // Calling Abort on the second event stops the read after two rows, so only rows 0 and
            // 1 are filled.
            connection.GrabberProgress += (sender, args) => { ++events; if (events == 2) args.Abort(); };

            connection.Open();
            // Opening the head also opens the camera below it, and Close at the end closes it
            // again.
            Assert.True(connection.Input.Input.IsOpen);
            Assert.Equal(320, connection[Axes.X]);
            Assert.Equal(4095.0, connection.RangeMaximum);
            connection.Read(im);

            Assert.Equal(2, events);
            // The mirror flips x. Output x 0 takes camera x 319, and (319 + 1) % 256 = 64 gives
            // 640; output x 319 takes camera x 0, which gives 10. Row 2 was never read after the
            // abort and stays 0.
            Assert.Equal(10.0 * ((319 + 1) % 256), Pixel(im, 0, 1));
            Assert.Equal(10.0 * (0 + 1), Pixel(im, 319, 1));
            Assert.Equal(0.0, Pixel(im, 5, 2));
            connection.Close();
            Assert.False(connection.Input.Input.IsOpen);
        }
    }

    [Fact]
    public void Controls_FoundThroughTheChainAndChangeTheCamera()
    {
        using (GrabberConnection connection = Connect(Mirror, Camera))
        using (Image im = new Image())
        {
            // FindType searches the chain from the head down and returns the first grabber that
            // has the type. These controls therefore come from the camera even though the head is
            // the mirror.
            IGrabberExpose expose = (IGrabberExpose)connection.FindType(typeof(IGrabberExpose));
            IGrabberBinning binning = (IGrabberBinning)connection.FindType(typeof(IGrabberBinning));
            IGrabberID id = (IGrabberID)connection.FindType(typeof(IGrabberID));
            IGrabberSensorTemperature temperature = (IGrabberSensorTemperature)connection.FindType(typeof(IGrabberSensorTemperature));
            IGrabberShutterControl shutter = (IGrabberShutterControl)connection.FindType(typeof(IGrabberShutterControl));
            // Both grabbers are GrabberCOM wrappers and the head one is returned, which shows the
            // search order; a type no grabber has gives null.
            Assert.Same(connection.Input, connection.FindType(typeof(GrabberCOM)));
            Assert.Null(connection.FindType(typeof(IServiceProvider)));

            Assert.Equal("StandIn 320x240", id.ID);

            Assert.Equal(new[] { 1.0, 1000.0 }, new[] { expose.ExposureTimeMinimum, expose.ExposureTimeMaximum });
            expose.ExposureTime = 20;
            // One step up and one step down bring the exposure back to 20.
            expose.IncreaseExposureTime();
            expose.DecreaseExposureTime();
            Assert.Equal(20.0, expose.ExposureTime);

            Assert.Equal(new ushort[] { 1, 2, 4 }, binning.BinningFactorsSupported);
            // Binning steps through the supported list and returns false at its end, which leaves
            // 4. One step down gives 2, which halves the reported width from 320 to 160.
            Assert.True(binning.IncreaseBinningFactor());
            Assert.True(binning.IncreaseBinningFactor());
            Assert.False(binning.IncreaseBinningFactor());
            Assert.Equal(4, binning.BinningFactor);
            Assert.True(binning.DecreaseBinningFactor());
            Assert.Equal(2, binning.BinningFactor);
            Assert.Equal(160, connection[Axes.X]);

            temperature.TargetTemperature = -20;
            // One increment raises the target by 1, from -20 to -19, within the reported limits of
            // -40..20.
            temperature.IncrementTargetTemperature();
            Assert.Equal(-19.0, temperature.TargetTemperature);
            Assert.Equal(new[] { -40.0, 20.0 }, new[] { temperature.MinimumTargetTemperature, temperature.MaximumTargetTemperature });

            connection.Open();
            connection.Read(im);
            // Binned 2x2 at 20 ms: sensor pixels (2..3, 2..3) sum to 20 counts per ms; mirrored.
            Assert.Equal(400.0, Pixel(im, 158, 1));
            Assert.Equal(15.0, temperature.CurrentTemperature);

            // With the shutter disabled, the next frame reads 0 at the same pixel that held 400.
            shutter.EnableShutter = false;
            Assert.False(shutter.EnableShutter);
            connection.Read(im);
            Assert.Equal(0.0, Pixel(im, 158, 1));
        }
    }

    [Fact]
    public void Settings_SavedAsXmlAndLoadedBack()
    {
        // The whole chain goes into one XML document: each grabber's settings are written with it
        // and restored on the grabber read back in its place.
        XmlSerializer serializer = new XmlSerializer(typeof(GrabberConnection));
        StringWriter xml = new StringWriter();
        using (GrabberConnection connection = Connect(Mirror, Camera))
        {
            ((IGrabberExpose)connection.FindType(typeof(IGrabberExpose))).ExposureTime = 25;
            ((IGrabberBinning)connection.FindType(typeof(IGrabberBinning))).BinningFactor = 2;
            ((IGrabberShutterControl)connection.FindType(typeof(IGrabberShutterControl))).EnableShutter = false;
            ((IGrabberSensorTemperature)connection.FindType(typeof(IGrabberSensorTemperature))).TargetTemperature = -30;
            // Settings are written while the grabbers are still open in the using block, which
            // then disposes them before the XML is read.
            serializer.Serialize(xml, connection);
        }

        using (GrabberConnection connection = (GrabberConnection)serializer.Deserialize(new StringReader(xml.ToString())))
        {
            Assert.Equal(Mirror, connection.Input.Info.Name);
            Assert.Equal(Camera, connection.Input.Input.Info.Name);
            // The camera's Input stays null after loading, so the chain ends where it did.
            Assert.Null(connection.Input.Input.Input);
            Assert.Equal(25.0, ((IGrabberExpose)connection.FindType(typeof(IGrabberExpose))).ExposureTime);
            Assert.Equal(2, ((IGrabberBinning)connection.FindType(typeof(IGrabberBinning))).BinningFactor);
            Assert.False(((IGrabberShutterControl)connection.FindType(typeof(IGrabberShutterControl))).EnableShutter);
            Assert.Equal(-30.0, ((IGrabberSensorTemperature)connection.FindType(typeof(IGrabberSensorTemperature))).TargetTemperature);
        }

        // a connection with no input is an empty element, alone or as a grabber of a chain
        StringWriter empty = new StringWriter();
        serializer.Serialize(empty, new GrabberConnection());
        Assert.Null(((GrabberConnection)serializer.Deserialize(new StringReader(empty.ToString()))).Input);
        GrabberConnection chain = new GrabberConnection();
        // Fragment conformance lets the reader start at a bare element. A nested empty
        // GrabberConnection element is read as a grabber of its own and becomes this connection's
        // Input.
        chain.ReadXmlContent(XmlReader.Create(new StringReader("<Altevan.ImageObjects.GrabberConnection />"), new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }));
        Assert.IsType<GrabberConnection>(chain.Input);
    }

    [Fact]
    public void Preview_DrawsThroughRangeAndColourMap()
    {
        using (GrabberConnection connection = Connect(Camera))
        using (Image im = new Image())
        using (Bitmap bitmap = new Bitmap(320, 240))
        {
            connection.Open();
            using (Graphics graphics = Graphics.FromImage(bitmap))
                connection.Preview(im, graphics, 0, 4095, new[] { Color.Blue, Color.Red, Color.White });

            // im holds the grabbed frame, where (1, 0) is 1 * 10 = 10 counts. Bitmap pixel (0, 0)
            // is 0 counts and takes the first colour, pure blue.
            Assert.Equal(10.0, Pixel(im, 1, 0));
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
            // 2040 counts: 0.996 of the way from blue to red; 2500: 0.221 from red to white.
            Assert.Equal(Color.FromArgb(254, 0, 1).ToArgb(), bitmap.GetPixel(100, 104).ToArgb());
            Assert.Equal(Color.FromArgb(255, 56, 56).ToArgb(), bitmap.GetPixel(200, 50).ToArgb());
        }
    }

    static T Get<T>(Form dialog, string name) where T : Control
    {
        // Searches the whole control tree by name and fails unless exactly one control matches.
        return (T)dialog.Controls.Find(name, true).Single();
    }

    static void Select(ListView list, int row)
    {
        // Clears the selection first so that only the wanted row ends up selected. The copy made
        // by ToArray keeps SelectedItems from changing while the loop walks it.
        foreach (ListViewItem item in list.SelectedItems.Cast<ListViewItem>().ToArray())
            item.Selected = false;
        list.Items[row].Selected = true;
    }

    static void Select(ListView list, string text)
    {
        // Fails unless exactly one row has this text, which is why the tests select by index once
        // the chain holds two mirrors.
        Select(list, list.Items.IndexOf(list.Items.Cast<ListViewItem>().Single(item => item.Text == text)));
    }

    static void Click(Form dialog, string button)
    {
        Button b = Get<Button>(dialog, button);
        // A disabled button fails the test, with the button's name as the message.
        Assert.True(b.Enabled, button);
        b.PerformClick();
    }

    static string[] Chain(GrabberConnection connection)
    {
        List<string> names = new List<string>();
        // Lists names from the head down to the source, the reverse of the order in the dialog's
        // chain list.
        for (IGrabber g = connection.Input; g != null; g = g.Input)
            names.Add(g.Info.Name);
        return names.ToArray();
    }

    /// <summary>
    /// ConfigureGrabber on a UI thread of its own; a timer runs the script on the dialog once it shows, then
    /// presses the button named.
    /// </summary>
    static void Configure(GrabberConnection connection, Action<GrabberDialog> script, string close)
    {
        // Written on the dialog thread and read here only after Join has returned.
        Exception error = null;
        Thread thread = new Thread(() =>
        {
            // A WinForms timer ticks on the message loop of the thread that created it, which runs
            // while the dialog is up, so the script runs on the dialog's own thread.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks that come before the dialog is visible return early. Once the dialog is
                // found, the timer is stopped so that the script runs only once.
                GrabberDialog dialog = Application.OpenForms.OfType<GrabberDialog>().SingleOrDefault(d => d.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                try
                {
                    script(dialog);
                }
                catch (Exception x)
                {
                    error = x;
                }
                // The close button is pressed even when the script has failed, so ConfigureGrabber
                // returns and the thread can end.
                Get<Button>(dialog, close).PerformClick();
            };
            timer.Start();
            try
            {
                connection.ConfigureGrabber();
            }
            catch (Exception x)
            {
                error = x;
            }
            timer.Dispose();
        });
        // WinForms dialogs need a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // A dialog that never closes fails the test after 60 seconds instead of blocking the run.
        Assert.True(thread.Join(60000), "the dialog hung");
        if (error != null)
            throw new Exception("dialog script failed", error);
    }

    [Fact]
    public void Dialog_EditsChainWithTabsOkKeepsCancelRestores()
    {
        GrabberConnection connection = Connect(Camera);
        IGrabber first = null, second = null, camera = connection.Input;

        Configure(connection, dialog =>
        {
            ListView chain = Get<ListView>(dialog, "m_listConfig"), available = Get<ListView>(dialog, "m_listAvailable");
            // The chain list shows the source first and ends with an "(End)" row. The available
            // list changes with the chosen row: it offers only the camera here and whenever the
            // camera row is selected.
            Assert.Equal(new[] { Camera, "(End)" }, chain.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { Camera }, available.Items.Cast<ListViewItem>().Select(i => i.Text));

            Select(chain, "(End)");
            Select(available, Mirror);
            // Adding with "(End)" selected puts the new mirror at the head. Adding with that
            // mirror selected puts the second mirror between it and the camera, as the Input
            // checks show.
            Click(dialog, "m_btnConfigAdd");
            first = connection.Input;
            Select(chain, Mirror);
            Select(available, Mirror);
            Click(dialog, "m_btnConfigAdd");
            second = connection.Input.Input;
            Assert.Equal(new[] { Mirror, Mirror, Camera }, Chain(connection));

            // Rows run from the source down to the head. Up moves the head toward the source, Down back.
            Select(chain, 2);
            // The rows are camera, second, first, (End), so row 2 is the head. Up puts second at
            // the head with first under it, and Down on row 1, which now holds first, puts it
            // back.
            Click(dialog, "m_btnConfigUp");
            Assert.Same(second, connection.Input);
            Assert.Same(first, connection.Input.Input);
            Select(chain, 1);
            Click(dialog, "m_btnConfigDown");
            Assert.Same(first, connection.Input);

            Select(chain, Camera);
            Assert.Equal(new[] { Camera }, available.Items.Cast<ListViewItem>().Select(i => i.Text));
            Select(available, Camera);
            // Replace puts a new camera instance in the same place, so the old one is no longer in
            // the chain.
            Click(dialog, "m_btnConfigReplace");
            Assert.NotSame(camera, connection.Input.Input.Input);
            Assert.Equal(Camera, connection.Input.Input.Input.Info.Name);

            Select(chain, 1);
            // Row 1 now holds the second mirror; removing it joins first directly to the camera.
            Click(dialog, "m_btnConfigRemove");
            Assert.Same(first, connection.Input);
            Assert.Equal(new[] { Mirror, Camera }, Chain(connection));

            TabControl tabs = Get<TabControl>(dialog, "m_grabberTabControl");
            // After Configuration there is one tab per grabber, head first, so tab 2 belongs to
            // the camera.
            Assert.Equal(new[] { "Configuration", Mirror, Camera }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            tabs.SelectedIndex = 2;
            // Processes the messages from the tab switch before the page's controls are looked up.
            Application.DoEvents();
            PropertyGrid grid = tabs.TabPages[2].Controls.OfType<PropertyGrid>().Single();
            Assert.Equal("StandInCamera", grid.SelectedObject.GetType().Name);
        }, "m_btnOK");
        // OK keeps the edits made in the dialog.
        Assert.Same(first, connection.Input);
        Assert.Equal(new[] { Mirror, Camera }, Chain(connection));

        Configure(connection, dialog =>
        {
            // a tab built before the dialog showed lies within it
            TabControl tabs = Get<TabControl>(dialog, "m_grabberTabControl");
            tabs.SelectedIndex = 2;
            Application.DoEvents();
            // The top-left corner of the page must fall inside the dialog's client area on screen.
            Assert.True(dialog.RectangleToScreen(dialog.ClientRectangle).Contains(tabs.TabPages[2].PointToScreen(System.Drawing.Point.Empty)));
            tabs.SelectedIndex = 0;
            Select(Get<ListView>(dialog, "m_listConfig"), Camera);
            // The remove button is disabled while the camera row is selected.
            Assert.False(Get<Button>(dialog, "m_btnConfigRemove").Enabled);
            Select(Get<ListView>(dialog, "m_listConfig"), Mirror);
            Click(dialog, "m_btnConfigRemove");
            Assert.Equal(new[] { Camera }, Chain(connection));
        }, "m_btnCancel");
        // Cancel restores the chain as it was before the dialog opened, undoing the removal the
        // script saw take effect.
        Assert.Equal(new[] { Mirror, Camera }, Chain(connection));
        // Disposed here, once both dialogs are done with the connection.
        connection.Dispose();
    }
}
