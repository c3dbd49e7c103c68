#region Using directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;

#endregion

namespace Altevan.ImageObjects
{
	/// <summary>
	/// Represents an arbitrary collection of pixels that form a single 'blob'.
	/// <p>
	///	Also referred to as 'Binary blobs', 'Two-dimensional domain', and 'structuring element'
	///	</p>
	///	<p>
	///	This can be used for example to detect a blob within an image using Image.Threshold
	///	or to measure its properties for example size and centroid using Image.Measure
	///	</p>
	///	<p>
	///	The blob may have holes and may be non-continguous.
	///	</p>
	///	<p>
	///	Patches come in several flavours, a Patch of zero size - equivalent of an empty set, a patch as an arbitrary pixel set,
	///	a patch as a point, a patch as a line, a patch as a circle, a patch as a polygon, a patch as a rectangle.
	///	</p>
	///	<p>
	///	The Patch can be constructed to have any shape.
	/// It is serialized and valid for xml and binary types.
	///	</p>
	/// <p>All patches have an origin at (0,0) and are defined in the +ve domain beyond that.
	/// </p>
	///	<p>
	///An empty patch is defined in the limit as having an infinite area, and a centroid at (0,0)
	///A patch as a point has infinitely small area (with supporting definitions using limiting functions).
	///</p>
	/// </summary>
    [Serializable]
    public partial class Patch : ISerializable 
	{
        private SortedList<int, PatchLine> m_transitions;

		#region Construction Destruction

        protected Patch(SerializationInfo info, StreamingContext context)
        {
            // The key "Transitions" must match the name written in GetObjectData, or
            // deserialization fails.
            m_transitions = (SortedList<int, PatchLine>)
                info.GetValue("Transitions", typeof(SortedList<int, PatchLine>));
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Transitions", m_transitions);
        }

		/// <summary>
		/// Constructs a Patch which is a duplicate of the specified Patch.
		/// </summary>
		/// <param name="other">The Patch to duplicate.</param>
		public Patch(Patch other)
		{
            m_transitions = new SortedList<int, PatchLine>();
			Copy(other);
		}

		/// <summary>
		/// Constructs a Patch from the specified set of points which form simple polygon.
		/// </summary>
		/// <param name="polygon">The list of points which form a simple polygon.</param>
		/// <remarks>
		/// By default the Point to Patch boundary mapping uses Patch.MapPoint.MapSideInwards
		/// and Patch.MapPointInterpolation.Pixelwise.
		/// </remarks>
		public Patch(IEnumerable<Point> polygon)
		{
            m_transitions = new SortedList<int, PatchLine>();
			FromPolygon(polygon);
		}

		/// <summary>
		/// Constructs a Patch from the specified set of points which form simple polygon.
		/// </summary>
		/// <param name="polygon">The list of points which form a simple polygon.</param>
		/// <remarks>
		/// By default the Point to Patch boundary mapping uses Patch.MapPoint.MapSideInwards
		/// and Patch.MapPointInterpolation.Pixelwise.
		/// </remarks>
		public Patch(IEnumerable<PointF> polygon)
		{
            m_transitions = new SortedList<int, PatchLine>();
			FromPolygon(polygon);
		}

		/// <summary>
		/// Constructs a Patch from the specified set of points which form simple polygon, using System.Drawing.Point.
		/// </summary>
		/// <param name="polygon">The list of points which form a simple polygon.</param>
		/// <remarks>
		/// By default the Point to Patch boundary mapping uses Patch.MapPoint.MapSideInwards
		/// and Patch.MapPointInterpolation.Pixelwise.
		/// </remarks>
		public Patch(IEnumerable<System.Drawing.Point> polygon)
		{
            m_transitions = new SortedList<int, PatchLine>();
			FromPolygon(polygon);
		}

		/// <summary>
		/// Constructs any Patch from any Image and two thresholds.
		/// </summary>
		/// <param name="image">Binarized image from which to generate the Patch.</param>
		/// <param name="pixelMin">
		/// Threshold value from which to start looking for subject pixels, e.g. the control
		/// point of binarization.
		/// </param>
		/// <param name="pixelMax">
		/// Threshold value from which to extend the search around the subject pixels, e.g. the desired 
		/// size of the region.
		/// </param>
		public Patch(Image image, double pixelMin, double pixelMax)
		{
            m_transitions = new SortedList<int, PatchLine>();
			Detect(image, (float) pixelMin, (float) pixelMax);
            // The image is kept reachable until Detect has returned.
            GC.KeepAlive(image);
		}

		/// <summary>
		/// Constructs a Patch of zero size.
		/// </summary>
		public Patch()
		{
            m_transitions = new SortedList<int, PatchLine>();
		}
		#endregion

		#region Duplication and comparing.

		/// <summary>
		/// Copies the content of another Patch to this one.
		/// </summary>
		/// <param name="other">The Patch to copy.</param>
		public void Copy(Patch other)
        {
            // Each line is copied into a new PatchLine, so this patch and other never share line
            // objects. The copy is built apart and swapped in, so copying a patch onto itself
            // keeps it.
            SortedList<int, PatchLine> transitions = new SortedList<int, PatchLine>();
            foreach (KeyValuePair<int, PatchLine> t in other.m_transitions)
            {
                PatchLine line = new PatchLine();
                line.Copy(t.Value);
                transitions.Add(t.Key, line);
            }
            m_transitions = transitions;
		}

        /// <summary>
        /// Compares two Patch objects for equal shape
        /// </summary>
        /// <param name="a">First Patch object</param>
        /// <param name="b">Second Patch object</param>
        /// <returns>true if the two Patch objects are both valid AND represent the same shape as defined by the pixels of its boundary; otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool AreEqual(Patch a, Patch b)
		{
			// This check returns before any field access, which covers the case where both
			// arguments are the same instance.
			if ( a == b )
			{
				return(true);
			}
			else if ( a == null || b == null )
			{
				return(false);
			}
			else
			{
				// SortedList keys come back in ascending order, so comparing them index by index
				// checks that both patches occupy the same rows. Lines are only compared once all
				// row keys match.
				IList<int> al = a.m_transitions.Keys;
				IList<int> bl = b.m_transitions.Keys;
				int count = al.Count;
				if ( bl.Count != count )
				{
					return(false);
				}
				for(int i = 0; i < count ; ++i)
				{
					if ( al[i] != bl[i] )
					{
						return(false);
					}
				}
				IList<PatchLine> av = a.m_transitions.Values;
				IList<PatchLine> bv = b.m_transitions.Values;
				for(int i = 0; i < count ; ++i)
				{
					if ( av[i].IsUnequalTo(bv[i]) )
					{
						return(false);
					}
				}
				return(true);
			}
		}

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqualTo(Patch other)
		{
			return( AreEqual(this, other) );
		}

        /// <summary>
        /// Compares two Patch objects for unequal shape
        /// </summary>
        /// <param name="a">First Patch object</param>
        /// <param name="b">Second Patch object></param>
        /// <returns>false if the two Patch objects are both valid AND represent the same shape as defined by the pixels of their boundaries; otherwise true.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool AreUnequal(Patch a, Patch b)
        {
            return AreEqual(a, b) == false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsUnequalTo(Patch other)
        {
            return AreEqual(this, other) == false;
        }
		#endregion

		#region Dimensions.

        /// <summary>
        /// Gets a boolean indicating whether there are pixel coordinates defined in this Patch 
        /// instance.
        /// </summary>
        /// <value>
        /// <c>True</c> if there are no pixel coordinates defined in this Patch instance,
        /// <c>false</c> if there is at least one pixel coordinate defined in this Patch instance.
        /// </value>
        public bool IsEmpty 
		{
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_transitions.Count == 0;
            }
		}

		/// <summary>
		/// Removes all coordinates in this Patch, causing IsEmpty to then return true.
		/// </summary>
		public void Clear()
		{
			m_transitions.Clear();
		}
		#endregion

		#region Properties and patchDatas.

		/// <summary>
		/// Gets the patchDatas of fixed sets of coordinates.  Otherwise it will be returned but with zero count.
		/// </summary>
		/// <param name="y">The 'scan line' of interest.</param>
        [System.Runtime.CompilerServices.SpecialName]
		public PatchLine get_TransitionsAt(int y) 
		{
            // A missing row returns a new, empty line that is not stored. Changes made to it do
            // not reach this patch.
            SortedList<int, PatchLine> transitions = m_transitions;
            PatchLine line = null;
            PatchLine result;
            if (transitions.TryGetValue(y, out line))
            {
                result = line;
            }
            else
            {
                result = new PatchLine();
            }
            return result;
		}

		/// <summary>
		/// Gets the patchDatas of fixed sets of coordinates at the specfied index.
		/// </summary>
		/// <param name="index">the index of the items within the transition lines.</param>
        [System.Runtime.CompilerServices.SpecialName]
        public PatchLine get_TransitionsAtIndex(int index)
        {
            // This indexes rows in ascending y order, not by y value.
            return m_transitions.Values[index];
        }

		/// <summary>
		/// Gets all of the transition lines available in this instance.  Each line has a unique y value.
		/// </summary>
        public IList<PatchLine> Transitions
        {
            get { return m_transitions.Values; }
        }

        /// <summary>
		/// Adds a horizontal chord from (x1,y) to (x2,y) + (1,0) to the boundary.
		/// </summary>
		/// <param name="y">y coordinate of chord.</param>
        /// <param name="xStart">x coordinate of the start of the chord.</param>
        /// <param name="xEnd">x coordinate of the end of the chord.</param>
        public void AddChord(int y, int xStart, int xEnd)
        {
            SortedList<int, PatchLine> transitions = m_transitions;
            PatchLine points = null;
            PatchLine boundary;

            if (transitions.TryGetValue(y, out points))
            {
                boundary = points;
            }
            else
            {
                points = new PatchLine();
                transitions.Add(y, points);
                boundary = points;
            }
            // A PatchLine holds pairs of [start, end+1), so the last stored value is an exclusive
            // end. The fast append path is only taken when the new chord starts strictly after
            // that end. For example, the runs [2,5] (pixels 2..4) plus AddChord(y, 7, 9) give
            // [2,5,7,10].
            if (points.Count == 0 || xStart > boundary[boundary.Count - 1]) //common case is to add at end of list
            {
                boundary.Add(xStart);
                // The end is stored one past the last pixel, so a chord xStart..xEnd covers xEnd -
                // xStart + 1 pixels.
                boundary.Add(xEnd + 1);
            }
            else
            {
                // Stored runs that overlap or touch the new chord are joined with it, so the line
                // stays sorted start/end pairs. For example, [2,5] plus 5..6 gives [2,7], and
                // [2,5,8,10] plus 4..8 gives [2,10].
                int end = xEnd + 1;
                int index = 0;
                while (index < boundary.Count && boundary[index + 1] < xStart)
                {
                    index += 2;
                }
                int last = index;
                while (last < boundary.Count && boundary[last] <= end)
                {
                    xStart = Math.Min(xStart, boundary[last]);
                    end = Math.Max(end, boundary[last + 1]);
                    last += 2;
                }
                boundary.RemoveRange(index, last - index);
                boundary.Insert(index, xStart);
                boundary.Insert(index + 1, end);
            }
        }

        /// <summary>
		/// Adds a horizontal chord from (x1,y) to (x2,y) + (1,0) to the boundary.
		/// No checking is performed, so only use when you know that xStart > the last added item.
		/// </summary>
		/// <param name="y">y coordinate of chord.</param>
        /// <param name="xStart">x coordinate of the start of the chord.</param>
        /// <param name="xEnd">x coordinate of the end of the chord.</param>
        internal void AddContinueChord(int y, int xStart, int xEnd)
        {
            SortedList<int, PatchLine> transitions = m_transitions;
            PatchLine points = null;
            PatchLine boundary;

            if (transitions.TryGetValue(y, out points))
            {
                boundary = points;
            }
            else
            {
                points = new PatchLine();
                transitions.Add(y, points);
                boundary = points;
            }
            // Chords must arrive in increasing x on each line. A chord that starts at or before
            // the current exclusive end is joined to the last run by overwriting that end. For
            // example, [2,5] plus 5..7 gives [2,8], while [2,5] plus 6..7 gives [2,5,6,8].
            int count = points.Count;
            if (count == 0)
            {
                boundary.Add(xStart);
                boundary.Add(xEnd + 1);
            }
            else
            {
                int index = count - 1;
                if (xStart <= boundary[index])
                {
                    // This overwrite assumes xEnd + 1 is not less than the stored end, so the
                    // caller must not pass a chord that lies inside the last run.
                    boundary[index] = xEnd + 1;
                }
                else
                {
                    boundary.Add(xStart);
                    boundary.Add(xEnd + 1);
                }
            }
		}

        /// <summary>
        /// Returns the y values of the transition lines. 
        /// The ordering is such as to allow for a sorted order.
        /// </summary>
        /// <value>Ordered list of y values of the currently defined transition lines</value>
        public IList<int> YValues
        {
            get
            {
                return m_transitions.Keys;
            }
        }
        
        /// <summary>
        /// Gets the total number of y transitions in this Patch object.
        /// </summary>
        /// <value>Integer count</value>
        public int YCount
        {
            get
            {
                return m_transitions.Count;
            }
        }

        /// <summary>
        /// Gets the Y offset of the first non-zero transition line in this Patch object.
        /// </summary>
        /// <value>Integer offset</value>
        public int YFirst
        {
            get
            {
                // Keys[0] throws on an empty patch, so check IsEmpty first.
                return m_transitions.Keys[0];
            }
        }

        /// <summary>
        /// Gets the Y offset of the last non-zero transition line in this Patch object. 
        /// </summary>
        /// <value>Integer offset</value>
        public int YLast
        {
            get
            {
                // Like YFirst, this throws on an empty patch.
                return m_transitions.Keys[m_transitions.Count - 1];
            }
        }

        /// <summary>
		/// Gets the total number of chords in this Patch object.
		/// </summary>
		public int ChordCount
        {
            get
            {
                SortedList<int, PatchLine> list = m_transitions;
                int result = 0;
                int key = list.Keys.Count ;
                for(int i = 0 ; i < key ; ++i )
                {
                    result += list.Values[i].Count;
                }
                // Every chord contributes a start and an end entry, so the total count is halved.
                return result / 2;
            }
        }

		/// <summary>
		/// Gets the total number of pixels within this patch.
		/// </summary>
		public uint Area
        {
            get
            {
                uint count = 0;
                PatchScanner chord = new PatchScanner(this);
				int y = 0;
                int xStart = 0;
				int xEnd = 0;
				while (chord.Next(ref y, ref xStart, ref xEnd))
				{
					// The reader reports xEnd inclusively, so each chord adds xEnd - xStart + 1
					// pixels. The sum is kept as uint.
					count += ((uint) (xEnd - xStart) + 1);
				}
                return count;
            }
        }

		
		/// <summary>
		/// Finds out whether or not a specific location in a Patch object is defined as one of
		/// the coordinates defining one of the transitions within this Patch object.
		/// </summary>
		/// <param name="point">Subpixel (or otherwise) location</param>
		/// <returns>true if the subpixel (or otherwise) is within the patch boundary, otherwise false</returns>
        [System.Runtime.CompilerServices.IndexerName("ContainsPoint")]
        public bool this[Point point]
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                PatchLine currentTransitions = null;

                // Coordinates are floored before the lookup, so any location inside a pixel maps
                // to that pixel's row and column.
                int y = (int)Math.Floor((double)point.y);
                int x = (int)Math.Floor((double)point.x);

                currentTransitions = null;
                // A row with no stored line holds no pixels.
                if (m_transitions.TryGetValue(y, out currentTransitions) == false)
                {
                    return false;
                }
                int left=0;
                // The search runs over run indices, not list indices. Run k occupies positions 2k
                // (start) and 2k+1 (exclusive end). For example, with [2,5,8,10] and x = 4, the
                // first probe is run 0: 2 <= 4 and 5 > 4, so the result is true.
                int right=currentTransitions.Count/2 - 1;
                while(left<=right)
                {
                    int mid=(left+right)/2;
                    if(currentTransitions[mid*2]>x)
                    {
                         right=mid-1;
                    }
                    else if(currentTransitions[mid*2+1]>x)
                    {
                        return true;
                    }
                    else //currentTransitions[mid*2+1]<=x
                    {
                        left=mid+1;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The polygonal chain which defines the bounds of this Patch.
        /// <p>
        /// The first and last points are identical.
        /// </p>
        /// </summary>
        public ReadOnlyCollection<System.Drawing.Point> BoundaryPolygon
        {
            get
            {
                PatchChordIterator boundaryA = new PatchChordIterator(this);
                List<System.Drawing.Point> points = new List<System.Drawing.Point>();
                PatchChordIterator boundaryB = new PatchChordIterator(this);
                bool xAxisDown = true;
                // The outline starts at the first chord and then alternates between vertical and
                // horizontal steps. xAxisDown flips after every run of steps.
                AddNode(points, boundaryA, true);
                while (true)
                {
                    if (boundaryB.FindOverlapping(boundaryA, xAxisDown))
                    {
                        for (; ; )
                        {
                            PatchChordIterator candidate = new PatchChordIterator(this);
                            bool boundaryA2 = !xAxisDown; 
						    // If a neighbouring chord on the other side also overlaps boundaryB,
						    // the outline turns there instead of continuing along boundaryB: it goes
						    // round the gap between them along boundaryB's row.
						    if (candidate.FindToSideOf(boundaryA, boundaryA2) && candidate.OverlapsX(boundaryB))
						    {
							    foreach (int x in new int[] { boundaryA[xAxisDown].X, candidate[boundaryA2].X })
							    {
								    AddNode(points, new System.Drawing.Point(Math.Max(boundaryB.XStart, Math.Min(x, boundaryB.XEnd)), boundaryB[true].Y));
							    }
							    boundaryA.CopyPosition(candidate);
							    break;
						    }
                            AddNode(points, boundaryB, xAxisDown);
                            boundaryA.CopyPosition(boundaryB);
						    if (boundaryA.AtStart)
						    {
                                // The walk has returned to its starting chord. The first point is
                                // repeated so the polygon is closed, which is why the first and
                                // last points are identical.
                                AddNode(points, points[0]);
							    return(points.AsReadOnly());
						    }
						    if (!boundaryB.FindOverlapping(boundaryA, xAxisDown))
						    {
							    break;
						    }
                        }
                    }

                    xAxisDown = !xAxisDown;
                    AddNode(points, boundaryA, xAxisDown);
                    if (boundaryA.AtStart)
                    {
                        AddNode(points, points[0]);
                        return(points.AsReadOnly());
                    }
                }
            }
        }
		#endregion

		#region Logical operators.

		/// <summary>
		/// Combines the Patch object using a logical AND.
		/// </summary>
        /// <param name="other">The Patch object to combine with this instance.</param>
		public void LogicalAND(Patch other)
		{
            // The combination reads this and other and writes its result back into this patch.
            PatchCombinationSequencerLogicalAND combination = new PatchCombinationSequencerLogicalAND(this, other);
			CombineChords(this, combination);
		}


		/// <summary>
		/// Combines the Patch object using a logical OR.
		/// </summary>
        /// <param name="other">The Patch object to combine with this instance.</param>
		public void LogicalOR(Patch other)
		{
            PatchCombinationSequencerLogicalOR combination = new PatchCombinationSequencerLogicalOR(this, other);
			CombineChords(this, combination);
		}

		/// <summary>
		/// Combines the Patch object using a logical AND NOT.
		/// </summary>
        /// <param name="other">The Patch object to combine with this instance.</param>
		public void LogicalANDNOT(Patch other)
		{
            PatchCombinationSequencerLogicalANDNOT combination = new PatchCombinationSequencerLogicalANDNOT(this, other);
			CombineChords(this, combination);
		}
		
		/// <summary>
		/// Combines the Patch object using a logical EXCLUSIVE OR.
		/// </summary>
        /// <param name="other">The Patch object to combine with this instance.</param>
		public void LogicalEXCLUSIVEOR(Patch other)
		{
            PatchCombinationSequencerLogicalEXCLUSIVEOR combination = new PatchCombinationSequencerLogicalEXCLUSIVEOR(this, other);
			CombineChords(this, combination);
		}

		/// <summary>
		/// Determines whether any of the pixels in this Patch is also in the other Patch object.
		/// </summary>
		/// <param name="other">The Patch object to combine with this instance.</param>
		/// <returns> True if the Patch intersects other
		/// 2D Intersection geometric operation where any of the coordinates of the this Patch intersects the
		/// coordinates of other; otherwise false.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
        public bool Intersects(Patch other)
		{
			// TestCombineChords only reports whether the AND would produce any pixel; neither
			// patch is changed.
			return(TestCombineChords( new PatchCombinationSequencerLogicalAND(this, other) ));
		}

        /// <summary>
        /// Determines whether all of the pixels in this Patch covers the coordinates of the other Patch object.
        /// </summary>
        /// <param name="other">The Patch object to combine with this instance.</param>
        /// <returns>
        /// true if the Patch covers other instance; otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SupersetOf(Patch other)
		{
			// other minus this is empty exactly when this covers every pixel of other.
			return( TestCombineChords( new PatchCombinationSequencerLogicalANDNOT(other, this) ) == false );
		}

		/// <summary>
		/// Determines whether all the coordinates of this Patch are within the pixels of the other Patch object.
		/// </summary>
		/// <param name="other">The Patch object to combine with this instance.</param>
		/// <returns>true if the Patch is within the other instance; otherwise false</returns>
		[return: MarshalAs(UnmanagedType.U1)]
        public bool SubsetOf(Patch other)
		{
			// This minus other is empty exactly when every pixel of this lies in other.
			return( TestCombineChords( new PatchCombinationSequencerLogicalANDNOT(this, other) ) == false );
		}
		#endregion

		#region Detection methods.

		/// <summary>
		/// Determines whether or not a Patch can be generated from the specified image object -
		/// an image region with a value greater than the given pixelMin.
		/// </summary>
		/// <param name="image">Binarized image from which to generate the Patch.</param>
		/// <param name="pixelMin">Threshold value from which to start looking for subjected pixels, e.g. the control point of binarization.</param>
		/// <exception cref="System.ArgumentNullException">When image is null.</exception>
		/// <exception cref="System.ObjectDisposedException">When image is already disposed.</exception>
		public void Detect(Image image, float pixelMin)
		{
			Detect(image, pixelMin, float.MaxValue);
            // The image is kept reachable until the full Detect call has returned.
            GC.KeepAlive(image);
		}

		/// <summary>
		/// Replaces this Patch with the pixels of the image plane (x, y) whose value is greater than
		/// pixelMin and not greater than pixelMax. An image that is not created gives an empty Patch.
		/// </summary>
		/// <param name="image">Image from which to generate the Patch.</param>
		/// <param name="pixelMin">Pixels must be above this value.</param>
		/// <param name="pixelMax">Pixels must be at or below this value.</param>
		/// <exception cref="System.ArgumentNullException">When image is null.</exception>
		/// <exception cref="System.ObjectDisposedException">When image is already disposed.</exception>
		public void Detect(Image image, float pixelMin, float pixelMax)
		{
			if (null == image)
			{
				throw new System.ArgumentNullException("image");
			}
			int sizeX = image[Axes.X];
			int sizeY = image[Axes.Y];
			m_transitions.Clear();
			if (image.IsCreated == false)
			{
				return;
			}
			for (int y = 0; y < sizeY; ++y)
			{
				int start = -1;
				for (int x = 0; x <= sizeX; ++x)
				{
					double value = x < sizeX ? image.get_Pixel(x, y) : double.NaN;
					if (value > pixelMin && value <= pixelMax)
					{
						if (start < 0)
						{
							start = x;
						}
					}
					else if (start >= 0)
					{
						AddContinueChord(y, start, x - 1);
						start = -1;
					}
				}
			}
			GC.KeepAlive(image);
		}
		#endregion

		#region Creation methods.

		/// <summary>
		/// Creates a rectangular Patch starting at {0,0} with a size defined by the specified image
		/// where each location will be included.
		/// </summary>
		/// <param name="im">Sets the size of the created Patch - subject image.</param>
		/// <exception cref="System.ArgumentNullException">When image is null.</exception>
		public static Patch Rectangle(Image im)
		{
			if (null == im )
			{
				throw new System.ArgumentNullException("image");
			}
			else if (im.IsCreated == false)
			{
				return new Patch();
			}

            int sizeX = im[Axes.X];
            int sizeY = im[Axes.Y];
			// The image is kept reachable until its sizes have been read.
			GC.KeepAlive(im);
			return Rectangle(0, 0, sizeX, sizeY);
		}
		
		/// <summary>
		/// Creates a rectangular Patch starting at {x,y} with a size defined by the specified parameters
		/// where each location will be included.
		/// </summary>
		/// <param name="x">Locates the created Patch - x coordinate of the bottom-left corner.</param>
		/// <param name="y">Locates the created Patch - y coordinate of the bottom-left corner.</param>
		/// <param name="sizeX">Sets the size of the created Patch in x direction.</param>
		/// <param name="sizeY">Sets the size of the created Patch in y direction.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">When sizeX is zero or less.</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">When sizeY is zero or less.</exception>
		public static Patch Rectangle(int x, int y, int sizeX, int sizeY)
		{
			// Zero or negative sizes are rejected before any rows are built.
			if ( sizeX <= 0 )
            {
                throw new ArgumentOutOfRangeException("sizeX", "Must be >0");
            }
            else if (sizeY <= 0)
            {
                throw new ArgumentOutOfRangeException("sizeY", "Must be >0");
            }
		
			Altevan.ImageObjects.Patch result = new Altevan.ImageObjects.Patch();
            // Each row gets one chord covering x..x + sizeX - 1. For example, x = 2 and sizeX = 3
            // are stored as [2,5].
            int end;
            int yline = y;
            end = y + sizeY;
            if (y < end)
            {
                int x2 = sizeX + x - 1;
                do
                {
                    result.AddChord(yline, x, x2);
                    ++yline;
                }
                while (yline < end);
            }
			return(result);
		}
		
		/// <summary>
		/// Creates a circular Patch with a centre located at {cx,cy} and with a radius given.
		/// Uses and extended version of the Bresenham algorithm. 
		/// </summary>
		/// <param name="cx">The x coordinate of the centre of the circle.</param>
		/// <param name="cy">The y coordinate of the centre of the circle.</param>
		/// <param name="radius">Defines the circle size.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">When radius is less than zero.</exception>
		public static Patch Circle(float cx, float cy, float radius)
		{
			if ( radius < 0 )
            {
                throw new ArgumentOutOfRangeException("radius", "Must be >=0");
            }
			
            int y;
            float temp, temp2;
            int ymax, ymin;

            Patch result = new Patch();
            // Rows are limited to integer y within [cy - radius, cy + radius]. Each chord is the
            // pixels whose x lies within the circle on that row.
            ymin = (int)Math.Ceiling(cy - radius);
            ymax = (int)Math.Floor(cy + radius);
            y = ymin;
			if ( y <= ymax )
			{
                // Only rows strictly inside the circle get a chord, because temp2 must be
                // positive. A radius of 0 therefore returns an empty patch, not a single pixel.
                float r2 = radius * radius;
				do
				{
                    //Just like the circle method, first identify left and right limits of this chord
					temp = y - cy;
					temp2 = r2 - temp * temp;
                    if (temp2 > 0)
                    {
                        temp = (float)Math.Sqrt(temp2);
                        result.AddChord(y,
                                        (int)Math.Ceiling(cx - temp),
                                        (int)Math.Floor(temp + cx));
                    }
					++y;
				}
                while(y <= ymax);
			}
			return(result);
		}
		
		/// <summary>
		/// Creates a sector Patch which is a wedge section of a circle.
		/// This is equivalent to calling AnnularSector with an inner diameter of zero.
		/// <p>
		/// Both the angleEnd and the angleStart are measured clockwise from 12 o'clock.
		/// </p>
		/// </summary>
		/// <param name="centreX">Coordinate of the centre of the circle.</param>
		/// <param name="centreY">Coordinate of the centre of the circle.</param>
		/// <param name="radius">Defines the circle size.</param>
		/// <param name="angleStart">Angle of curvature start, in radians.</param>
		/// <param name="angleEnd">Angle of curvature end, in radians.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">When radius is Less than zero.</exception>
        public static Patch Sector(float centreX, float centreY, float radius, float angleStart, float angleEnd)
        {
            return AnnularSector(centreX, centreY, 0f, radius, angleStart, angleEnd);
        }

		/// <summary>
		/// Creates an Patch which is a sector of an annulus - e.g. the wedge area within two rings.
		/// <p>
		/// Both the angleEnd and the angleStart are measured clockwise from 12 o'clock.
		/// </p>
		/// </summary>
		/// <param name="centreX">x coordinate of the centre of the circle.</param>
		/// <param name="centreY">y coordinate of the centre of the circle.</param>
		/// <param name="radiusInner">Defines the inner circle size.</param>
		/// <param name="radiusOuter">Defines the outer circle size.</param>
		/// <param name="angleStart">Angle of curvature start, in radians.</param>
		/// <param name="angleEnd">Angle of curvature end, in radians.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">When radiusInner is less than zero.</exception>
		/// <exception cref="System.ArgumentOutOfRangeException">When radiusOuter is less than zero, or less than radiusInner.</exception>
        public static Patch AnnularSector(float centreX, float centreY, float radiusInner, float radiusOuter, float angleStart, float angleEnd)
        {
            if (radiusInner < 0f)
            {
                throw new ArgumentOutOfRangeException("radiusInner", "Must be >=0");
            }
            else if (radiusOuter < 0f || radiusOuter < radiusInner)
			{
                throw new ArgumentOutOfRangeException("radiusOuter", "Must be >=0 and >=radiusInner");
            }

            int y;
            float dy, dist, dist2, temp, top, bottom, topOuter, bottomOuter, innerStart, innerEnd;
            int isdy, iscy1;

            Patch result = new Patch();
            // Equal angles describe a zero-width wedge, so an empty patch is returned.
            if (angleStart == angleEnd)
            {
                return result;
            }
            // Each row is clipped to the side of both rays, which holds for wedges of at most pi; a
            // wider wedge is the union of its two halves.
            if (angleEnd - angleStart > Math.PI)
            {
                float angleMiddle = (angleStart + angleEnd) / 2;
                result = AnnularSector(centreX, centreY, radiusInner, radiusOuter, angleStart, angleMiddle);
                result.LogicalOR(AnnularSector(centreX, centreY, radiusInner, radiusOuter, angleMiddle, angleEnd));
                return result;
            }
            float x1a = (float) Math.Sin(angleStart);
            float y1a = (float) Math.Cos(angleStart);
            int isx = Math.Sign(x1a);
            int isy = Math.Sign(y1a);
            float x2a = (float) Math.Sin(angleEnd);
            float y2a = (float) Math.Cos(angleEnd);

            iscy1 = Math.Sign(y2a);
            bottomOuter = centreY - radiusOuter;
            topOuter = centreY + radiusOuter;

            // The sector's y range is cut at the centre row only when the start angle has a
            // positive y component (or points along -x) and the end angle has a non-negative y
            // component. In that case rows below centreY are skipped.
            if (iscy1 >= 0 && (isy > 0 || (isy == 0 && isx < 0)))
            {
                bottomOuter = centreY;
            }

            // This is the mirrored case. When both angles lie on the negative-y side (or the start
            // points along +x), rows above centreY are skipped.
            if (iscy1 <= 0 && (isy < 0 || (isy == 0 && isx > 0)))
            {
                topOuter = centreY;
            }

            float mm1 = 0f, mm2 = 0f;

            // An angle along the x axis has no usable slope. isy or iscy1 is set to 2, which
            // never equals a sign of dy, so that edge clip is skipped and mm1 or mm2 stays 0,
            // avoiding a division by zero.
            if (y1a == 0f)
            {
                isy = 2;
            }
            else
            {
                // mm1 and mm2 hold x/y of the unit direction. dy * mm is then the x where the
                // angle ray meets row dy.
                mm1 = x1a / y1a;
            }
            if (y2a == 0f)
            {
                iscy1 = 2;
            }
            else
            {
                mm2 = x2a / y2a;
            }

            y = (int)Math.Ceiling(bottomOuter);
            if (y <= (int)Math.Floor(topOuter))
            {
                float r2 = radiusOuter * radiusOuter;
                do
                {
                    dy = y - centreY;
                    isdy = Math.Sign(dy);
                    dist = dy * dy;
                    dist2 = r2 - dist;
                    if (dist2 > 0)
                    {
                        temp = (float)Math.Sqrt(dist2);
                        bottom = centreX - temp;
                        top = temp + centreX;
                        // The start ray only clips rows on its own side of the centre row, or the
                        // centre row itself when it has a slope.
                        if (isy == isdy || (isdy == 0 && isy != 2))
                        {
                            temp = dy * mm1 + centreX;
                            if (isy < 0)
                            {
                                top = Math.Min(top, temp);
                            }
                            else
                            {
                                bottom = Math.Max(bottom, temp);
                            }
                        }
                        if (iscy1 == isdy || (isdy == 0 && iscy1 != 2))
                        {
                            temp = dy * mm2 + centreX;
                            if (iscy1 > 0)
                            {
                                top = Math.Min(top, temp);
                            }
                            else
                            {
                                bottom = Math.Max(bottom, temp);
                            }
                        }
                        dist2 = radiusInner * radiusInner;
                        dist2 = dist2 - dist;
                        // When the row misses the inner circle, the hole is placed one unit left
                        // of the chord. The chord then falls into the separated branch and is
                        // added whole.
                        innerStart = bottom - 1;
                        innerEnd = innerStart;
                        if (dist2 > 0)
                        {
                            temp = (float) Math.Sqrt(dist2);
                            innerStart = centreX - temp;
                            innerEnd = temp + centreX;
                        }
                        // The rays can remove the whole row, leaving top below bottom.
                        if (!(top < bottom))
						{
							int dmax = (int)(innerEnd + 0.5f);
							int dmin = (int)(innerStart + 0.5f);
							int tmax = (int)(top + 0.5f);
							int tmin = (int)(bottom + 0.5f);

							// Equal rounded ends are treated as an empty row, not a one-pixel
							// chord.
							if (tmax == tmin)	//No overlap
							{
								// noop
							}
							else if (dmax >= tmin && dmin <= tmax)	//Overlap
							{
								if (dmin > tmin && dmax > tmax)		//Top level only
								{
									result.AddChord(y, tmin, dmin);
								}
								else if (dmin < tmin && dmax < tmax)	//bottom level only
								{
									result.AddChord(y, dmax, tmax);
								}
								else		//Some of both
								{
									if (dmin > tmin)
									{
										result.AddChord(y, tmin, dmin);
									}
									if (dmax < tmax)
									{
										result.AddChord(y, dmax, tmax);
									}
								}
							}
							else		//Separated chords.
							{
								result.AddChord(y, tmin, tmax);
							}
						}
                    }
                    ++y;
                }
                while (y <= (int)Math.Floor(topOuter));
            }
            return result;
        }

        #endregion

        #region Transformation methods.

		/// <summary>
		/// Transposes a Patch object's object, e.g. swaps the x and y coordinates
		/// </summary>
        public void Transpose()
        {
            Transpose(this);
        }

        /// <summary>
        /// Replaces the pixels of this Patch with those of other with x and y swapped.
        /// </summary>
        /// <param name="other">The Patch to transpose; it may be this Patch.</param>
        public void Transpose(Patch other)
        {
            // Rows of other come in increasing y, so each new row receives its y values in
            // increasing order and runs of consecutive y join into one chord.
            Patch result = new Patch();
            PatchScanner scanner = new PatchScanner(other);
            int y = 0, xStart = 0, xEnd = 0;
            while (scanner.Next(ref y, ref xStart, ref xEnd))
            {
                for (int x = xStart; x <= xEnd; ++x)
                {
                    result.AddContinueChord(x, y, y);
                }
            }
            m_transitions = result.m_transitions;
        }

        /// <summary>
		/// Move the Patch object by the specified delta x and delta y.
		/// </summary>
		/// <param name="deltaX">Amount by which to move the Patch in the X direction.</param>
		/// <param name="deltaY">Amount by which to move the Patch in the Y direction.</param>
        public void TranslateBy(int deltaX, int deltaY)
        {
            if (m_transitions.Count != 0)
            {
                // move1 is the index processed first and move2 the index processed last. update is
                // the step between them and follows the sign of deltaY.
                int move1 = 0;
                int move2 = m_transitions.Count - 1;
                int update = 1;
                if (deltaY > 0)
                {
                    int temp = move2;
                    move2 = move1;
                    move1 = temp;
                    update = -1;
                }
                int index = move1;
                PatchLine v = m_transitions.Values[move1];
                int key = m_transitions.Keys[move1];
                // The x shift is applied to the line before it is re-keyed, so each line is
                // shifted in x exactly once.
                v.TranslateBy(deltaX);
                m_transitions.RemoveAt(move1);
                // Keys shift while lines are moved one by one, so the walk direction matters. For
                // deltaY > 0 it runs from the last key downward, and for deltaY <= 0 from the
                // first key upward. Each re-inserted key then sorts among the lines already moved,
                // and the next unmoved line stays at index + update. For example, keys {1,2,3}
                // with deltaY = 1 are moved as 3→4, then 2→3, then 1→2, and no move overwrites a
                // line that has not been shifted yet.
                m_transitions[key + deltaY] = v;
                // With a single line there is nothing left after the first move.
                if (move1 != move2)
                {
                    do
                    {
                        index += update;
                        v = m_transitions.Values[index];
                        key = m_transitions.Keys[index];
                        v.TranslateBy(deltaX);
                        m_transitions.RemoveAt(index);
                        m_transitions[key + deltaY] = v;
                    }
                    while (index != move2);
                }
            }
        }
		#endregion

		#region Local services.

		/// <summary>
		/// Gets the x and y pixels in all directions that the patch occupies.
		/// <param name="minimumX">The limits of the transitions in the x direction.</param>
		/// <param name="maximumX">The limits of the transitions in the x direction.</param>
		/// <param name="minimumY">The limits of the transitions in the y direction.</param>
		/// <param name="maximumY">The limits of the transitions in the y direction.</param>
        /// <remarks>For an empty patch both the minumumX and maximumX are zero and so are the y - albeit that the empty set is in the limit a patch 
        /// of zero dimensions.</remarks>
		/// </summary>
        public void GetXYLimits(out int minimumX, out int maximumX, out int minimumY, out int maximumY)
        {
            int i;
            // An empty patch reports all limits as 0, which is the same as a patch covering only
            // the origin. Use IsEmpty to tell them apart.
            if (m_transitions.Count == 0)
            {
                maximumY = 0;
                minimumY = 0;
                maximumX = 0;
                minimumX = 0;
            }
            else
            {
                int yCount = m_transitions.Count;
                minimumY = m_transitions.Keys[0];
                maximumY = m_transitions.Keys[yCount - 1];
                PatchLine transitionGroup = m_transitions.Values[0];
                minimumX = transitionGroup.XFirst;
                maximumX = transitionGroup.XLast;
                // Row limits come from the first and last keys. x limits need a scan of every row,
                // because any row can be the widest.
                for (i = 1; i < yCount; ++i)
                {
                    transitionGroup = m_transitions.Values[i];
                    minimumX = Math.Min(minimumX, transitionGroup.XFirst);
                    maximumX = Math.Max(maximumX, transitionGroup.XLast);
                }
            }
        }
		/// <summary>
		/// Replaces the Pixels contained in the Patch object with the pixels needed to form a convex hull
		/// (http://mathworld.wolfram.com/ConvexHull.html) of the Pixels in the original Patch.
		/// </summary>
		public void ConvexHull()
		{
			ConvexHull(this);
		}
		
		/// <summary>
		/// A convex hull is the smallest convex region containing all of the Pixels.
		/// This method adds any additional Pixels needed to turn the Patch into its convex hull.
		/// </summary>
        /// <param name="other">a specific Patch.</param>
        /// <exception cref="System.ArgumentNullException">when other parameter value is null.</exception>
		public void ConvexHull(Patch other)
		{
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            // The hull is built into a fresh list and swapped in at the end. That way the source
            // lines are never changed while they are being read, even when other is this.
            SortedList<int, PatchLine> oldTransitions = other.m_transitions;
            SortedList<int, PatchLine> newTransitions = new SortedList<int, PatchLine>();
            // An empty source gives an empty result and not an exception.
            if (oldTransitions.Count == 0)
			{
			    m_transitions.Clear();
				return ;
			}

            PatchLine transitionPoint;
            int xStart;
            int xEnd;
            int key;
            {
                PatchLine temp;

                temp = oldTransitions.Values[0];
                xStart = temp.XFirst;
                // The first row keeps its full width. XLast + 1 turns the last pixel into the
                // exclusive end used by PatchLine.
                xEnd = temp.XLast + 1;
                key = oldTransitions.Keys[0];
                transitionPoint = new PatchLine();
                transitionPoint.Add(xStart);
                transitionPoint.Add(xEnd);
                newTransitions.Add(key, transitionPoint);
            }
            // With only one row, that row is already its own hull.
            if (oldTransitions.Count > 1)
            {
                List<System.Drawing.Point> nodes;
                nodes = new List<System.Drawing.Point>();
                System.Drawing.Point pointStart = new System.Drawing.Point(xStart, key);
                nodes.Add(pointStart);

                // The left edge is built first and the right edge second. Each interpolated row
                // therefore receives its start value before its end value, which keeps the [start,
                // end) order in each new line.
                FindConvexHullNodes(nodes, oldTransitions, true);
                InterpolateConvexHullChords(nodes, oldTransitions, newTransitions, true);

                List<System.Drawing.Point> nodes2;
                nodes2 = new List<System.Drawing.Point>();
                System.Drawing.Point pointEnd = new System.Drawing.Point(xEnd, key);
                nodes2.Add(pointEnd);

                FindConvexHullNodes(nodes2, oldTransitions, false);
                InterpolateConvexHullChords(nodes2, oldTransitions, newTransitions, false);
            }
            m_transitions = newTransitions;
        }

		/// <summary>
		/// Sets the pixels of the image plane (x, y) that lie in this Patch to value; pixels
		/// outside the image are skipped. An image that is not created is left as it is.
		/// </summary>
		internal void Draw(Image image, float value)
		{
			if (image.IsCreated == false)
			{
				return;
			}
			int sizeX = image[Axes.X];
			int sizeY = image[Axes.Y];
			PatchScanner scanner = new PatchScanner(this);
			int y = 0, xStart = 0, xEnd = 0;
			while (scanner.Next(ref y, ref xStart, ref xEnd))
			{
				if (y < 0 || y >= sizeY)
				{
					continue;
				}
				int last = Math.Min(xEnd, sizeX - 1);
				for (int x = Math.Max(xStart, 0); x <= last; ++x)
				{
					image.set_Pixel(x, y, value);
				}
			}
			image.ContentsChanged();
			GC.KeepAlive(image);
		}

		/// <summary>
		/// Runs a combination sequencer over its two patches and stores the resulting lines in
		/// result. The result is built apart and swapped in at the end, because the sequencer may
		/// be reading result's own lines.
		/// </summary>
		private static unsafe void CombineChords(Patch result, PatchCombinationSequencer sequencer)
		{
			SortedList<int, PatchLine> transitions = new SortedList<int, PatchLine>();
			int y, x, neighbourhood;
			while (sequencer.NextLine(&y, &neighbourhood))
			{
				// A transition goes into the line each time the combined state flips; every line
				// starts and ends outside both patches.
				PatchLine line = new PatchLine();
				bool inside = false;
				while (sequencer.Next(&x, &neighbourhood))
				{
					if (sequencer.Combine(neighbourhood) != inside)
					{
						inside = !inside;
						line.Add(x);
					}
				}
				if (line.Count > 0)
				{
					transitions.Add(y, line);
				}
			}
			result.m_transitions = transitions;
		}

		/// <summary>
		/// Returns true as soon as the combination sequencer gives a pixel; neither patch changes.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private static unsafe bool TestCombineChords(PatchCombinationSequencer sequencer)
		{
			int y, x, neighbourhood;
			while (sequencer.NextLine(&y, &neighbourhood))
			{
				while (sequencer.Next(&x, &neighbourhood))
				{
					if (sequencer.Combine(neighbourhood))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Replaces this Patch with the polygon, scan-converted by NativeFunctions.FillPolygon.
		/// </summary>
		private unsafe void FromPolygon(IEnumerable<Point> polygon)
		{
			Filler filler = new Filler(this);
			try
			{
				NativeFunctions.FillPolygon(&filler, polygon);
			}
			finally
			{
				filler.Free();
			}
		}

		private unsafe void FromPolygon(IEnumerable<PointF> polygon)
		{
			Filler filler = new Filler(this);
			try
			{
				NativeFunctions.FillPolygon(&filler, polygon);
			}
			finally
			{
				filler.Free();
			}
		}

		private unsafe void FromPolygon(IEnumerable<System.Drawing.Point> polygon)
		{
			Filler filler = new Filler(this);
			try
			{
				NativeFunctions.FillPolygon(&filler, polygon);
			}
			finally
			{
				filler.Free();
			}
		}

		/// <summary>
		/// Merges the other Patch object into 'this' deteminedly, e.g. speed is an important feature of this method.
		/// There is no internal checking, therefore:
		/// a) che caller must ensure than the condition this.IsEmpty == true when the method is called;
		/// b) are callers must ensure that the y values in this are the same or subsets of the y values in other.
		/// </summary>
        internal void Merge(Patch other)
		{
			PatchLine temp = null;
			// Rows of other are added in key order. Each line is merged into an existing or new
			// line of this patch, with no ordering or overlap checks across rows.
			for(int i = 0 ; i < other.m_transitions.Count ; ++i)
			{
				SortedList<int, PatchLine> dict = m_transitions;
                int y = other.m_transitions.Keys[i];
				temp = null;
				PatchLine newTransitions;
				if ( dict.TryGetValue(y, out temp))
				{
					newTransitions = temp;
				}
				else
				{
					temp = new PatchLine();
					dict.Add(y, temp);	//no checking - use only where valid!
					newTransitions = temp;
				}
				newTransitions.Merge(other.m_transitions.Values[i]);
			}
		}

		#endregion

		#region Local methods

		/// <summary>
		/// Local logical and.
		/// </summary>
        /// <param name="a">First boolean parameter.</param>
		/// <param name="b">Second boolean parameter.</param>
		/// <returns><c>True</c> when both parameters are <c>true</c>, otherwise <c>false</c>.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
        internal static bool logicalAnd([MarshalAs(UnmanagedType.U1)] bool a, [MarshalAs(UnmanagedType.U1)] bool b)	
		{
			// Bitwise operators evaluate both arguments, so these helpers can be used as plain
			// truth tables for the combination sequencers.
			return((a & b) != false);
		}

		/// <summary>
		/// Local logical and not logical or.
		/// </summary>
        /// <param name="a">First boolean parameter.</param>
		/// <param name="b">Second boolean parameter.</param>
		/// <returns><c>True</c> when a is <c>true</c>, and b is <c>false</c>, otherwise <c>false</c>.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
        internal static bool logicalAndNot([MarshalAs(UnmanagedType.U1)] bool a, [MarshalAs(UnmanagedType.U1)] bool b)
		{
			return((a & !b) != false);
		}

		/// <summary>
		/// Local logical or.
		/// </summary>
        /// <param name="a">First boolean parameter.</param>
		/// <param name="b">Second boolean parameter.</param>
		/// <returns><c>True</c> when one or more of the parameters are <c>true</c>, otherwise <c>false</c>.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
        internal static bool logicalOr([MarshalAs(UnmanagedType.U1)] bool a, [MarshalAs(UnmanagedType.U1)] bool b)
		{
			return((a | b) != false);
		}
		
		/// <summary>
		/// Local logical exclusive or.
		/// </summary>
        /// <param name="a">First boolean parameter.</param>
		/// <param name="b">Second boolean parameter.</param>
		/// <returns><c>True</c> when a is different to b, otherwise <c>false</c>.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
        internal static bool logicalExclusiveOr([MarshalAs(UnmanagedType.U1)] bool a, [MarshalAs(UnmanagedType.U1)] bool b)
		{
			return((a != b) != false);
		}

		/// <summary>
		/// Gets a PatchLine object from the specified recorded transitions when defined.
		/// Otherwise it will either be returned but with zero count or added to the transitions.
		/// </summary>
		/// <param name="y">The 'scan line' of interest.</param>
		/// <param name="transitions">The area holding the transition states</param>
		/// <param name="addIfNotPresent">If <c>true</c> the boundary pixels will be added to the given transitions if the
		/// transition states themselves are not already defined for the given line of interest.</param>
		private static PatchLine GetTransitionsAt(int y, SortedList<int, PatchLine> transitions, [MarshalAs(UnmanagedType.U1)] bool addIfNotPresent)
		{
			PatchLine nd = null;
			// Without addIfNotPresent the new line is left detached, as in get_TransitionsAt.
			if ( transitions.TryGetValue(y, out nd) == false )
			{
				nd = new PatchLine();
				if ( addIfNotPresent )
				{
					transitions.Add(y, nd);
				}
			}
			return(nd);
		}

		/// <summary>
		/// Adds a x,y coordinate to a list of points which form a poly line but no need to add the last because it is equal to the first.
		/// - only where necessary, e.g. whenever the poly-line appears to change the trajectory.
		/// </summary>
		/// <param name="points">List of points to add the given point to (the only modified value).</param>
		/// <param name="chord">Point of interest.</param>
		/// <param name="down">If <c>true</c>, Chord.Y is moved upward else Chord.X is moved along the scan line.</param>
        private static void AddNode(List<System.Drawing.Point> points, PatchChordIterator chord, [MarshalAs(UnmanagedType.U1)] bool down)
		{
            AddNode(points, chord[down]);
		}

		/// <summary>
		/// Adds a point to the poly line in the same way, merging it into a straight stretch.
		/// </summary>
        private static void AddNode(List<System.Drawing.Point> points, System.Drawing.Point ref1)
		{
            int term2;
			int term1;

            // At least two points are needed before a direction can be compared.
            if (points.Count >= 2)
            {
                System.Drawing.Point pc = points[points.Count - 2];
                System.Drawing.Point ref2 = points[points.Count - 1];
                term1 = ref2.X - pc.X;
                term2 = ref2.Y - pc.Y;
                int term3 = ref1.X - ref2.X;
                // The new point is dropped into the last slot when it is collinear with the
                // previous segment and does not turn back along it (a repeat of the last point
                // included). This keeps straight boundary stretches down to their two end points.
                // For example, with (0,0),(2,0) already stored, adding (5,0) gives 0*2 == 3*0 and a
                // step the same way (3*2 >= 0), so (2,0) is replaced by (5,0).
                if ((ref1.Y - ref2.Y) * term1 == term3 * term2 && term3 * term1 + (ref1.Y - ref2.Y) * term2 >= 0)
                {
                    points[points.Count - 1] = ref1;
                    return;
                }
            }
            points.Add(ref1);
		}

		/// <summary>
		/// Implements a Gift wrapping algorithm (http://mathworld.wolfram.com/Giftwrapping.html).
		/// </summary>
		/// <param name="nodes">Set of points which will wrap the Patch object.</param>
		/// <param name="oldTransitions">Local transition points.</param>
		/// <param name="starts">When true then works from the leftmost point.</param>
		/// <remarks>Quickhull could be used instead.</remarks>
        private static void FindConvexHullNodes(List<System.Drawing.Point> nodes, SortedList<int, PatchLine> oldTransitions, [MarshalAs(UnmanagedType.U1)] bool starts)
		{
            // This is a single pass over rows in increasing y. It keeps a chain of edge points and
            // pops earlier points while the slope dx/dy to the new row keeps growing on the left
            // edge, or keeps shrinking on the right edge. This leaves only the convex turning
            // points.
            for (int i = 1; i < oldTransitions.Count; ++i )
            {
                PatchLine data = oldTransitions.Values[i];
                float ratioTest;
                int xPosition;
                if (starts)
                {
                    xPosition = data.XFirst;
                }
                else
                {
                    // Right-edge points use the exclusive end, matching how the first row was
                    // seeded.
                    xPosition = data.XLast + 1;
                }
                int yPosition = oldTransitions.Keys[i];
                int count = nodes.Count;
                if (count > 1)
                {
                    float ratio = 0f;
                    int second = count;
                    for (int j = count - 1; j >= 0; --j)
                    {
                        System.Drawing.Point item = nodes[j];
                        ratioTest = xPosition - item.X;
                        // y values in oldTransitions are strictly increasing and every node comes
                        // from an earlier row, so yPosition - item.Y is never zero.
                        ratioTest = ratioTest / (yPosition - item.Y);
                        if (j == (count - 1))
                        {
                            ratio = ratioTest;
                            continue;
                        }
                        bool test1;
                        if (starts)
                        {
                            test1 = (ratioTest > ratio) ? true : false;
                        }
                        else
                        {
                            test1 = (ratioTest < ratio) ? true : false;
                        }
                        if (test1 == false)
                        {
                            break;
                        }
                        ratio = ratioTest;
                        second = j + 1;
                    }
                    // second marks the first node to discard. When no earlier node gave a steeper
                    // slope, nothing is removed.
                    if (second < count)
                    {
                        nodes.RemoveRange(second, count - second);
                    }
                }
                System.Drawing.Point pointNew = new System.Drawing.Point(xPosition, yPosition);
                nodes.Add(pointNew);
            }
        }

        /// <summary>
        /// Fills in all of the chords between the edges of a new array of transition nodes.
        /// </summary>
        /// <param name="nodes">The new points we know about.</param>
        /// <param name="oldTransitions">The transitions we are painting.</param>
        /// <param name="newTransitions">The transitions to generate with straight lines.</param>
        /// <param name="starts">True if the order of intersection is increasing up the line</param>
        private static void InterpolateConvexHullChords(List<System.Drawing.Point> nodes, SortedList<int, PatchLine> oldTransitions, SortedList<int, PatchLine> newTransitions, [MarshalAs(UnmanagedType.U1)] bool starts)
        {
            PatchLine points;
            int count = nodes.Count;

            int pixelX;
            int xNew;
            int yNew;
            PatchLine transition = null;
            points = null;

            System.Drawing.Point point1 = nodes[0];
            System.Drawing.Point point2;

            for (int i = 1; i < count; ++i)
            {
                point2 = point1;
                point1 = nodes[i];
                int yCount = point1.Y - point2.Y;
                // Rows strictly between two hull nodes are filled by linear interpolation.
                // Adjacent nodes (yCount == 1) need no fill.
                if (yCount > 1)
                {
                    float ratio;
                    ratio = ((float)(point1.X - point2.X)) / yCount;
                    for (int j = 1; j < yCount; ++j)
                    {
                        float val = j * ratio;
                        // Ceiling on the left edge and floor on the right edge keep the
                        // interpolated pixels on or inside the straight hull edge. For example,
                        // with a left edge from x = 0 to x = 3 over 4 rows, the ratio is 0.75 and
                        // rows 1..3 get 1, 2, 3.
                        if (starts)
                        {
                            pixelX = (int)Math.Ceiling(val);
                        }
                        else
                        {
                            pixelX = (int)Math.Floor(val);
                        }
                        xNew = point2.X + pixelX;
                        yNew = point2.Y + j;
                        transition = null;
                        if (newTransitions.TryGetValue(yNew, out transition) == false)
                        {
                            transition = new PatchLine();
                            newTransitions.Add(yNew, transition);
                        }
                        transition.Add(xNew);
                    }
                }
                yNew = point1.Y;
                points = null;
                PatchLine temp;
                if (newTransitions.TryGetValue(yNew, out points))
                {
                    temp = points;
                }
                else
                {
                    points = new PatchLine();
                    newTransitions.Add(yNew, points);
                    temp = points;
                }
                // The node's own row is only touched at its x; the value from the other edge pass
                // completes the pair.
                temp.Add(point1.X);
            }
        }
		#endregion

		#region Distance transform support

		/// <summary>
		/// This is the top-to-bottom pass of the vertical distance. Rows flagged as edge are seeded
		/// with outside + 1. Every other row is one more than the row above at the same column, so
		/// the array must hold row y - 1 before row y is processed.
		/// </summary>
		private static void PropagateYDistanceForward(uint[,] distanceY, int y, int xStart, int xEnd, int outside, [MarshalAs(UnmanagedType.U1)] bool edge)
		{
            int temp;
            int column;
			if (edge)
			{
				column = xStart;
				if (xStart <= xEnd)
				{
					int valueOutside = outside+1;
					do
					{
						distanceY[y, column] = (uint) valueOutside;
						column++;
					}
					while (column <= xEnd);
				}
			}
			else
			{
				temp = xStart;
				if (xStart <= xEnd)
				{
					int ylower = y-1;
					do
					{
                        // Row y - 1 is read here, so this branch must not be used for the first
                        // row of the array.
                        distanceY[y, temp] = distanceY[ylower, temp] + 1;
                        temp++;
					}
					while (temp <= xEnd);
				}
			}
		}

		
		/// <summary>
		/// This is the bottom-to-top pass. It runs after the forward pass and lowers each value to
		/// one more than the row below when that is smaller. The result is the nearer of the two
		/// vertical directions.
		/// </summary>
		private static void PropagateYDistanceBackward(uint[,] distanceY, int y, int xStart, int xEnd, int outside, [MarshalAs(UnmanagedType.U1)] bool edge)
		{
            int temp;
			if (edge)
			{
                int column = xStart;
				if (xStart <= xEnd)
				{
					int valueOutside = outside+1;
					do
					{
						distanceY[y, column] = (uint) valueOutside;
						column++;
					}
					while (column<= xEnd);
				}
			}
			else
			{
				temp = xStart;
				if (xStart <= xEnd)
				{
					do
					{
						// Row y + 1 is read here, so this branch must not be used for the last row
						// of the array.
						if (distanceY[y+1,temp] < distanceY[y,temp])
						{
							distanceY[y,temp] = distanceY[y+1,temp]+1;
						}
                        temp++;
					}
					while (temp <= xEnd);
				}
			}
		}

		/// <summary>
		/// For one row, this builds the lower envelope of parabolas from right to left, using the
		/// vertical distances as heights. It then scans left to right and emits runs where the
		/// envelope passes the threshold. resultState and resultStartX point to state that the
		/// caller carries between calls on the same line.
		/// </summary>
		private unsafe static void AnalyseDistance2D(uint[,] distanceY, int y, int xStart, int xEnd, PatchLine line, ParabolicSegment[] psStack, int resultThreshold, bool* resultState, int* resultStartX, [MarshalAs(UnmanagedType.U1)] bool erode, int minimumX, int outsideStart, int outsideEnd)
		{
			// Slot 0 is a sentinel parabola just past the right end, with height outsideEnd. It
			// bounds the envelope so the stack never runs empty.
			psStack[0].Initialize(xEnd+1, outsideEnd);
			psStack[0].EndOfDominance = xEnd + 1;
			int column;
			int index = 0;

			column = xEnd;
			if (xEnd >= xStart)
			{
				int xStartPenultimate = xStart-1;
				do
				{
					ParabolicSegment.CompareParabolaToStack(psStack, ref index, column, distanceY[y, column], xStartPenultimate);
                    column--;
				}
				while (column >= xStart);
			}
			// A second sentinel just before xStart, with height outsideStart, is compared last so
			// the left border also limits the envelope.
			ParabolicSegment.CompareParabolaToStack(psStack, ref index, xStart-1, (uint) outsideStart, xStart-1);

			column = xStart;
            if (xStart <= xEnd)
			{
				do
				{
					bool myResultState;
					if(erode)
					{
                        // Erosion keeps pixels whose envelope value is above the threshold.
                        // Dilation keeps pixels at or below it.
                        myResultState = psStack[index].ValueAt(column) > resultThreshold;
					}
					else
					{
						myResultState = psStack[index].ValueAt(column) <= resultThreshold;
					}
					if (myResultState != *resultState)
					{
						if (myResultState)
						{
							*resultStartX = column;
						}
						else if (!erode && (line.Count > 0 && *resultStartX+minimumX <= line.XLast))
						{
							line[line.Count-1] = column+minimumX;
						}
						else
						{
							// Column indices are relative to the array, so minimumX is added back
							// to return to patch coordinates.
							line.Add(*resultStartX + minimumX);
							line.Add(column + minimumX);
						}
						*resultState = myResultState;
					}

					// Once the scan passes the point where the current parabola stops being
					// lowest, the stack moves to the next one.
					if (column >= psStack[index].EndOfDominance)
					{
						index--;
					}
					column++;
				}
				while (column <= xEnd);
			}
		}
		
		private void AllocateDistanceArrays(ref uint [,] distanceY, ref ParabolicSegment[] psStack, int margin, ref int sizeX, ref int sizeY, ref int minimumX, ref int minimumY)
		{
            int ySize, maximumX, maximumY;
			GetXYLimits(out minimumX, out maximumX, out minimumY, out maximumY);

            // Each axis gets the patch extent plus a margin on both sides. For example, minimumX =
            // 3, maximumX = 7 and margin = 2 give 7 + 4 - 3 + 1 = 9 columns.
            sizeX = maximumX + (margin * 2 - minimumX) + 1;
			ySize = maximumY + (margin*2 - minimumY) + 1;

			sizeY =	ySize;
			distanceY = new uint[ySize, sizeX];
			// Two extra slots hold the sentinel parabolas placed at both ends of a row.
			psStack = new ParabolicSegment[sizeX+2];
		}
		#endregion
	}
}
