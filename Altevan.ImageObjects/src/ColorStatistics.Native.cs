/*
 * Holds per-band colour statistics in unmanaged memory that ColorStatistics reads and writes
 * through pointers. New allocates a ColorStatisticsObject with no bands. Resize, reached through
 * CreateEmpty, gives it one zeroed float block: four statistic rows followed by a bands-by-bands
 * covariance area. Delete frees the block and then the object. Create computes the values from
 * image pixels under patches in two passes and hands them to Set, and the serialization
 * constructor restores them from lists.
 */
using std = Altevan.ImageObjects.NativeFunctions;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// The other half of ColorStatistics: the statistics live in a native ColorStatisticsObject.
    /// </summary>
    public partial class ColorStatistics
    {
        /// <summary>
        /// Starts with zero bands and no value block, so CreateEmpty or Create must run before any
        /// band accessor is used.
        /// </summary>
        public unsafe ColorStatistics()
        {
            m_pObject = ATL.ColorStatisticsObject.New();
        }

        protected ColorStatistics(SerializationInfo info, StreamingContext context) : this()
        {
            // CreateEmpty also resets Area to 0, so Area has to be restored after it, not before.
            int numberOfBands = info.GetInt32("NumberOfBands");
            CreateEmpty(numberOfBands);
            Area = info.GetInt32("Area");
            List<float> minimumValues = (List<float>)info.GetValue("MinimumValues", typeof(List<float>));
            List<float> maximumValues = (List<float>)info.GetValue("MaximumValues", typeof(List<float>));
            List<float> means = (List<float>)info.GetValue("Means", typeof(List<float>));
            List<float> standardDeviations = (List<float>)info.GetValue("StandardDeviations", typeof(List<float>));
            List<List<float>> covariances = (List<List<float>>)info.GetValue("Covariances", typeof(List<List<float>>));
            for (int j = 0; j < numberOfBands; j++)
            {
                set_MinimumValue(j, minimumValues[j]);
                set_MaximumValue(j, maximumValues[j]);
                set_Mean(j, means[j]);
                set_StandardDeviation(j, standardDeviations[j]);
                // Row j holds the upper triangle from the diagonal on (see GetObjectData).
                for (int i = j; i < numberOfBands; i++)
                {
                    // With 3 bands, row 0 holds entries for (0,0), (0,1) and (0,2), row 1 for
                    // (1,1) and (1,2), and row 2 for (2,2). Writing both [j,i] and [i,j] makes the
                    // restored matrix symmetric.
                    this[j, i] = covariances[j][i - j];
                    this[i, j] = covariances[j][i - j];
                }
            }
        }

        /// <summary>
        /// Dispose(false) can run again after an earlier Dispose, because Delete returns at once on
        /// a null object.
        /// </summary>
        ~ColorStatistics()
        {
            Dispose(false);
        }

        public unsafe int NumberOfBands
        {
            get { return m_pObject->m_bands; }
        }

        public unsafe int Area
        {
            get { return m_pObject->m_area; }
            // The value is kept only until the next Resize, which sets it back to 0.
            set { m_pObject->m_area = value; }
        }

        /// <summary>
        /// Rows 0 to 3 of the block hold minimum, maximum, mean and standard deviation. A band
        /// outside 0 to NumberOfBands-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public unsafe float get_MinimumValue(int band) { return *m_pObject->Value(0, band); }
        public unsafe void set_MinimumValue(int band, float value) { *m_pObject->Value(0, band) = value; }
        public unsafe float get_MaximumValue(int band) { return *m_pObject->Value(1, band); }
        public unsafe void set_MaximumValue(int band, float value) { *m_pObject->Value(1, band) = value; }
        public unsafe float get_Mean(int band) { return *m_pObject->Value(2, band); }
        public unsafe void set_Mean(int band, float value) { *m_pObject->Value(2, band) = value; }
        public unsafe float get_StandardDeviation(int band) { return *m_pObject->Value(3, band); }
        public unsafe void set_StandardDeviation(int band, float value) { *m_pObject->Value(3, band) = value; }

        /// <summary>
        /// Covariance of bands i and j.
        /// </summary>
        public unsafe float this[int i, int j]
        {
            // Band i's covariances occupy block row 4+i at column j, and both indices are
            // range-checked.
            get { return *m_pObject->Covariance(i, j); }
            set { *m_pObject->Covariance(i, j) = value; }
        }

        /// <summary>
        /// Gives bands bands, all statistics 0 and Area 0.
        /// </summary>
        public unsafe void CreateEmpty(int bands)
        {
            m_pObject->Resize(bands);
        }

        /// <summary>
        /// Statistics of the band vectors (B axis) of sourceImage at every pixel of the patches, in
        /// every Z and T plane. Pixels outside the image are skipped; a pixel in two patches counts
        /// twice (each patch is taken as given, not their union).
        /// </summary>
        public unsafe void Create(Image sourceImage, IEnumerable<Patch> patches)
        {
            int bands = sourceImage.SizeB;
            // After pass 0, sum holds the per-band means, which is what pass 1 subtracts.
            double[] sum = new double[bands], mini = new double[bands], maxi = new double[bands];
            double[] sumD2 = new double[bands * bands];
            std.DoubleVector[] rows = new std.DoubleVector[bands];
            int count = 0;
            for (int i = 0; i < bands; i++)
            {
                mini[i] = double.MaxValue;
                maxi[i] = double.MinValue;
            }
            // This buffer is reused for each pixel's band vector.
            double[] v = new double[bands];
            // First pass: count, sums, extremes; second pass: summed products of deviations.
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (Patch patch in patches)
                {
                    PatchScanner scanner = new PatchScanner(patch);
                    int y = 0, xStart = 0, xEnd = 0;
                    while (scanner.Next(ref y, ref xStart, ref xEnd))
                    {
                        // Rows above or below the image are skipped, and x is clamped to 0 to
                        // SizeX-1. As a result, count is the number of in-image patch pixels times
                        // SizeZ times SizeT.
                        if (y < 0 || y >= sourceImage.SizeY)
                            continue;
                        for (int x = Math.Max(xStart, 0); x <= xEnd && x < sourceImage.SizeX; x++)
                            for (int z = 0; z < sourceImage.SizeZ; z++)
                                for (int t = 0; t < sourceImage.SizeT; t++)
                                {
                                    for (int b = 0; b < bands; b++)
                                        v[b] = sourceImage.get_Pixel(x, y, z, t, b);
                                    if (pass == 0)
                                    {
                                        count++;
                                        for (int b = 0; b < bands; b++)
                                        {
                                            sum[b] += v[b];
                                            mini[b] = Math.Min(mini[b], v[b]);
                                            maxi[b] = Math.Max(maxi[b], v[b]);
                                        }
                                    }
                                    else
                                    {
                                        // Only the lower triangle (j <= i) is summed, and entries
                                        // above the diagonal stay 0. For two pixels (1,3) and
                                        // (3,5), the means are (2,4), and entries [0], [2] and [3]
                                        // each become 2 while [1] stays 0.
                                        for (int i = 0; i < bands; i++)
                                            for (int j = 0; j <= i; j++)
                                                sumD2[i * bands + j] += (v[i] - sum[i]) * (v[j] - sum[j]);
                                    }
                                }
                    }
                }
                // This loop runs only after pass 0. With no pixels counted, means, minima and
                // maxima become 0 instead of keeping their start values.
                for (int b = 0; pass == 0 && b < bands; b++)
                {
                    sum[b] = count > 0 ? sum[b] / count : 0.0;
                    if (count == 0)
                        mini[b] = maxi[b] = 0.0;
                }
            }
            // The block is resized to the band count, with all values zeroed, before Set receives
            // the results.
            CreateEmpty(bands);
            fixed (double* pMean = sum, pMini = mini, pMaxi = maxi, pSumD2 = sumD2)
            fixed (std.DoubleVector* pRows = rows)
            {
                // These vectors are built over the pinned arrays, so they are valid only inside
                // this fixed block, and Set must finish within it.
                std.DoubleVector mean = new std.DoubleVector(pMean, bands);
                std.DoubleVector minimum = new std.DoubleVector(pMini, bands);
                std.DoubleVector maximum = new std.DoubleVector(pMaxi, bands);
                for (int i = 0; i < bands; i++)
                    pRows[i] = new std.DoubleVector(pSumD2 + i * bands, bands);
                std.DoubleMatrix matrix;
                matrix._First = pRows;
                // Both fields point one past the last row, marking bands rows in use.
                matrix._Last = pRows + bands;
                matrix._End = pRows + bands;
                Set(bands, count, &mean, &matrix, &minimum, &maximum);
            }
            // Keeps sourceImage reachable until every pixel read above has completed.
            GC.KeepAlive(sourceImage);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            // Frees the native object and nulls the pointer, so later accessor calls dereference
            // null.
            ATL.ColorStatisticsObject.Delete(m_pObject);
            m_pObject = null;
        }
    }

    /// <summary>
    /// Pointee of ColorStatistics.COMObject, the native interface.
    /// </summary>
    internal struct IIOColorStatistics
    {
    }

    namespace ATL
    {
        /// <summary>
        /// Native store of ColorStatistics: a vtable slot (the interface follows one pointer in,
        /// see ColorStatistics.COMObject), the band count, the area and, per band row, minimum,
        /// maximum, mean, standard deviation, then the bands x bands covariance matrix.
        /// </summary>
        internal unsafe struct ColorStatisticsObject
        {
            private IntPtr m_vtable;
            internal int m_bands;
            internal int m_area;
            private float* m_values;

            internal static ColorStatisticsObject* New()
            {
                // The memory is overwritten with a default value: zero bands, zero area, a null
                // value pointer.
                ColorStatisticsObject* p = (ColorStatisticsObject*)Marshal.AllocHGlobal(sizeof(ColorStatisticsObject));
                *p = new ColorStatisticsObject();
                return p;
            }

            internal static void Delete(ColorStatisticsObject* p)
            {
                if (p == null)
                    return;
                // Frees the value block first, since the object's own memory holds the only
                // pointer to it.
                p->Resize(0);
                Marshal.FreeHGlobal((IntPtr)p);
            }

            internal void Resize(int bands)
            {
                if (m_values != null)
                    Marshal.FreeHGlobal((IntPtr)m_values);
                m_values = null;
                m_bands = 0;
                m_area = 0;
                if (bands > 0)
                {
                    // The block holds four statistic rows plus bands covariance rows, each bands
                    // wide. For 3 bands this gives 21 floats.
                    int n = (4 + bands) * bands;
                    m_values = (float*)Marshal.AllocHGlobal(n * sizeof(float));
                    for (int i = 0; i < n; i++)
                        m_values[i] = 0.0f;
                    m_bands = bands;
                }
            }

            /// <summary>
            /// Row 0-3: minimum, maximum, mean, standard deviation of the band.
            /// </summary>
            internal float* Value(int row, int band)
            {
                if (band < 0 || band >= m_bands)
                    throw new ArgumentOutOfRangeException("band");
                // With 3 bands, Value(2,1) is offset 2*3+1 = 7. Only band is checked here; row is
                // not.
                return m_values + row * m_bands + band;
            }

            internal float* Covariance(int i, int j)
            {
                if (i < 0 || i >= m_bands)
                    throw new ArgumentOutOfRangeException("i");
                // Covariance(1,2) with 3 bands becomes Value(5,2), which is offset 5*3+2 = 17,
                // inside the 21-float block.
                return Value(4 + i, j);
            }
        }
    }
}
