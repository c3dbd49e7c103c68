using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;                                       

namespace Altevan.ImageObjects
{
    [Serializable]
    public partial class Blob :
        System.Runtime.Serialization.ISerializable,
        IDisposable
    {
        // Corresponds to one contiguous region of white pixels in the thresholded image
        internal Patch m_patch = null;
        // Corresponds to holes in the blob.  Each Blob in the list will be the same shape as some region in m_patch
        internal Blobs m_holes = null;
        // Used to calculate intensity statistics
        private Image m_intensityImage = null;
        /// <summary>
        /// Created on first use by CalculateSpatialData or EnsureBlobExtension, so it is null until
        /// some spatial, area or moment value has been asked for.
        /// </summary>
        private BlobExtension m_blobExtension = null;

        /// <summary>
        /// Sum of chord lengths, each counted as end minus start plus one. It is valid only while
        /// the validArea bit is set in m_state.
        /// </summary>
        private UInt32 m_area; // unsigned
        private BlobState m_state = BlobState.validNone;

        /// <summary>
        /// These are bit flags, each marking one group of cached measurements as current. Any
        /// change to the patch resets m_state to validNone, so every group is recalculated on next
        /// access.
        /// </summary>
        private enum BlobState
        {
            validIntensity = 0x10,
            validSpatial = 0x8,
            validMoment = 0x4,
            validPerimeter = 0x2,
            validArea = 0x1,
            validNone = 0x0
        }
        /// <summary>
        /// Only the patch is restored here. Holes start empty and every cached value is marked
        /// invalid, so stats are recomputed lazily after deserialisation.
        /// </summary>
        protected Blob(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			m_patch = (Patch) info.GetValue("Patch", typeof(Patch));
            m_holes = new Blobs();
            m_state = BlobState.validNone;
		}

        internal Blob(Blobs holes)
        {
            // Used to construct a Blob holes
            m_patch = new Patch();
            m_holes = holes;
        }

        public Blob(Blob blob)
        {
            // Copy leaves m_blobExtension null and the state at validNone, so a copied blob always
            // recomputes its measurements.
            Copy(blob);
        }

        public Blob(Patch patch)
        {
            // Constructs a Blob with specified patch and calculates the holes
            if (patch == null) throw new ArgumentNullException("patch");
            m_patch = patch;
            // This may replace m_patch with the single region found by analysis, and it throws if
            // the patch splits into more than one blob.
            CalculateAnalysisData();
        }

        public Blob()
        {
            // Default constructor

            // Create an empty patch and an empty holes blob
            // This is useful as an intermediate
            m_patch = new Patch();
            m_holes = new Blobs();
            m_blobExtension = null;
            m_state = BlobState.validNone;
        }
                                                        
        public void Copy(Blob blob)
        {
            if (blob == null)
                throw new ArgumentNullException("blob");
                                                     
            m_patch = new Patch();
            m_patch.Copy(blob.m_patch);

            m_holes = new Blobs();
            m_holes.Copy(blob.m_holes);

            // Cached values are not carried over. The intensity image is shared by reference, but
            // no change handler is attached to it here.
            m_blobExtension = null;
            m_state = BlobState.validNone;

            m_intensityImage = blob.m_intensityImage;

        }

        private void ReleaseIntensityImage()
        {
            // The intensity bit is cleared before unsubscribing, so values are recomputed even if
            // a change event never arrives.
            m_state &= ~BlobState.validIntensity;
            if (m_intensityImage != null)
            {
                m_intensityImage.OnImageChange -= new ImageChangeEventHandler(OnIntensityImageChange);
            }
        }
#region "ISerializable Support"

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// The version number is written but is not read back by the deserialising constructor,
			// which reads only "Patch".
			info.AddValue("BlobSerializationVersion", 0);
            info.AddValue("Patch", m_patch);
		}
    
#endregion
        
        private void CalculateAnalysisData()
        {

            // Update based on the patch.  Only any holes in this patch are accounted for

            // Clear the state
            m_holes = new Blobs();
            m_state = BlobState.validNone;

            if (m_patch == null) throw new InvalidOperationException("patch is null");

            // Analyse the patch
            Blobs analysisHoles = new Blobs();
            // Re-analysing the patch yields the region with its holes separated out, which lets
            // the blob keep hole blobs apart from its own patch.
            analysisHoles.Analyse(m_patch);

            if (0 < analysisHoles.Count)
            {
                // Something to do
                if (1 < analysisHoles.Count)
                {
                    // A Blob represents exactly one connected region, so a patch that splits into
                    // several regions is rejected.
                    throw new InvalidOperationException("Can\'t use a Patch that analyses into >1 blob");
                }

                Blob hole = analysisHoles[0];
                // The analysed region replaces the given patch, so Patch may not return the same
                // instance that was passed in.
                m_patch = hole.m_patch;
                m_holes = hole.m_holes;
            }

            // Do NOT calculate the data just yet, wait until it's actually needed
        }

        private void NeedAreaData()
        {
            if ((m_state & BlobState.validArea) != BlobState.validArea)
            {
                // Area comes from the same scan that finds the extents, so both validArea and
                // validSpatial become valid together.
                CalculateSpatialData();
            }
        }

        private bool HasAreaData()
        {
            return (m_state & BlobState.validArea) == BlobState.validArea;
        }

        private void CalculateAreaData()
        {
            CalculateSpatialData();
        }

        private void NeedPerimeterData()
        {
            if ((m_state & BlobState.validPerimeter) != BlobState.validPerimeter)
            {
                CalculatePerimeterData();
            }
        }

        private bool HasPerimeterData()
        {
            return (m_state & BlobState.validPerimeter) == BlobState.validPerimeter;
        }

        private unsafe void CalculatePerimeterData()
        {
            // The outline is followed from one row to the next: each horizontal edge run of n
            // pixels between two rows is a slanted step of sqrt(n*n+1), and an edge that goes
            // straight down at the same x is a step of 1. EdgeProjectionY counts the pixels whose
            // upper edge is on the outline, as EdgeProjectionX counts the left edges (chords).
            EnsureRoot1PlusNSquared();
            EnsureBlobExtension();
            float perimeter = 0.0f;
            uint edgeProjectionY = 0, lowerEdges = 0, corners = 0;
            NHood22Sequencer sequencer = new NHood22Sequencer(m_patch);
            int y = 0, x = 0, neighbourhood = 0;
            while (sequencer.NextLine(&y, &neighbourhood))
            {
                int start = 0;
                while (sequencer.Next(&x, &neighbourhood))
                {
                    // Bits 2 and 3 hold the state of the run that ends at x: bit 2 this row, bit 3
                    // the row above.
                    int before = (neighbourhood >> 2) & 3;
                    int after = neighbourhood & 3;
                    if (before == 1)
                    {
                        AccountForHorizontalEdge(start, x, &perimeter, &edgeProjectionY, &corners);
                    }
                    else if (before == 2)
                    {
                        AccountForHorizontalEdge(start, x, &perimeter, &lowerEdges, &corners);
                    }
                    else if ((before ^ after) == 3)
                    {
                        AccountForHorizontalEdge(x, x, &perimeter, &lowerEdges, &corners);
                    }
                    start = x;
                }
            }
            m_blobExtension.m_perimeter = perimeter;
            m_blobExtension.m_edgeProjectionY = edgeProjectionY;
            m_state |= BlobState.validPerimeter;
        }

        private void NeedMomentData()
        {
            if ((m_state & BlobState.validMoment) != BlobState.validMoment)
            {
                CalculateMomentData();
            }
        }

        private bool HasMomentData()
        {
            return (m_state & BlobState.validMoment) == BlobState.validMoment;
        }

        private void CalculateMomentData()
        {
            // Area, mass centroid and principal moments of this patch calculated relative to the first pixel in the patch
            // This is assumed to be the top left corner of the Blob or hole

            // If the area is not yet computed, get it
            if ((m_state & BlobState.validArea) != BlobState.validArea)
            {
                // m_area must be current before the divisions below, and this call also creates
                // m_blobExtension, which is written to further down.
                CalculateSpatialData();
            }

            int currentY = 0, currentStart = 0, currentEnd = 0;

            int yFirst = m_patch.YFirst;
            // Coordinates are taken relative to the first pixel so the float sums stay small,
            // limiting precision loss on large images.
            Point referencePosition = new Point((float)m_patch.get_TransitionsAt(yFirst).XFirst, (float)yFirst);

            float firstColumn = referencePosition.x;
            float firstRow = referencePosition.y;

            // Check that the area is > 0 to avoid dividing by zero
            if (0 < m_area)
            {
                // The usual calculation but relative to the first position in the patch
                float sumX = 0, sumY = 0, sumXX = 0, sumXY = 0, sumYY = 0;
                PatchScanner it = new PatchScanner(m_patch);

                while (it.Next(ref currentY, ref currentStart, ref currentEnd))
                {
                    float yrelative = currentY - firstRow;
                    float leftX = currentStart - firstColumn;
                    float rightX = currentEnd - firstColumn;

                    // These are sum-of-x terms over the chord in doubled form. For leftX=0 and
                    // rightX=2, tempX=6 and tempY=0, giving down=6, which is twice 0+1+2.
                    float tempY = (leftX - 1) * leftX;
                    float tempX = (rightX + 1) * rightX;
                    float down = tempX - tempY;

                    sumX = down + sumX;

                    float thisx = (rightX - leftX + 1) * yrelative;
                    sumY = thisx + sumY;

                    sumYY = thisx * yrelative + sumYY;

                    sumXY = down * yrelative + sumXY;
                    // This builds six times the sum of x squared. For a chord from 0 to 2 it gives
                    // 5*6=30, and 6*(0+1+4)=30.
                    sumXX = (rightX * 2 + 1) * tempX - (leftX * 2 - 1) * tempY + sumXX;
                }

                // Calculate second moments of area in pixel units, about corners of pixels
                // Area is calculated relative to the first patch position
                float xrelative = sumX / ((float)m_area * 2f);

                m_blobExtension.m_meanX = xrelative + firstColumn;

                float yrelativeMean = sumY / (float)m_area;

                m_blobExtension.m_meanY = yrelativeMean + firstRow;

                float preal = (float)m_area;

                // Central second moments are found as the mean of the squares minus the square of
                // the mean.
                float mu200 = sumXX / (preal * 6) - xrelative * xrelative;
                float mu020 = sumYY / preal - yrelativeMean * yrelativeMean;
                float mu110 = sumXY / (preal * 2) - yrelativeMean * xrelative;

                // Calculate principal moments of area
                float halfSum = mu020 + mu200;
                float halfDifference = (mu200 - mu020) * 0.5f;
                float mysqrt = (float)System.Math.Sqrt(halfDifference * halfDifference + mu110 * mu110);
                halfSum *= 0.5f;

                // Rounding can make the eigenvalue slightly negative, so it is clamped to zero
                // below.
                float minPrincipalMoment = halfSum - mysqrt;
                m_blobExtension.m_minPrincipalMoment = minPrincipalMoment;
                if (minPrincipalMoment < 0)
                    m_blobExtension.m_minPrincipalMoment = 0;

                float maxPrincipalMoment = halfSum + mysqrt;
                m_blobExtension.m_maxPrincipalMoment = maxPrincipalMoment;
                if (maxPrincipalMoment < 0)
                    m_blobExtension.m_maxPrincipalMoment = 0;

                double angleOfLongAxis;
                // When the two moments are equal and there is no cross term, the axis is
                // undefined, so it is reported as zero.
                if (0 == mysqrt)
                {
                    angleOfLongAxis = 0.0;
                }
                else
                {
                    angleOfLongAxis = System.Math.Atan2(mu110, halfDifference) * 0.5;
                }
                m_blobExtension.m_angleOfLongAxis = (float)angleOfLongAxis;
            }
            else
            {
                // Blob Null case
                m_blobExtension.m_minPrincipalMoment = m_blobExtension.m_maxPrincipalMoment =
                    m_blobExtension.m_angleOfLongAxis = 0;
            }
            m_state |= BlobState.validMoment;
        }

        private void NeedSpatialData()
        {
            // If these data are not valid, calculate them
            if ((m_state & BlobState.validSpatial) != BlobState.validSpatial)
            {
                CalculateSpatialData();
            }
        }

        private bool HasSpatialData()
        {
            // It has already been calculated
            return (m_state & BlobState.validSpatial) == BlobState.validSpatial;
        }


        private void CalculateSpatialData()
        {
            // Calculate the minimum and maximum x and y values, and y
            int minX = 0, maxX = 0, minXplusY = 0, maxXplusY = 0, minXminusY = 0, maxXminusY = 0;

            int currentY = 0, currentStart = 0, currentEnd = 0;

            // Measure area in one iterate, sum of pixels
            m_area = 0;

            PatchScanner it = new PatchScanner(m_patch);

            bool notFirstTime = false;
            while (it.Next(ref currentY, ref currentStart, ref currentEnd))
            {
                // Update the area

                if (notFirstTime)
                {
                    // not the first time                    
                    minX = System.Math.Min(minX, currentStart);
                    maxX = System.Math.Max(maxX, currentEnd);
                    minXplusY = System.Math.Min(minXplusY, currentStart + currentY);
                    maxXplusY = System.Math.Max(maxXplusY, currentEnd + currentY);
                    minXminusY = System.Math.Min(minXminusY, currentStart - currentY);
                    maxXminusY = System.Math.Max(maxXminusY, currentEnd - currentY);
                }
                else
                {
                    // This is the first time:
                    minX = currentStart;
                    maxX = currentEnd;
                    minXplusY = currentStart + currentY;
                    maxXplusY = currentEnd + currentY;
                    minXminusY = currentStart - currentY;
                    maxXminusY = currentEnd - currentY;
                    notFirstTime = true;
                }
                // Chord ends are inclusive, so a chord from 3 to 5 adds 3 pixels.
                m_area = (uint)(currentEnd - currentStart) + m_area + 1;
            }

            if (m_blobExtension == null)
            {
                 m_blobExtension = new BlobExtension();
            }

            m_blobExtension.m_minX = minX;
            m_blobExtension.m_maxX = maxX;
            m_blobExtension.m_minXplusY = minXplusY;
            m_blobExtension.m_maxXplusY = maxXplusY;
            m_blobExtension.m_minXminusY = minXminusY;
            m_blobExtension.m_maxXminusY = maxXminusY;

            // Mark the area and the extends as valid
            m_state |= BlobState.validArea | BlobState.validSpatial;
        }

        private void NeedIntensityData()
        {
            if ((m_state & BlobState.validIntensity) != BlobState.validIntensity)
            {
                CalculateIntensityData();
            }
        }

        private bool HasIntensityData()
        {
            return (m_state & BlobState.validIntensity) == BlobState.validIntensity;
        }

        private void CalculateIntensityData()
        {
            // Sums over the pixels of the patch that lie in the plane (x, y) of IntensityImage;
            // without an image, or with no such pixel, every value is zero. Positions are taken
            // relative to the first pixel, as in CalculateMomentData.
            EnsureBlobExtension();
            double sum = 0, sumSquared = 0, sumX = 0, sumY = 0, sumXX = 0, sumXY = 0, sumYY = 0;
            float minIntensity = 0, maxIntensity = 0;
            float firstColumn = 0, firstRow = 0;
            Image image = m_intensityImage;
            if (image != null)
            {
                // Subscribed once, so a change of the image marks these values out of date.
                image.OnImageChange -= new ImageChangeEventHandler(OnIntensityImageChange);
                image.OnImageChange += new ImageChangeEventHandler(OnIntensityImageChange);
            }
            if (image != null && image.IsCreated && !m_patch.IsEmpty)
            {
                int sizeX = image[Axes.X];
                int sizeY = image[Axes.Y];
                firstRow = m_patch.YFirst;
                firstColumn = m_patch.get_TransitionsAt(m_patch.YFirst).XFirst;
                bool first = true;
                int currentY = 0, currentStart = 0, currentEnd = 0;
                PatchScanner it = new PatchScanner(m_patch);
                while (it.Next(ref currentY, ref currentStart, ref currentEnd))
                {
                    if (currentY < 0 || currentY >= sizeY)
                    {
                        continue;
                    }
                    double y = currentY - firstRow;
                    int last = Math.Min(currentEnd, sizeX - 1);
                    for (int column = Math.Max(currentStart, 0); column <= last; column++)
                    {
                        float value = (float)image.get_Pixel(column, currentY);
                        double x = column - firstColumn;
                        if (first || value < minIntensity)
                        {
                            minIntensity = value;
                        }
                        if (first || value > maxIntensity)
                        {
                            maxIntensity = value;
                        }
                        first = false;
                        sum += value;
                        sumSquared += (double)value * value;
                        sumX += value * x;
                        sumY += value * y;
                        sumXX += value * x * x;
                        sumXY += value * x * y;
                        sumYY += value * y * y;
                    }
                }
            }
            m_blobExtension.m_sumIntensity = (float)sum;
            m_blobExtension.m_sumIntensitySquared = (float)sumSquared;
            m_blobExtension.m_minIntensity = minIntensity;
            m_blobExtension.m_maxIntensity = maxIntensity;
            m_blobExtension.m_meanIntensityX = 0;
            m_blobExtension.m_meanIntensityY = 0;
            m_blobExtension.m_minPrincipalMomentOfMass = 0;
            m_blobExtension.m_maxPrincipalMomentOfMass = 0;
            m_blobExtension.m_angleOfLongAxisOfMass = 0;
            if (sum != 0)
            {
                // Central second moments of mass and their principal values, as for the area.
                double meanX = sumX / sum;
                double meanY = sumY / sum;
                m_blobExtension.m_meanIntensityX = (float)(meanX + firstColumn);
                m_blobExtension.m_meanIntensityY = (float)(meanY + firstRow);
                double mu200 = sumXX / sum - meanX * meanX;
                double mu020 = sumYY / sum - meanY * meanY;
                double mu110 = sumXY / sum - meanX * meanY;
                double halfSum = (mu200 + mu020) * 0.5;
                double halfDifference = (mu200 - mu020) * 0.5;
                double root = Math.Sqrt(halfDifference * halfDifference + mu110 * mu110);
                m_blobExtension.m_minPrincipalMomentOfMass = (float)Math.Max(halfSum - root, 0.0);
                m_blobExtension.m_maxPrincipalMomentOfMass = (float)Math.Max(halfSum + root, 0.0);
                if (0 != root)
                {
                    m_blobExtension.m_angleOfLongAxisOfMass = (float)(Math.Atan2(mu110, halfDifference) * 0.5);
                }
            }
            m_state |= BlobState.validIntensity;
        }

        private void InvalidateIntensityData()
        {
            m_state &= ~BlobState.validIntensity;
            if (m_intensityImage != null)
            {
                m_intensityImage.OnImageChange -= new ImageChangeEventHandler(OnIntensityImageChange);
            }
        }

        private void OnIntensityImageChange(Image sender, ImageChangeEvents type)
        {
            // The data is no longer valid
            m_state &= ~BlobState.validIntensity;
            if (m_intensityImage != null)
            {
                m_intensityImage.OnImageChange -= new ImageChangeEventHandler(OnIntensityImageChange);
            }
        }

        private bool HasData(BlobState stateMask)
        {
            return (m_state & stateMask) != 0;
        }
        private void CalculatedData(BlobState stateMask)
        {
            m_state |= stateMask;
        }

        private void InvalidateData(BlobState stateMask)
        {
            m_state &= ~stateMask;
        }

        // Caliper diameter, the largest distance from pixel edge to pixel edge across the Blob area.
        // angle is in radians
        public float get_Feret(float angle)
        {
            // Calculate the vector perpendicular to angle
            float vy = (float) System.Math.Sin(angle);
            if (vy == 0.0f)
            {
                // Zero special case
                return FeretX;
            }
            float vx = (float) System.Math.Cos(angle);
            if (vx == 0.0f)
            {
                // Zero special case
                return FeretY;
            }

            // The sign is flipped so vx is positive; a projection is the same along either
            // direction of the axis.
            if (vx < 0.0f)
            {
                // Ensure that vx is positive
                vx = -vx;
                vy = -vy;
            }

            // vx = cos of angle
            // vy = sin of angle

            if (m_patch.ChordCount == 0)
            {
                return 0.0f;
            }

            bool first = true;
            float minFeret = 0.0f;
            float maxFeret = 0.0f;
            // Only the first and last pixel of each line are projected. Since vx is positive,
            // XFirst gives that line's smallest projection and XLast its largest.
            for (int iLine = 0; iLine < m_patch.YCount; iLine++)
            {
                // Normal to the angle to find the Feret diameter
                int y = m_patch.YValues[iLine];
                PatchLine line = m_patch.get_TransitionsAtIndex(iLine);
                int xStart = line.XFirst;
                float xBase = y * vy;
                float retlocal1 = xStart * vx + xBase;
                float retlocal2 = line.XLast * vx + xBase;
                if (first || retlocal1 < minFeret)
                {
                    minFeret = retlocal1;
                }
                if (first || retlocal2 > maxFeret)
                {
                    maxFeret = retlocal2;
                }
                first = false;
            }
            return maxFeret - minFeret + 1;
        }
        // Return the value of the Blob at the Point
        [System.Runtime.CompilerServices.IndexerName("ContainsPoint")]
        public bool this[Point point]
        {

            get
            {
                Point localPoint = point;
                // 15Aug03 local point should not be relative to position
                int y = (int)System.Math.Floor(localPoint.y);
                // Check that the y is within range:
                if (y >= m_patch.YValues[0] && y <= m_patch.YValues[m_patch.YCount-1])
                {
                    // Patch contains y
                    int x = (int)System.Math.Floor(localPoint.x);
                    // Extents are used as a quick rejection only when they are already cached, so
                    // this lookup never triggers a full scan.
                    if ((m_state & BlobState.validSpatial) == BlobState.validSpatial)
                    {
                        // We can check the extends as well
                        if (x < MinimumX || x > MaximumX)
                        {
                            // x is out of range
                            return false;
                        }
                    }
                    return m_patch[localPoint];
                }

                // Out of range y value
                return false;
            }
        }
        // Return the list of holes within this Blob
        public Blobs Holes
        {
            get
            {
                return m_holes;
            }
        }
        public int HoleCount
        {
            get
            {
                // The patch in each blob within m_holes is the same shape as a region in m_patch

                return m_holes.Count;
            }
        }
        public void FillHoles()
        {
            // The m_holes contains a list of blobs that are the same shape as the holes in the patch.  We fill these
            // holes one by one.

            foreach (Blob hole in m_holes)
            {
                // The parameters of this blob do not change except by filling these holes
                FillPatchHole(hole);
            }

            // The list is cleared only after every hole has been filled, because filling reads
            // each hole's patch.
            m_holes.Clear();

            // Mark the state
            m_state = BlobState.validNone;
        }

        public void FillHole(int index)
        {
            Blob hole = m_holes[index];

            // The parameters of this blob will change by filling a hole
            FillPatchHole(hole);

            // Remove the hole from the list of holes
            m_holes.RemoveAt(index);

            // Mark the state
            m_state = BlobState.validNone;
        }
        public Image IntensityImage
        {
            get
            {
                return m_intensityImage;
            }
            set
            {
                if (!System.Object.ReferenceEquals(value, m_intensityImage))
                {
                    // The intensity statistics of this Blob are no longer valid, and the handler
                    // leaves the old image
                    InvalidateIntensityData();

                    m_intensityImage = value;
                }
            }
        }
        public float IntensityStandardDeviation
        {
            get
            {
                // The true standard deviation of the pixel intensity values, not the R and B values in a colour pixel.
                NeedAreaData();
                if (m_area == 0)
                {
                    return 0.0f;
                }
                NeedIntensityData();
                float var;
                float intensityMean = MeanIntensity;
                // Variance is computed as E[I²] minus E[I]², which can come out slightly negative
                // through rounding, so it is clamped below.
                var = m_blobExtension.m_sumIntensitySquared / (float)System.Math.Round((double)m_area, 0);
                var = var - intensityMean * intensityMean;
                if (var > 0)
                {
                    return (float)System.Math.Sqrt(var);
                }
                else
                {
                    return 0;
                }
            }
        }

        public float MeanIntensity
        {
            get
            {
                NeedAreaData();
                if (m_area == 0)
                {
                    return 0.0f;
                }
                NeedIntensityData();
                return m_blobExtension.m_sumIntensity / (float)System.Math.Round((double)m_area, 0);
            }
        }

        public float TotalIntensity
        {
            get
            {
                NeedIntensityData();

                return m_blobExtension.m_sumIntensity;
            }
        }
        public float MaximumIntensity
        {
            get
            {
                NeedIntensityData();
                return m_blobExtension.m_maxIntensity;
            }
        }
        public float MinimumIntensity
        {
            get
            {
                NeedIntensityData();
                return m_blobExtension.m_minIntensity;
            }
        }
        public float AngleOfLongAxisOfMass
        {

            get
            {
                NeedIntensityData();
                // With zero total intensity, mass weighting is undefined, so the area-based value
                // is returned instead.
                if (0.0f == m_blobExtension.m_sumIntensity)
                {
                    NeedMomentData();
                    return m_blobExtension.m_angleOfLongAxis;
                }
                return m_blobExtension.m_angleOfLongAxisOfMass;
            }
        }

        public float MinorPrincipalSecondMomentMass
        {

            get
            {
                NeedIntensityData();
                if (0.0f == m_blobExtension.m_sumIntensity)
                {
                    NeedMomentData();
                    return m_blobExtension.m_minPrincipalMoment;
                }
                return m_blobExtension.m_minPrincipalMomentOfMass;
            }
        }
        public float MajorPrincipalSecondMomentMass
        {

            get
            {
                NeedIntensityData();
                if (0.0f == m_blobExtension.m_sumIntensity)
                {
                    NeedMomentData();
                    return m_blobExtension.m_maxPrincipalMoment;
                }
                return m_blobExtension.m_maxPrincipalMomentOfMass;
            }
        }
        public float MinorPrincipalSecondMoment
        {

            get
            {

                NeedMomentData();

                return m_blobExtension.m_minPrincipalMoment;
            }
        }
        public float MajorPrincipalSecondMoment
        {

            get
            {
                NeedMomentData();

                return m_blobExtension.m_maxPrincipalMoment;
            }
        }
        public uint EdgeProjectionY
        {

            get
            {
                NeedPerimeterData();
                return m_blobExtension.m_edgeProjectionY;
            }
        }
        public uint EdgeProjectionX
        {

            get
            {
                // This value is already calculated as the ChordCount
                return (uint)m_patch.ChordCount;
            }
        }
        public int MaximumY
        {
            get
            {
                // YCount should be > 0 if a Blob is constructed
                return (int)m_patch.YValues[m_patch.YCount-1];
            }
        }
        public int MinimumY
        {

            get
            {
                // YCount should be > 0 if a Blob is constructed
                return (int)m_patch.YValues[0];
            }
        }

        public int MaximumX
        {

            get
            {
                NeedSpatialData();
                return m_blobExtension.m_maxX;
            }
        }
        public int MinimumX
        {

            get
            {
                NeedSpatialData();
                return m_blobExtension.m_minX;
            }
        }
        public uint FeretY
        {
            get
            {
                return (uint)(m_patch.YValues[m_patch.YCount-1] - m_patch.YValues[0] + 1);
            }
        }
        public uint FeretX
        {

            get
            {
                NeedSpatialData();
                // Extents are inclusive, so a blob spanning x from 2 to 4 has a width of 3.
                return (uint)(1 - m_blobExtension.m_minX + m_blobExtension.m_maxX);
            }
        }
        public float FeretXY135
        {

            get
            {
                NeedSpatialData();
                // NativeFunctions.DiagonalScale converts a difference in x plus y into a distance along
                // the diagonal.
                return (m_blobExtension.m_maxXplusY - m_blobExtension.m_minXplusY) * NativeFunctions.DiagonalScale + 1.0f;
            }
        }
        public float FeretXY45
        {

            get
            {
                NeedSpatialData();
                return (m_blobExtension.m_maxXminusY - m_blobExtension.m_minXminusY) * NativeFunctions.DiagonalScale + 1.0f;
            }
        }
        public Point CentreOfMass
        {

            get
            {
                NeedIntensityData();
                if (0.0f == m_blobExtension.m_sumIntensity)
                {
                    return CentreOfArea;
                }

                return new Point(m_blobExtension.m_meanIntensityX, m_blobExtension.m_meanIntensityY);
            }
        }
        public Point CentreOfArea
        {

            get
            {
                NeedMomentData();

                return new Point(m_blobExtension.m_meanX, m_blobExtension.m_meanY);
            }
        }
        public Point ReferencePosition
        {

            get
            {
                int y = m_patch.YFirst;
                // Reference position of this Patch. The Patch Position is relative to this, not real-world values
                return new Point((float)m_patch.get_TransitionsAt(y).XFirst, (float)y);
            }
        }
        public float AngleOfLongAxis
        {

            get
            {
                NeedMomentData();

                return m_blobExtension.m_angleOfLongAxis;
            }
        }
        public float Circularity
        {
            get
            {
                NeedAreaData(); // Need Area
                if (m_area == 0)
                {
                    // Zero area, zero circularity
                    return 0.0f;
                }
                NeedPerimeterData();


                float perim = m_blobExtension.m_perimeter;
                // Circularity is 4πA/P², which is about 1 for a disc and smaller for elongated or
                // ragged shapes.
                float c = (float)(m_area * 4.0 * System.Math.PI / (perim * perim));
                return c;
            }
        }
        public float Perimeter
        {

            get
            {
                NeedPerimeterData();

                return m_blobExtension.m_perimeter;
            }
        }

        public UInt32 Area
        {
            get
            {
                NeedAreaData();
                return m_area;
            }
        }
        public bool TouchesEdge(int sizeX, int sizeY)
        {
            NeedSpatialData();
            // Edge pixels have indices from 0 to size minus 1. MaximumY reads YValues, so it needs
            // no spatial data.
            return m_blobExtension.m_minX == 0 || m_patch.YValues[0] == 0 || MaximumX == sizeX - 1 ||
                   MaximumY == sizeY - 1;
        }

        public Patch Patch
        {
            get
            {
                return m_patch;
            }
            set
            {
                m_patch = value;
                CalculateAnalysisData();
            }
        }

        // This should be the only method that may change a Patch since it will clear the state flags
        internal void AddChord(int y, int xStart, int xEnd)
        {
            m_patch.AddChord(y, xStart, xEnd);
            m_state = BlobState.validNone;
        }
        private void InvalidateParameters()
        {
            m_state = BlobState.validNone;
        }
        private void EnsureBlobExtension()
        {
            if (m_blobExtension == null)
            {
                m_blobExtension = new BlobExtension();
            }
        }

        private static bool s_root1PlusNSquaredTableInitialised = false;
        /// <summary>
        /// This table caches sqrt(n²+1) for n up to 255. Larger lengths are computed directly, and
        /// EnsureRoot1PlusNSquared must have run before the table is read.
        /// </summary>
        private static float[] s_root1PlusNSquaredTable = new float[256];

        private static void EnsureRoot1PlusNSquared()
        {
            if (!s_root1PlusNSquaredTableInitialised)
            {
                // Root(n-squared + 1) used in the calculation of the blob perimeter
                for (int i = 0; i < 256; i++)
                {
                    float n = i;
                    s_root1PlusNSquaredTable[i] = (float)Math.Sqrt(n * n + 1f);
                }

                s_root1PlusNSquaredTableInitialised = true;
            }
        }

        private static float Root1PlusNSquared(uint length)
        {
            if (length >= 256)
            {
                float fLength = length;
                return (float)Math.Sqrt(fLength * fLength + 1.0f);
            }
            return s_root1PlusNSquaredTable[length];
        }

        /// <summary>
        /// A run of n pixels is treated as a slanted step of length sqrt(n²+1). For n=0 this gives
        /// 1, and for n=3 it gives about 3.16.
        /// </summary>
        private static unsafe void AccountForHorizontalEdge(int start, int end, float* perimeter, uint* edgeProjectionY, uint* corners)
        {
            *corners += 2;
            uint sizeOfLine = (uint)(end - start);
            
            float edgeDiff;
            if (sizeOfLine >= 256)
            {
                float fSize = sizeOfLine;
                edgeDiff = (float)Math.Sqrt(fSize * fSize + 1.0f);
            }
            else
                edgeDiff = s_root1PlusNSquaredTable[sizeOfLine];
            
            *perimeter += edgeDiff;
            *edgeProjectionY += sizeOfLine;
        }
                
        private static unsafe void AccountForVerticalEdge(Dictionary<int, uint> verticalEdgeCounts, int x, float* perimeter)
        {
            uint size = verticalEdgeCounts[x];
            float edgeDiff;
            
            if (size >= 256)
            {
                float fSize = size;
                edgeDiff = (float)Math.Sqrt(fSize * fSize + 1.0f);
            }
            else
                edgeDiff = s_root1PlusNSquaredTable[size];
            
            *perimeter += edgeDiff;

            // Removing the entry means a later edge at the same x starts counting from zero.
            verticalEdgeCounts.Remove(x);
        }

        private void FillPatchHole(Blob hole)
        {

            // The patches are the same shape but different origin, so iterate over the same y values
    
            for (int iLine = 0; iLine < hole.m_patch.YCount; iLine++)
            {
                // Find the corresponding patch line in the holes blob:
                int y = hole.m_patch.YValues[iLine];
                PatchLine holeLine = hole.m_patch.get_TransitionsAtIndex(iLine);

                // And in our patch:
                PatchLine line = m_patch.get_TransitionsAt(y);

                // Recruit the same code as the Holes filter:
                line.FillHoles(holeLine);
            }
        }
        internal void Draw(Image image, float value)
        {
            m_patch.Draw(image, value);
            GC.KeepAlive(image);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            // Custom dispose logic goes here.
            if (bDisposing) 
            {
                ReleaseIntensityImage();
            }
        }

    #region IDisposable Members

        public void Dispose()
        {
            // Call our helper method.
            // Specifying true means it's an explicit call to Dispose(),
            // not called indirectly by the garbage collector.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
#endregion 
    }
}
