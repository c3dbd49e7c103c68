/*
 * Checks Image, a pixel buffer sized on five axes (x, y, z, t, b) with a chosen pixel type. The
 * tests cover creation and sizes, conversion between pixel types, region and single-pixel access
 * with the change events they raise, the size it records for its unmanaged buffer, disposal and
 * finalization logging, and binary serialization. Each test builds its own images. Only the
 * finalization test touches shared state: the static FinalizationLogger, which a finally block
 * resets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Altevan.ImageObjects;
using Xunit;

public class ImageTests
{
    [Fact]
    public void CreateReadSizesAndCopy()
    {
        var image = new Image(6, 5, 4, 3, 2, PixelTypes.Pixel2Byte);
        Assert.True(image.IsCreated);
        Assert.Equal(PixelTypes.Pixel2Byte, image.PixelType);
        // Indexing by axis and the Size properties give the same counts.
        Assert.Equal(new[] { 6, 5, 4, 3, 2 }, new[] { image[Axes.X], image[Axes.Y], image[Axes.Z], image[Axes.T], image[Axes.B] });
        Assert.Equal(new[] { 6, 5, 4, 3, 2 }, new[] { image.SizeX, image.SizeY, image.SizeZ, image.SizeT, image.SizeB });

        // A single size builds a line: the other axes default to 1 and the pixel type to
        // Pixel1Byte.
        var line = new Image(7);
        Assert.Equal(new[] { 7, 1, 1, 1, 1 }, new[] { line.SizeX, line.SizeY, line.SizeZ, line.SizeT, line.SizeB });
        Assert.Equal(PixelTypes.Pixel1Byte, line.PixelType);
        Assert.False(new Image().IsCreated);

        var like = new Image();
        // CreateLike copies all five sizes but takes the given pixel type; PixelFloat's enum value
        // is 8.
        like.CreateLike(image, PixelTypes.PixelFloat);
        Assert.Equal(new[] { 6, 5, 4, 3, 2, 8 }, new[] { like.SizeX, like.SizeY, like.SizeZ, like.SizeT, like.SizeB, (int)like.PixelType });

        image.set_Pixel(5, 4, 3, 2, 1, 300);
        var same = new Image(image);
        Assert.Equal(PixelTypes.Pixel2Byte, same.PixelType);
        Assert.Equal(300, same.get_Pixel(5, 4, 3, 2, 1));
        // A converting copy clamps: 300 does not fit Pixel1ByteSigned and becomes its maximum,
        // 127, while unset pixels stay 0.
        var narrow = new Image(image, PixelTypes.Pixel1ByteSigned);
        Assert.Equal(PixelTypes.Pixel1ByteSigned, narrow.PixelType);
        Assert.Equal(127, narrow.get_Pixel(5, 4, 3, 2, 1));
        Assert.Equal(0, narrow.get_Pixel(0, 0));
    }

    [Fact]
    public void EveryPixelTypeStoresValuesRoundedAndClamped()
    {
        // Each row lists what -1.5, 0.5 and 70000.5 read back as. Integer types round halves away
        // from zero (-1.5 to -2, 0.5 to 1, 70000.5 to 70001) and clamp to their range, so unsigned
        // types read -1.5 as 0. Floating types keep all three values.
        var expected = new Dictionary<PixelTypes, double[]>
        {
            { PixelTypes.PixelBoolean, new[] { 1, 1, 1.0 } },      // nonzero is true
            { PixelTypes.Pixel1Byte, new[] { 0, 1, 255.0 } },
            { PixelTypes.Pixel1ByteSigned, new[] { -2, 1, 127.0 } },
            { PixelTypes.Pixel2Byte, new[] { 0, 1, 65535.0 } },
            { PixelTypes.Pixel2ByteSigned, new[] { -2, 1, 32767.0 } },
            { PixelTypes.Pixel4Byte, new[] { 0, 1, 70001.0 } },
            { PixelTypes.Pixel4ByteSigned, new[] { -2, 1, 70001.0 } },
            { PixelTypes.PixelFloat, new[] { -1.5, 0.5, 70000.5 } },
            { PixelTypes.PixelDouble, new[] { -1.5, 0.5, 70000.5 } },
            { PixelTypes.PixelComplexFloat, new[] { -1.5, 0.5, 70000.5 } },
            { PixelTypes.PixelComplexDouble, new[] { -1.5, 0.5, 70000.5 } },
        };
        foreach (var pair in expected)
        {
            var image = new Image(3, 1, 1, 1, 1, pair.Key);
            Assert.Equal(pair.Key, image.PixelType);
            image.SetPixels(new[] { -1.5, 0.5, 70000.5 });
            var read = new double[3];
            image.GetPixels(read);
            Assert.Equal(pair.Value, read);
        }
    }

    [Fact]
    public void RegionsAndSinglePixelsWithEvents()
    {
        var image = new Image(4, 3, 1, 1, 1, PixelTypes.Pixel2ByteSigned);
        var events = new List<ImageChangeEvents>();
        image.OnImageChange += (sender, e) => events.Add(e);

        // Writes the 2 by 2 block at x 1, y 1. The trailing counts give the block's size on each
        // axis, and the array is indexed [y, x].
        image.SetPixels(1, 1, 0, 0, 0, new short[,] { { 1, 2 }, { 3, 4 } }, 2, 2, 1, 1, 1);
        Assert.Equal(new[] { ImageChangeEvents.ContentsChanged }, events.ToArray());
        var all = new int[3, 4];
        image.GetPixels(all);
        Assert.Equal(new int[,] { { 0, 0, 0, 0 }, { 0, 1, 2, 0 }, { 0, 3, 4, 0 } }, all);
        var rest = new float[3];
        // Starting at x 1, y 2, the read fills the rest of row 2: x 1..3 give 3, 4 and 0.
        image.GetPixels(1, 2, rest);                // counts 0: the rest of each axis
        Assert.Equal(new[] { 3f, 4f, 0f }, rest);

        image.set_Pixel(3, 0, -7.0);
        image.set_Item(new Point(2.9f, 0.2f), 5);   // positions truncate
        Assert.Equal(-7, image.get_Item(new Point(3, 0)));
        Assert.Equal(5, image.get_Pixel(2, 0));
        Assert.Single(events);                      // set_Pixel raises nothing

        // Starting at x 3, a count of 2 runs past the width of 4.
        Assert.Throws<ArgumentOutOfRangeException>(() => image.GetPixels(3, 0, 0, 0, 0, new int[2], 2, 1, 1, 1, 1));
        Assert.Throws<ArgumentOutOfRangeException>(() => image.get_Pixel(4, 0));
        // The array must hold exactly 4 * 3 = 12 pixels, and decimal is not a supported element
        // type.
        Assert.Throws<ArgumentException>(() => image.GetPixels(new int[11]));
        Assert.Throws<ArgumentException>(() => image.GetPixels(new decimal[12]));
    }

    [Fact]
    public void NotifyImageChangeSetsMemoryPressureToImageSize()
    {
        var image = new Image(640, 480, 1, 1, 3, PixelTypes.Pixel1Byte);
        var size = typeof(Image).GetField("m_unmanagedSize", BindingFlags.NonPublic | BindingFlags.Instance);
        // 640 * 480 * 3 bands * 1 byte = 921600 bytes. After Create, 10 * 10 * 8 bytes per double
        // = 800.
        Assert.Equal(921600u, size.GetValue(image));
        var events = new List<ImageChangeEvents>();
        image.OnImageChange += (sender, e) => events.Add(e);
        image.Create(10, 10, 1, 1, 1, PixelTypes.PixelDouble);
        Assert.Equal(800u, size.GetValue(image));
        // Raises SizeChanged, as the event list shows; the recorded size stays 800 because the
        // image is unchanged.
        image.NotifyImageChange(0);
        Assert.Equal(800u, size.GetValue(image));
        Assert.Equal(new[] { ImageChangeEvents.SizeChanged, ImageChangeEvents.SizeChanged }, events.ToArray());
        image.Dispose();
    }

    [Fact]
    public void DisposeAndFinalizationFreeOnce()
    {
        var log = new StringWriter();
        // The logger is static, so it collects reports from any image finalized during the test
        // until the finally block clears it.
        Image.FinalizationLogger = log;
        try
        {
            // A thread of its own, so that no stack slot keeps the images alive.
            var thread = new Thread(() =>
            {
                new Image(8, 8);
                var disposed = new Image(8, 8);
                disposed.Dispose();
                // A second Dispose is allowed. After it the image reports not created, and reading
                // its sizes throws.
                disposed.Dispose();
                Assert.False(disposed.IsCreated);
                Assert.Throws<ObjectDisposedException>(() => disposed.SizeX);
            });
            thread.Start();
            thread.Join();
            // Collecting and then waiting lets the undisposed image's finalizer write its report
            // before the log is read.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        finally
        {
            Image.FinalizationLogger = null;
        }
        // One report, for the image that was not disposed (others' images may be reported too).
        Assert.Single(log.ToString().Split(new[] { "Image not disposed" }, StringSplitOptions.None), s => s.Contains("DisposeAndFinalizationFreeOnce"));
    }

    [Fact]
    public void SerializesSizesTypeAndPixels()
    {
        var image = new Image(3, 2, 1, 1, 2, PixelTypes.PixelFloat);
        image.SetPixels(new float[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12.5f });
        var formatter = new BinaryFormatter();
        var stream = new MemoryStream();
        formatter.Serialize(stream, image);
        // Two images go into one stream and come back in order; the empty one stays not created.
        formatter.Serialize(stream, new Image());
        stream.Position = 0;
        var copy = (Image)formatter.Deserialize(stream);
        Assert.Equal(new[] { 3, 2, 1, 1, 2 }, new[] { copy.SizeX, copy.SizeY, copy.SizeZ, copy.SizeT, copy.SizeB });
        Assert.Equal(PixelTypes.PixelFloat, copy.PixelType);
        var pixels = new float[12];
        copy.GetPixels(pixels);
        Assert.Equal(new float[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12.5f }, pixels);
        Assert.False(((Image)formatter.Deserialize(stream)).IsCreated);
    }

    [Fact]
    public void CheckedMistakesThrow()
    {
        var image = new Image(2, 2);
        // Null file paths are rejected, and so are axis values outside the five axes.
        Assert.ThrowsAny<ArgumentException>(() => image.ReadFromFile((string)null));
        Assert.Throws<ArgumentNullException>(() => image.SaveToFile((string)null));
        Assert.Throws<ArgumentOutOfRangeException>(() => image[(Axes)5]);
        Assert.Throws<ArgumentOutOfRangeException>(() => image[(Axes)(-1)]);
    }
}
