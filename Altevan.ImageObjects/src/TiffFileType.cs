using System;
using System.Linq;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// TIFF, through LibTiff.NET. An image is one object: its B axis is the samples per pixel and
    /// its Z and T planes are pages, Z first. The object at File.Index starts at that page (1 = the
    /// first) and runs over the pages after it of the same size and type; the description of its
    /// first page gives the number of T planes ("frames=").
    /// </summary>
    internal class TiffFileType : FileType
    {
        // Bits per sample and TIFF sample format of each PixelTypes value (Boolean pixels are bytes,
        // 0 or 1; a complex sample holds both parts, as a complex pixel does).
        private static readonly int[] s_bits = { 0, 1, 8, 8, 16, 16, 32, 32, 32, 64, 64, 128 };
        private static readonly SampleFormat[] s_formats = { 0, SampleFormat.UINT, SampleFormat.UINT, SampleFormat.INT, SampleFormat.UINT, SampleFormat.INT,
            SampleFormat.UINT, SampleFormat.INT, SampleFormat.IEEEFP, SampleFormat.IEEEFP, SampleFormat.COMPLEXIEEEFP, SampleFormat.COMPLEXIEEEFP };

        public TiffFileType() : base("TIFF image", "tif", "tiff")
        {
        }

        internal override bool CanRead(object ob)
        {
            return ob is Image;
        }

        internal override bool CanWrite(object ob)
        {
            return ob is Image;
        }

        internal override unsafe bool ReadValues(File file, CIOFileValues* pValues)
        {
            int[] size = new int[5];
            PixelTypes type;
            using (Tiff tif = Open(file, size, out type))
            {
                if (tif == null)
                    return false;
            }
            pValues->pixelType = (int) type;
            for (int i = 0; i < 5; i++)
                pValues->size[i] = size[i];
            return true;
        }

        internal override bool Read(Image image, File file)
        {
            int[] size = new int[5];
            PixelTypes type;
            using (Tiff tif = Open(file, size, out type))
            {
                if (tif == null)
                    return false;
                int sx = size[0], sy = size[1], sb = size[4], bits = s_bits[(int) type], es = Math.Max(bits / 8, 1);
                bool separate = tif.GetFieldDefaulted(TiffTag.PLANARCONFIG)[0].ToInt() == (int) PlanarConfig.SEPARATE;
                int planes = separate ? sb : 1, n = separate ? 1 : sb;
                byte[] line = new byte[tif.ScanlineSize()], samples = new byte[sx * n * es];
                byte[][] bands = new byte[sb][];
                for (int b = 0; b < sb; b++)
                    bands[b] = new byte[sx * sy * es];
                image.Create(sx, sy, size[2], size[3], sb, type);
                for (int t = 0; t < size[3]; t++)
                    for (int z = 0; z < size[2]; z++)
                    {
                        if ((t > 0 || z > 0) && !tif.ReadDirectory())
                            return false;
                        for (int plane = 0; plane < planes; plane++)
                            for (int y = 0; y < sy; y++)
                            {
                                if (!tif.ReadScanline(line, y, (short) plane))
                                    return false;
                                if (bits == 1)
                                    for (int i = 0; i < samples.Length; i++)
                                        samples[i] = (byte) ((line[i >> 3] >> (7 - (i & 7))) & 1);
                                Shuffle(bits == 1 ? samples : line, bands, plane, n, y, sx, es, false);
                            }
                        for (int b = 0; b < sb; b++)
                            Marshal.Copy(bands[b], 0, Plane(image, z, t, b, bands[b].Length), bands[b].Length);
                    }
            }
            image.ContentsChanged();
            return true;
        }

        internal override bool Write(Image image, File file)
        {
            PixelTypes type = image.PixelType;
            if (!image.IsCreated || (int) type >= s_bits.Length)
                return false;
            int sx = image[Axes.X], sy = image[Axes.Y], sz = image[Axes.Z], st = image[Axes.T], sb = image[Axes.B];
            int bits = s_bits[(int) type], es = Math.Max(bits / 8, 1);
            byte[] samples = new byte[sx * sb * es];
            byte[][] bands = new byte[sb][];
            for (int b = 0; b < sb; b++)
                bands[b] = new byte[sx * sy * es];
            using (Tiff tif = Tiff.Open(file.FileName, "w"))
            {
                if (tif == null)
                    return false;
                for (int t = 0; t < st; t++)
                    for (int z = 0; z < sz; z++)
                    {
                        tif.SetField(TiffTag.IMAGEWIDTH, sx);
                        tif.SetField(TiffTag.IMAGELENGTH, sy);
                        tif.SetField(TiffTag.SAMPLESPERPIXEL, sb);
                        tif.SetField(TiffTag.BITSPERSAMPLE, bits);
                        tif.SetField(TiffTag.SAMPLEFORMAT, s_formats[(int) type]);
                        tif.SetField(TiffTag.PHOTOMETRIC, sb == 3 ? Photometric.RGB : Photometric.MINISBLACK);
                        tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                        tif.SetField(TiffTag.ROWSPERSTRIP, sy);
                        if (file.CompressionType != 0)
                            tif.SetField(TiffTag.COMPRESSION, file.CompressionType);
                        if (t == 0 && z == 0)
                            tif.SetField(TiffTag.IMAGEDESCRIPTION, "slices=" + sz + "\nframes=" + st + "\n");
                        for (int b = 0; b < sb; b++)
                            Marshal.Copy(Plane(image, z, t, b, bands[b].Length), bands[b], 0, bands[b].Length);
                        GC.KeepAlive(image);
                        byte[] line = new byte[tif.ScanlineSize()];
                        for (int y = 0; y < sy; y++)
                        {
                            Shuffle(bits == 1 ? samples : line, bands, 0, sb, y, sx, es, true);
                            if (bits == 1)
                            {
                                Array.Clear(line, 0, line.Length);
                                for (int i = 0; i < samples.Length; i++)
                                    if (samples[i] != 0)
                                        line[i >> 3] |= (byte) (0x80 >> (i & 7));
                            }
                            if (!tif.WriteScanline(line, y))
                                return false;
                        }
                        if (!tif.WriteDirectory())
                            return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// Opens the file at the page File.Index names and gives the sizes and pixel type of the
        /// object there, leaving that page current; null when the file or page is not there or no
        /// pixel type holds its samples.
        /// </summary>
        private static Tiff Open(File file, int[] size, out PixelTypes type)
        {
            type = PixelTypes.PixelNone;
            Tiff tif = Tiff.Open(file.FileName, "r");
            if (tif == null)
                return null;
            short first = (short) (file.Index - 1);
            int[] shape = tif.SetDirectory(first) ? Shape(tif) : null;
            if (shape == null || shape[3] == 0)
            {
                tif.Dispose();
                return null;
            }
            FieldValue[] description = tif.GetField(TiffTag.IMAGEDESCRIPTION);
            string text = (description == null) ? "" : description[0].ToString();
            int pages = 1, frames, at = text.IndexOf("frames=");
            while (tif.ReadDirectory() && Shape(tif).SequenceEqual(shape))
                pages++;
            tif.SetDirectory(first);
            if (at < 0 || !int.TryParse(text.Substring(at + 7).Split('\n')[0], out frames) || frames < 1 || pages % frames != 0)
                frames = 1;
            type = (PixelTypes) shape[3];
            size[0] = shape[0];
            size[1] = shape[1];
            size[2] = pages / frames;
            size[3] = frames;
            size[4] = shape[2];
            return tif;
        }

        // Width, height, samples per pixel and pixel type (0 if none holds the samples) of the current page
        private static int[] Shape(Tiff tif)
        {
            int bits = tif.GetFieldDefaulted(TiffTag.BITSPERSAMPLE)[0].ToInt();
            SampleFormat format = (SampleFormat) tif.GetFieldDefaulted(TiffTag.SAMPLEFORMAT)[0].ToInt();
            int type = 1;
            while (type < s_bits.Length && (s_bits[type] != bits || s_formats[type] != format))
                type++;
            return new int[] { tif.GetField(TiffTag.IMAGEWIDTH)[0].ToInt(), tif.GetField(TiffTag.IMAGELENGTH)[0].ToInt(),
                tif.GetFieldDefaulted(TiffTag.SAMPLESPERPIXEL)[0].ToInt(), (type < s_bits.Length) ? type : 0 };
        }

        // The start of band b's plane (z, t), of the given bytes, in the image's native pixels (X
        // fastest, then Y, Z, T and B)
        private static unsafe IntPtr Plane(Image image, int z, int t, int b, int bytes)
        {
            DIOImage* data = Image.IImageObjectFromIUnknown((IUnknown*) image.COMObject());
            return (IntPtr) (data->m_pixels + (((long) b * data->m_size[3] + t) * data->m_size[2] + z) * bytes);
        }

        // Copies the samples of row y between a scanline holding n interleaved samples per pixel
        // (bands first to first + n - 1) and the bands' planes.
        private static void Shuffle(byte[] line, byte[][] bands, int first, int n, int y, int sx, int es, bool toLine)
        {
            for (int x = 0; x < sx; x++)
                for (int s = 0; s < n; s++)
                {
                    if (toLine)
                        Buffer.BlockCopy(bands[first + s], (y * sx + x) * es, line, (x * n + s) * es, es);
                    else
                        Buffer.BlockCopy(line, (x * n + s) * es, bands[first + s], (y * sx + x) * es, es);
                }
        }
    }
}
