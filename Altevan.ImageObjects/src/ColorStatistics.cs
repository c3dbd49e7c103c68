/*
 * Holds per-band colour statistics for image regions: minimum, maximum, mean, standard deviation,
 * and a symmetric band-by-band covariance matrix, stored through a native object reached via
 * m_pObject. The Create overloads turn a patch or polygons into a list of Patch objects and hand
 * it to the overload that takes patches. Set converts running sums into sample statistics, Copy
 * duplicates another instance band by band, and GetObjectData writes the same values out as lists.
 */
using std = Altevan.ImageObjects.NativeFunctions;

using System;


using System.Runtime.Serialization;

using System.Runtime.CompilerServices;




using System.Security.Permissions;

using System.Collections;

using System.Collections.Generic;

using System.Drawing;



namespace Altevan.ImageObjects
{
    [Serializable]
    public partial class ColorStatistics : ISerializable, IDisposable
    {
        /// <summary>
        /// Native object that holds the statistics. COMObject returns null while this is null.
        /// </summary>
        private unsafe ATL.ColorStatisticsObject* m_pObject;

        private void DisposeAndSuppressFinalize()
        {
            Dispose(true);
           System.GC.SuppressFinalize(this);
        }

        #region ISerializable

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("ColorStatisticsSerializationVersion", 0);

            // The band count is written first, because every per-band list below has that many
            // entries.
            info.AddValue("NumberOfBands", NumberOfBands);
            info.AddValue("Area", Area);
            List<float> minimumValues = new List<float>();
            List<float> maximumValues = new List<float>();
            List<float> means = new List<float>();
            List<float> standardDeviations = new List<float>();
            List<List<float>> covariances = new List<List<float>>();

            int j;
            List<float> row;
            for (j = 0; j < NumberOfBands; j++)
            {
                minimumValues.Add(get_MinimumValue(j));
                maximumValues.Add(get_MaximumValue(j));
                means.Add(get_Mean(j));
                standardDeviations.Add(get_StandardDeviation(j));
                row = new List<float>();
                // Starting i at j stores only the upper triangle of the symmetric matrix. With 3
                // bands the rows hold 3, 2 and 1 values, 6 in all.
                int i = j;
                for (; i < NumberOfBands; i++)
                {
                    row.Add(this[j, i]);
                }
                covariances.Add(row);

            }
            info.AddValue("MinimumValues", minimumValues);
            info.AddValue("MaximumValues", maximumValues);
            info.AddValue("Means", means);

            info.AddValue("StandardDeviations", standardDeviations);
            info.AddValue("Covariances", covariances);

        }

        #endregion
        #region ColorStatistics

        public void Create(Image sourceImage, Patch patch)
        {
            // Only this overload rejects an empty patch. The polygon overloads pass their patches
            // on unchecked.
            if (null == patch) throw new ArgumentNullException("patch");
            if (patch.IsEmpty) throw new ArgumentException("patch is empty");
            List<Patch> patches = new List<Patch>();
            patches.Add(patch);
            Create(sourceImage, (IEnumerable<Patch>)patches);
            // KeepAlive keeps the image and this object reachable until the native work in Create
            // has returned.
            GC.KeepAlive(sourceImage);
            GC.KeepAlive(this);
        }

        public void Create(Image sourceImage, IEnumerable<IEnumerable<System.Drawing.Point>> polygons)
        {
            if (null == polygons) throw new ArgumentNullException("polygons");
            List<Patch> patches = new List<Patch>();
            foreach (IEnumerable<System.Drawing.Point> p in polygons)
            {
                // Each polygon becomes its own Patch, so the statistics cover the pixels of all
                // the polygons together.
                patches.Add(new Patch(p));
            }
            Create(sourceImage, (IEnumerable<Patch>)patches);
            GC.KeepAlive(sourceImage);
            GC.KeepAlive(this);
        }

        public void Create(Image sourceImage, IEnumerable<Points> polygons)
        {
            if (null == polygons) throw new ArgumentNullException("polygons");
            List<Patch> patches = new List<Patch>();
            foreach (Points p in polygons)
            {
                patches.Add(new Patch((IEnumerable<Point>)p));
            }
            Create(sourceImage, (IEnumerable<Patch>)patches);
            GC.KeepAlive(sourceImage);
            GC.KeepAlive(this);
        }

        public void Copy(ColorStatistics other)
        {
            if (other == null) throw new ArgumentNullException("other");
            // Copying from itself returns early, so CreateEmpty never rebuilds the storage that is
            // about to be read.
            if (other == this) return;
            int numberOfBands = other.NumberOfBands;
            CreateEmpty(numberOfBands);
            Area = other.Area;
            int i;
            for (i = 0; i < numberOfBands; i++)
            {
                set_MinimumValue(i, other.get_MinimumValue(i));
                set_MaximumValue(i, other.get_MaximumValue(i));
                set_Mean(i, other.get_Mean(i));
                set_StandardDeviation(i, other.get_StandardDeviation(i));
                // The diagonal is copied first. The inner loop then copies only j < i and writes
                // each value to both [i, j] and [j, i], which keeps the matrix symmetric.
                this[i, i] = other[i, i];
                int j;
                for (j = 0; j < i; j++)
                {
                    float v = other[i, j];
                    this[i, j] = v;
                    this[j, i] = v;
                }
            }
            GC.KeepAlive(other);
            GC.KeepAlive(this);
        }

        internal unsafe IIOColorStatistics* COMObject()
        {
            ATL.ColorStatisticsObject* pObject = m_pObject;
            // No native object yet, so there is no interface to hand out.
            if (pObject == null) return null;
            // The interface pointer sits one pointer (the vtable) into the native object. This
            // offset assumes that object's layout.
            return (IIOColorStatistics*)((byte*)pObject + System.IntPtr.Size);
        }

        private unsafe void Set(int bands, int count, std.DoubleVector* mean, std.DoubleMatrix* sumD2, std.DoubleVector* mini, std.DoubleVector* maxi)
        {
            Area = count;
            double invArea = 1.0;
            // The divisor count - 1 gives the sample variance. With count 5 and a diagonal sum of
            // squared deviations of 8, the variance is 2 and the deviation about 1.414. With a
            // count of 0 or 1 the sum is used as it stands.
            if (count > 1) invArea = 1.0 / (count - 1);
            int i;
            for (i = 0; i < bands; i++)
            {
                double m = std.ElementAt(mean, (System.UInt32)i)[0];
                set_Mean(i, (float)(m));
                double sd2 = std.ElementAt(std.RowAt(sumD2, (System.UInt32)i), (System.UInt32)i)[0];
                double variance = invArea * sd2;
                // Rounding can leave a tiny negative value. Clamping it to zero keeps Math.Sqrt
                // from returning NaN.
                if (variance < 0.0)
                {
                    variance = 0.0;
                }
                this[i, i] = (float)(variance);
                set_StandardDeviation(i, (float)(Math.Sqrt(variance)));
                double mn = std.ElementAt(mini, (System.UInt32)i)[0];
                set_MinimumValue(i, (float)(mn));
                double mx = std.ElementAt(maxi, (System.UInt32)i)[0];
                set_MaximumValue(i, (float)(mx));
                int j;
                // Off-diagonal covariances are read only from the lower triangle of sumD2 and
                // mirrored, so the stored matrix stays symmetric whatever the upper triangle
                // holds.
                for (j = 0; j < i; j++)
                {
                    double covariance = std.ElementAt(std.RowAt(sumD2, (System.UInt32)i), (System.UInt32)j)[0] * invArea;
                    float cv = (float)(covariance);
                    this[i, j] = cv;
                    this[j, i] = cv;
                }
            }
        }
        #endregion
        #region IDisposable
        public void Dispose()
        {
            // Call our helper method.
            // Specifying true means it's an explicit call to Dispose(),
            // not called indirectly by the garbage collector.
            Dispose(true);
            // Take yourself off the Finalization queue so that the Garbage Collector doesn't try to
            // release a resource that has already been released.
            GC.SuppressFinalize(this);
        }
        #endregion
    } // ColorStatistics
}
