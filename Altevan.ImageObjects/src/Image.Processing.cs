using System;
using System.Collections.Generic;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// Image processing: the full forms of Warp, SmoothingFilter and the classifiers, and the region
    /// of interest. Each operation writes this image; an existing image of the right size is kept
    /// (its type too), and when a region of interest is set only the pixels inside it are written.
    /// </summary>
    unsafe public partial class Image
    {
        /// <summary>
        /// The region of interest as a test of (x, y, z, t, b); null when none is set.
        /// </summary>
        private Func<int, int, int, int, int, bool> m_roi;

        #region Region of interest
        /// <summary>
        /// The non-zero pixels of Image, with its origin placed at position.
        /// </summary>
        public void SetROIFromImage(Point position, Image Image)
        {
            int[] at = PositionOf(position);
            int[] size = Image.Sizes();
            double[] mask = Image.ReadPixels(size);
            m_roi = (x, y, z, t, b) =>
            {
                x -= at[0]; y -= at[1]; z -= at[2]; t -= at[3]; b -= at[4];
                return x >= 0 && y >= 0 && z >= 0 && t >= 0 && b >= 0 && x < size[0] && y < size[1] && z < size[2] && t < size[3] && b < size[4]
                    && mask[Offset(size, x, y, z, t, b)] != 0.0;
            };
        }

        /// <summary>
        /// The pixels of patch, moved by position's x and y, in every Z, T and B plane.
        /// </summary>
        public void SetROIFromPatch(Point position, Patch patch)
        {
            int[] at = PositionOf(position);
            Patch region = new Patch(patch);
            m_roi = (x, y, z, t, b) =>
            {
                // Each row holds [start, end + 1) pairs.
                PatchLine line = region.get_TransitionsAt(y - at[1]);
                for (int i = 0; i + 1 < line.Count; i += 2)
                {
                    if (x - at[0] >= line[i] && x - at[0] < line[i + 1])
                        return true;
                }
                return false;
            };
        }

        /// <summary>
        /// The ellipsoid inscribed in the box of the given diameters whose first corner is at
        /// position.
        /// </summary>
        public void SetROIEllipsoid(Point position, int diameterX, int diameterY, int diameterZ, int diameterT, int diameterB)
        {
            int[] at = PositionOf(position);
            int[] diameter = { diameterX, diameterY, diameterZ, diameterT, diameterB };
            m_roi = (x, y, z, t, b) =>
            {
                int[] p = { x, y, z, t, b };
                double sum = 0.0;
                for (int i = 0; i < 5; i++)
                {
                    double d = (p[i] - at[i] - (diameter[i] - 1) / 2.0) / (diameter[i] / 2.0);
                    sum += d * d;
                }
                return sum <= 1.0;
            };
        }

        /// <summary>
        /// The box of the given sizes whose first corner is at position.
        /// </summary>
        public void SetROICuboid(Point position, int sizeX, int sizeY, int sizeZ, int sizeT, int sizeB)
        {
            int[] at = PositionOf(position);
            int[] size = { sizeX, sizeY, sizeZ, sizeT, sizeB };
            m_roi = (x, y, z, t, b) =>
            {
                x -= at[0]; y -= at[1]; z -= at[2]; t -= at[3]; b -= at[4];
                return x >= 0 && y >= 0 && z >= 0 && t >= 0 && b >= 0 && x < size[0] && y < size[1] && z < size[2] && t < size[3] && b < size[4];
            };
        }
        #endregion

        #region Warp
        /// <summary>
        /// Fits, by least squares, a polynomial of the given order in the map coordinates (all
        /// terms x^i y^j with i + j &lt;= order) that gives the image coordinates of each point pair,
        /// then fills each output pixel (i, j) from From at the point the polynomial gives for the
        /// map point position + (i, j) * stride, in every Z, T and B plane. Output size sizeX x sizeY;
        /// 0 takes From's. Points outside From give 0. errmax &gt; 0 rejects a fit that misses a pair
        /// by more than errmax pixels; 0 accepts any.
        /// </summary>
        public void Warp(Image From, Points imagePoints, Points mapPoints, int order, Point position, float stride, ResamplingTypes Resampling, int sizeX, int sizeY, float errmax)
        {
            if (imagePoints.Count != mapPoints.Count)
                throw new ArgumentException("imagePoints and mapPoints differ in length", "mapPoints");
            int n = imagePoints.Count;
            // The map coordinates are centred and scaled before the fit to keep it well conditioned.
            double mx = 0.0, my = 0.0, scale = 0.0;
            foreach (Point p in mapPoints) { mx += p.x / (double)n; my += p.y / (double)n; }
            foreach (Point p in mapPoints) scale = Math.Max(scale, Math.Max(Math.Abs(p.x - mx), Math.Abs(p.y - my)));
            if (scale == 0.0) scale = 1.0;
            int terms = (order + 1) * (order + 2) / 2;
            double[,] a = new double[n, terms];
            double[] bx = new double[n], by = new double[n];
            for (int k = 0; k < n; k++)
            {
                double[] row = WarpTerms(order, (mapPoints[k].x - mx) / scale, (mapPoints[k].y - my) / scale);
                for (int c = 0; c < terms; c++)
                    a[k, c] = row[c];
                bx[k] = imagePoints[k].x;
                by[k] = imagePoints[k].y;
            }
            double[] cx = LeastSquares(a, bx), cy = LeastSquares(a, by);
            if (errmax > 0)
            {
                for (int k = 0; k < n; k++)
                {
                    double[] row = WarpTerms(order, (mapPoints[k].x - mx) / scale, (mapPoints[k].y - my) / scale);
                    double ex = Dot(row, cx) - bx[k], ey = Dot(row, cy) - by[k];
                    if (Math.Sqrt(ex * ex + ey * ey) > errmax)
                        throw new ArgumentException("The fitted mapping misses a point pair by more than errmax", "errmax");
                }
            }

            int[] from = From.Sizes();
            double[] source = From.ReadPixels(from);
            PixelTypes type = From.PixelType;
            int[] size = { sizeX > 0 ? sizeX : from[0], sizeY > 0 ? sizeY : from[1], from[2], from[3], from[4] };
            double[] result = new double[size[0] * size[1] * size[2] * size[3] * size[4]];
            float px = null == position ? 0.0f : position.x, py = null == position ? 0.0f : position.y;
            for (int j = 0; j < size[1]; j++)
            {
                for (int i = 0; i < size[0]; i++)
                {
                    double[] row = WarpTerms(order, (px + i * stride - mx) / scale, (py + j * stride - my) / scale);
                    double x = Dot(row, cx), y = Dot(row, cy);
                    for (int b = 0; b < size[4]; b++)
                        for (int t = 0; t < size[3]; t++)
                            for (int z = 0; z < size[2]; z++)
                                result[Offset(size, i, j, z, t, b)] = Resample(source, from, x, y, z, t, b, Resampling);
                }
            }
            PrepareOutput(size, type);
            WritePixels(result, size);
        }

        private static double[] WarpTerms(int order, double x, double y)
        {
            double[] row = new double[(order + 1) * (order + 2) / 2];
            int c = 0;
            for (int degree = 0; degree <= order; degree++)
                for (int j = 0; j <= degree; j++)
                    row[c++] = Math.Pow(x, degree - j) * Math.Pow(y, j);
            return row;
        }

        private static double Dot(double[] a, double[] b)
        {
            double sum = 0.0;
            for (int i = 0; i < a.Length; i++)
                sum += a[i] * b[i];
            return sum;
        }

        /// <summary>
        /// Least-squares solution of a c = rhs by the normal equations, Gaussian elimination with
        /// partial pivoting.
        /// </summary>
        private static double[] LeastSquares(double[,] a, double[] rhs)
        {
            int n = a.GetLength(0), m = a.GetLength(1);
            double[,] s = new double[m, m + 1];
            for (int i = 0; i < m; i++)
            {
                for (int j = 0; j < m; j++)
                    for (int k = 0; k < n; k++)
                        s[i, j] += a[k, i] * a[k, j];
                for (int k = 0; k < n; k++)
                    s[i, m] += a[k, i] * rhs[k];
            }
            for (int col = 0; col < m; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < m; r++)
                    if (Math.Abs(s[r, col]) > Math.Abs(s[pivot, col]))
                        pivot = r;
                if (Math.Abs(s[pivot, col]) < 1e-12)
                    throw new ArgumentException("The points do not determine a mapping of this order", "mapPoints");
                for (int c = 0; c <= m; c++)
                {
                    double swap = s[col, c]; s[col, c] = s[pivot, c]; s[pivot, c] = swap;
                }
                for (int r = 0; r < m; r++)
                {
                    if (r == col)
                        continue;
                    double f = s[r, col] / s[col, col];
                    for (int c = col; c <= m; c++)
                        s[r, c] -= f * s[col, c];
                }
            }
            double[] result = new double[m];
            for (int i = 0; i < m; i++)
                result[i] = s[i, m] / s[i, i];
            return result;
        }

        /// <summary>
        /// The value at (x, y) of one plane; 0 when the nearest pixel lies outside. Bilinear and
        /// bicubic (Keys, a = -0.5) repeat the edge pixels for neighbours beyond the edge.
        /// </summary>
        private static double Resample(double[] source, int[] size, double x, double y, int z, int t, int b, ResamplingTypes resampling)
        {
            int nx = (int)Math.Floor(x + 0.5), ny = (int)Math.Floor(y + 0.5);
            if (nx < 0 || ny < 0 || nx >= size[0] || ny >= size[1])
                return 0.0;
            if (resampling == ResamplingTypes.NearestNeighbour)
                return source[Offset(size, nx, ny, z, t, b)];
            int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
            double fx = x - x0, fy = y - y0;
            int first = resampling == ResamplingTypes.Bilinear ? 0 : -1, last = resampling == ResamplingTypes.Bilinear ? 1 : 2;
            double sum = 0.0;
            for (int ky = first; ky <= last; ky++)
            {
                int yy = Math.Min(Math.Max(y0 + ky, 0), size[1] - 1);
                double wy = ResamplingWeight(resampling, ky - fy);
                for (int kx = first; kx <= last; kx++)
                {
                    int xx = Math.Min(Math.Max(x0 + kx, 0), size[0] - 1);
                    sum += wy * ResamplingWeight(resampling, kx - fx) * source[Offset(size, xx, yy, z, t, b)];
                }
            }
            return sum;
        }

        private static double ResamplingWeight(ResamplingTypes resampling, double d)
        {
            d = Math.Abs(d);
            if (resampling == ResamplingTypes.Bilinear)
                return 1.0 - d;
            const double a = -0.5;
            if (d <= 1.0)
                return ((a + 2.0) * d - (a + 3.0)) * d * d + 1.0;
            if (d < 2.0)
                return ((a * d - 5.0 * a) * d + 8.0 * a) * d - 4.0 * a;
            return 0.0;
        }
        #endregion

        #region Smoothing
        /// <summary>
        /// Gaussian smoothing with standard deviation radius (kernel cut at 3 radius, edge pixels
        /// repeated) along X, Y or both; radius 0 copies From.
        /// </summary>
        public void SmoothingFilter(Image From, float radius, KernelShapes KernelShape)
        {
            int[] size = From.Sizes();
            double[] values = From.ReadPixels(size);
            PixelTypes type = From.PixelType;
            int half = radius > 0 ? (int)Math.Ceiling(3.0 * radius) : 0;
            double[] kernel = new double[2 * half + 1];
            double total = 0.0;
            for (int i = -half; i <= half; i++)
                total += kernel[i + half] = radius > 0 ? Math.Exp(-0.5 * i * i / ((double)radius * radius)) : 1.0;
            for (int i = 0; i < kernel.Length; i++)
                kernel[i] /= total;
            if (KernelShape != KernelShapes.Vertical)
                values = SmoothAlong(values, size, kernel, 0);
            if (KernelShape != KernelShapes.Horizontal)
                values = SmoothAlong(values, size, kernel, 1);
            PrepareOutput(size, type);
            WritePixels(values, size);
        }

        /// <summary>
        /// Convolves along axis 0 (X) or 1 (Y).
        /// </summary>
        private static double[] SmoothAlong(double[] values, int[] size, double[] kernel, int axis)
        {
            double[] result = new double[values.Length];
            int half = kernel.Length / 2;
            int step = axis == 0 ? 1 : size[0];
            for (int i = 0; i < values.Length; i++)
            {
                int position = axis == 0 ? i % size[0] : i / size[0] % size[1];
                double sum = 0.0;
                for (int k = -half; k <= half; k++)
                {
                    int p = Math.Min(Math.Max(position + k, 0), size[axis] - 1);
                    sum += kernel[k + half] * values[i + (p - position) * step];
                }
                result[i] = sum;
            }
            return result;
        }
        #endregion

        #region Classification
        /// <summary>
        /// Labels the band vector (B axis) of every stride-th pixel of From in X and Y with the
        /// number (from 1) of the class whose mean is nearest (Euclidean distance); thresholds, one
        /// per class, give the largest distance each class accepts; 0 where none accepts. The
        /// output (Pixel2Byte when created) has one band and (size + stride - 1) / stride pixels in
        /// X and Y; stride below 1 counts as 1.
        /// </summary>
        public void ClassifyByMinimumDistance(Image From, int stride, IEnumerable<ColorStatistics> colorStatistics, List<float> thresholds)
        {
            List<ColorStatistics> classes = new List<ColorStatistics>(colorStatistics);
            float[] limits = FloatsOf(thresholds, classes.Count, "thresholds");
            Classify(From, stride, classes.Count, (v, k) =>
            {
                double sum = 0.0;
                for (int i = 0; i < v.Length; i++)
                {
                    double d = v[i] - classes[k].get_Mean(i);
                    sum += d * d;
                }
                double distance = Math.Sqrt(sum);
                // The score is largest for the nearest class; NaN rejects.
                return null == limits || distance <= limits[k] ? -distance : double.NaN;
            });
        }

        /// <summary>
        /// As ClassifyByMinimumDistance, choosing the class of greatest Gaussian likelihood (its
        /// mean and covariance) times its probability (one per class; equal when null);
        /// thresholds give the largest Mahalanobis distance each class accepts.
        /// </summary>
        public void ClassifyByMaximumLikelihood(Image From, int stride, IEnumerable<ColorStatistics> colorStatistics, List<float> thresholds, List<float> probabilities)
        {
            List<ColorStatistics> classes = new List<ColorStatistics>(colorStatistics);
            float[] limits = FloatsOf(thresholds, classes.Count, "thresholds");
            float[] priors = FloatsOf(probabilities, classes.Count, "probabilities");
            int bands = From.SizeB;
            // Cholesky factor L (covariance = L L^T) of each class; a vanishing pivot is replaced
            // by a tiny one, so a constant band accepts only its own value.
            List<double[]> factors = new List<double[]>();
            double[] logDeterminant = new double[classes.Count];
            for (int k = 0; k < classes.Count; k++)
            {
                double[] l = new double[bands * bands];
                for (int i = 0; i < bands; i++)
                {
                    for (int j = 0; j <= i; j++)
                    {
                        double s = classes[k][i, j];
                        for (int m = 0; m < j; m++)
                            s -= l[i * bands + m] * l[j * bands + m];
                        l[i * bands + j] = i == j ? Math.Sqrt(Math.Max(s, 1e-10)) : s / l[j * bands + j];
                    }
                    logDeterminant[k] += 2.0 * Math.Log(l[i * bands + i]);
                }
                factors.Add(l);
            }
            double[] w = new double[bands];
            Classify(From, stride, classes.Count, (v, k) =>
            {
                double[] l = factors[k];
                double squared = 0.0;
                for (int i = 0; i < bands; i++)
                {
                    double s = v[i] - classes[k].get_Mean(i);
                    for (int m = 0; m < i; m++)
                        s -= l[i * bands + m] * w[m];
                    w[i] = s / l[i * bands + i];
                    squared += w[i] * w[i];
                }
                if (null != limits && Math.Sqrt(squared) > limits[k])
                    return double.NaN;
                return (null == priors ? 0.0 : Math.Log(priors[k])) - 0.5 * logDeterminant[k] - 0.5 * squared;
            });
        }

        /// <summary>
        /// Gives each sampled pixel the number (from 1) of the class with the greatest score, 0
        /// when every score is NaN; the first of equal scores wins.
        /// </summary>
        private void Classify(Image From, int stride, int classCount, Func<double[], int, double> score)
        {
            if (stride < 1)
                stride = 1;
            int[] from = From.Sizes();
            int[] size = { (from[0] + stride - 1) / stride, (from[1] + stride - 1) / stride, from[2], from[3], 1 };
            double[] labels = new double[size[0] * size[1] * size[2] * size[3]];
            double[] v = new double[from[4]];
            for (int t = 0; t < size[3]; t++)
                for (int z = 0; z < size[2]; z++)
                    for (int y = 0; y < size[1]; y++)
                        for (int x = 0; x < size[0]; x++)
                        {
                            for (int b = 0; b < from[4]; b++)
                                v[b] = From.get_Pixel(x * stride, y * stride, z, t, b);
                            double best = double.NaN;
                            int label = 0;
                            for (int k = 0; k < classCount; k++)
                            {
                                double s = score(v, k);
                                if (!double.IsNaN(s) && (label == 0 || s > best))
                                {
                                    best = s;
                                    label = k + 1;
                                }
                            }
                            labels[Offset(size, x, y, z, t, 0)] = label;
                        }
            PrepareOutput(size, PixelTypes.Pixel2Byte);
            WritePixels(labels, size);
        }

        /// <summary>
        /// The list's values through NewLineOfFloats, which throws ArgumentException unless it holds
        /// count values; null for a null list.
        /// </summary>
        private static float[] FloatsOf(List<float> list, int count, string paramName)
        {
            LineOfFloats* line = NewLineOfFloats(list, (uint)count, paramName);
            if (null == line)
                return null;
            float[] values = new float[count];
            for (int i = 0; i < count; i++)
                values[i] = *line->ElementAt(i);
            line->Clear();
            NativeMethods.Delete(line);
            return values;
        }
        #endregion

        #region Pixel helpers
        private int[] Sizes()
        {
            return new int[] { SizeX, SizeY, SizeZ, SizeT, SizeB };
        }

        private static int[] PositionOf(Point position)
        {
            if (null == position)
                return new int[5];
            return new int[] { (int)position.x, (int)position.y, (int)position.z, (int)position.t, (int)position.b };
        }

        /// <summary>
        /// Index of a pixel in an array of the whole image, X varying fastest.
        /// </summary>
        private static int Offset(int[] size, int x, int y, int z, int t, int b)
        {
            return x + size[0] * (y + size[1] * (z + size[2] * (t + size[3] * b)));
        }

        private double[] ReadPixels(int[] size)
        {
            double[] values = new double[size[0] * size[1] * size[2] * size[3] * size[4]];
            for (int b = 0; b < size[4]; b++)
                for (int t = 0; t < size[3]; t++)
                    for (int z = 0; z < size[2]; z++)
                        for (int y = 0; y < size[1]; y++)
                            for (int x = 0; x < size[0]; x++)
                                values[Offset(size, x, y, z, t, b)] = get_Pixel(x, y, z, t, b);
            return values;
        }

        private void PrepareOutput(int[] size, PixelTypes type)
        {
            if (!IsCreated || SizeX != size[0] || SizeY != size[1] || SizeZ != size[2] || SizeT != size[3] || SizeB != size[4])
                Create(size[0], size[1], size[2], size[3], size[4], type);
        }

        private void WritePixels(double[] values, int[] size)
        {
            for (int b = 0; b < size[4]; b++)
                for (int t = 0; t < size[3]; t++)
                    for (int z = 0; z < size[2]; z++)
                        for (int y = 0; y < size[1]; y++)
                            for (int x = 0; x < size[0]; x++)
                                if (null == m_roi || m_roi(x, y, z, t, b))
                                    set_Pixel(x, y, z, t, b, values[Offset(size, x, y, z, t, b)]);
            ContentsChanged();
        }
        #endregion
    }
}
