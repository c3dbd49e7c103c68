/*
 * Round-trips images through TIFF files and checks what File and FileTypes report for good,
 * missing and wrong files. Each test gets its own temporary folder, deleted with everything in it
 * by Dispose. Ramp builds images from counted values through SetPixels. Counting and Bytes go
 * through serialization, so images are compared byte for byte, including both parts of complex
 * pixels.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using Altevan.ImageObjects;
using Xunit;
using File = Altevan.ImageObjects.File;

public class FileTests : IDisposable
{
    /// <summary>
    /// A new GUID per test instance keeps each test's files apart.
    /// </summary>
    private readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FileTests" + Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose()
    {
        Directory.Delete(m_dir, true);
    }

    private string Name(string name)
    {
        return Path.Combine(m_dir, name);
    }

    /// <summary>
    /// Values are i·scale in SetPixels order. For example, scale -0.25 gives 0, -0.25, -0.5 and so
    /// on.
    /// </summary>
    private static Image Ramp(int x, int y, int z, int t, int b, PixelTypes type, double scale)
    {
        var image = new Image(x, y, z, t, b, type);
        var values = new double[x * y * z * t * b];
        for (int i = 0; i < values.Length; i++)
            values[i] = i * scale;
        image.SetPixels(values);
        return image;
    }

    // A 3 x 2 image whose pixel bytes count 0, 1, 2 ... (complex pixels get imaginary parts),
    // built through the deserialization constructor
    private static Image Counting(PixelTypes type)
    {
        // A blank image of the type yields a "Pixels" array of the right length. The bytes are
        // overwritten, then passed to the non-public serialization constructor found by
        // reflection.
        var info = new SerializationInfo(typeof(Image), new FormatterConverter());
        new Image(3, 2, 1, 1, 1, type).GetObjectData(info, new StreamingContext());
        var pixels = (byte[])info.GetValue("Pixels", typeof(byte[]));
        for (int i = 0; i < pixels.Length; i++)
            pixels[i] = (byte)i;
        return (Image)Activator.CreateInstance(typeof(Image), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { info, new StreamingContext() }, null);
    }

    // The image's pixel bytes, both parts of complex pixels, as it serializes them
    private static byte[] Bytes(Image image)
    {
        var info = new SerializationInfo(typeof(Image), new FormatterConverter());
        image.GetObjectData(info, new StreamingContext());
        return (byte[])info.GetValue("Pixels", typeof(byte[]));
    }

    [Fact]
    public void SavedImageReadsBackTheSame()
    {
        foreach (Image image in new[] { Ramp(5, 4, 1, 1, 1, PixelTypes.Pixel1Byte, 3), Ramp(5, 4, 1, 1, 1, PixelTypes.Pixel2Byte, 1000),
            Ramp(3, 2, 2, 3, 1, PixelTypes.PixelFloat, -0.25), Ramp(5, 4, 1, 1, 3, PixelTypes.Pixel1Byte, 1),
            Counting(PixelTypes.PixelComplexFloat), Counting(PixelTypes.PixelComplexDouble) })
        {
            // Pixel type and band count give each image in the list its own file name; the two
            // Pixel1Byte images differ in bands, 1 and 3.
            string name = Name(image.PixelType + "_" + image.SizeB + ".tif");
            Assert.True(image.SaveToFile(name));
            var read = new Image();
            Assert.True(read.ReadFromFile(name));
            Assert.Equal(image.PixelType, read.PixelType);
            Assert.Equal(new[] { image.SizeX, image.SizeY, image.SizeZ, image.SizeT, image.SizeB }, new[] { read.SizeX, read.SizeY, read.SizeZ, read.SizeT, read.SizeB });
            // The comparison uses serialized bytes rather than pixel values, so imaginary parts
            // and every band are checked too.
            Assert.Equal(Bytes(image), Bytes(read));
        }
    }

    [Fact]
    public void FileReportsTypeAndSizesFromTheHeader()
    {
        string name = Name("stack.tiff");
        Assert.True(Ramp(6, 5, 3, 1, 2, PixelTypes.Pixel2ByteSigned, -1).SaveToFile(name));
        var file = new File(name);
        Assert.Equal(PixelTypes.Pixel2ByteSigned, file.PixelType);
        // Sizes come back in X, Y, Z, T, B order as saved; axis 5 is outside the five axes and
        // throws.
        Assert.Equal(new[] { 6, 5, 3, 1, 2 }, new[] { file[Axes.X], file[Axes.Y], file[Axes.Z], file[Axes.T], file[Axes.B] });
        Assert.Throws<ArgumentOutOfRangeException>(() => file[(Axes)5]);

        // Index names the page the object starts at.
        file.Index = 2;
        Assert.Equal(2, file[Axes.Z]);
        var second = new Image();
        Assert.True(second.ReadFromFile(file));
        // -30 is the ramp value one 6x5 plane, 30 values, past the first.
        Assert.Equal(-30, second.get_Pixel(0, 0, 0, 0, 0));
        file.Index = 4;
        // At Index 4 the header yields no image, so the type is PixelNone.
        Assert.Equal(PixelTypes.PixelNone, file.PixelType);

        System.IO.File.WriteAllText(Name("text.tif"), "not a TIFF file");
        // A missing file, a .tif holding text and a .png name each report PixelNone and zero sizes
        // rather than throwing.
        foreach (var bad in new[] { new File(Name("missing.tif")), new File(Name("text.tif")), new File(Name("stack.png")) })
        {
            Assert.Equal(PixelTypes.PixelNone, bad.PixelType);
            Assert.Equal(0, bad[Axes.X]);
            Assert.Equal(0, bad[Axes.B]);
        }
    }

    [Fact]
    public void FileTypesFindFilterAndBuildTheDialogFilter()
    {
        // The type is found from the last extension, in either case; .png and no extension give
        // none.
        FileType tiff = new File("scan.tar.TIF").FileType;
        Assert.NotNull(tiff);
        Assert.IsType(tiff.GetType(), new File("scan.tiff").FileTypeForSave(new Image()));
        Assert.Null(new File("scan.png").FileType);
        Assert.Null(new File("scan").FileType);
        // FileTypeForRead of something that isn't an Image gives no type.
        Assert.Null(new File("scan.tif").FileTypeForRead("not an image"));

        var types = new FileTypes { tiff };
        Assert.Same(tiff, types["Tiff"]);
        Assert.Null(types["tif2"]);
        // A file dialog takes the list's filter, one description and pattern pair per entry.
        using (var dialog = new System.Windows.Forms.SaveFileDialog())
        {
            dialog.Filter = types.Filter;
            // The filter is one description and pattern pair, closed by a trailing separator.
            Assert.Equal("TIFF image (*.tif;*.tiff)|*.tif;*.tiff||", dialog.Filter);
        }
        // NeedToRead of an Image keeps the TIFF type, while NeedToWrite of a string drops it. The
        // empty list's filter is then just "|".
        types.NeedToRead(new Image());
        Assert.Single(types);
        types.NeedToWrite("not an image");
        Assert.Empty(types);
        Assert.Equal("|", types.Filter);
    }

    [Fact]
    public void ReadAndSaveRejectBadNames()
    {
        var image = Ramp(4, 3, 1, 1, 1, PixelTypes.Pixel1Byte, 1);
        // Saving under an unsupported extension fails without creating a file.
        Assert.False(image.SaveToFile(Name("image.png")));
        Assert.False(System.IO.File.Exists(Name("image.png")));
        Assert.False(image.ReadFromFile(Name("missing.tif")));
        // A failed read leaves the image as it was, still 4 wide.
        Assert.Equal(4, image.SizeX);
        // An image with no pixels can't be saved, and no file is left behind.
        Assert.False(new Image().SaveToFile(Name("empty.tif")));
        Assert.False(System.IO.File.Exists(Name("empty.tif")));
    }
}
