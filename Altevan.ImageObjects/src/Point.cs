namespace Altevan.ImageObjects
{
    /// <summary>A 5D point.</summary>
    public partial class Point : Coordinates
    {
        /// <summary>Create a 5D point from a NativePoint.</summary>
        /// <param name="pt">The NativePoint.</param>
        internal unsafe Point(NativePoint *pt)
        {
            // The point is filled from native memory, so pt must point to a valid NativePoint for
            // the whole call.
            this.SetFromPoint (pt);
        }
        
        /// <summary>Create 5D point from x,y,... Floats.</summary>
        public Point(float x,float y,float z,float t,float b) : base(x,y,z,t,b)
        {
        }
        
        /// <summary>Create 2D point from x,y Floats.</summary>
        public Point(float x, float y) : base(x,y)
        {
        }

        /// <summary>Constructs a point from another point.</summary>
		public Point(Point other) : base(other)
		{
		}
		
		/// <summary>Constructs a point at (0,0).</summary>
		public Point()
		{
		}
    }
    
	/// <summary>A list of Points.</summary>
	/// <seealso cref="Altevan.ImageObjects.Point"/>
    public partial class Points : System.Collections.Generic.List<Point>
    {
		/// <summary>Constructs from a pre-existing set of Point.</summary>
		/// <param name="other">The existing set.</param>
		public Points(System.Collections.Generic.IEnumerable<Point> other): base(other)
		{
		}
        
        /// <summary>Empty initial constructor, enlarges dynamically.</summary>
		public Points()
		{
		}
        
		/// <summary>Retrieves objects according to a match.</summary>
		/// <param name="match">The condition function to be matched.</param>
		/// <returns>A new Points object containing the objects found
		/// in this set that match the criterion established by
		/// <c>match</c>.</returns>
		public Points FindAll(System.Predicate<Point> match)
		{
			// The result is a new Points rather than the List<Point> that the base returns; it
			// holds the same Point references, which are not copied.
			Points ans = new Points();
			ans.AddRange(base.FindAll(match));
			return ans;
		}
        
		/// <summary>Yields part of this list.</summary>
		/// <param name="index">The starting index for the part.</param>
		/// <param name="count">The quantity of items to include.</param>
		/// <returns>The range of objects in this set starting at the
		/// object indexed by <c>index</c> up to and including the
		/// object <c>count</c> later.</returns>
		public Points GetRange(int index, int count)
		{
			// Same as the base GetRange: count items starting at index, with ArgumentException
			// when the range falls outside the list.
			Points ans = new Points();
			ans.AddRange(base.GetRange(index, count));
			return ans;
		}
        
        /// <summary>Inserts lattice positions within an Image
        /// according to a square lattice</summary>
        public unsafe void GenerateLatticeSitesSquare (Altevan.ImageObjects.Image Within, float spacing)
        {
            // A null origin is passed to the fuller overload. KeepAlive keeps Within from being
            // collected while the native call may still be using its memory.
            this.GenerateLatticeSitesSquare (Within, spacing, (Altevan.ImageObjects.Point)null);
            System.GC.KeepAlive ((object)Within);
        }

        /// <summary>Inserts lattice positions within an Image
        /// according to a user-defined lattice</summary>
        public unsafe void GenerateLatticeSites (Altevan.ImageObjects.Image Within, Altevan.ImageObjects.Vector U, Altevan.ImageObjects.Vector V, Altevan.ImageObjects.Point W)
        {
            // The final null argument goes to the overload that takes an extra Point; KeepAlive
            // keeps Within reachable until the native work has finished.
            this.GenerateLatticeSites (Within, U, V, W, (Altevan.ImageObjects.Point)null);
            System.GC.KeepAlive ((object)Within);
        }

        /// <summary>Fits the lattice of this object to a selection
        /// of Chosen points.</summary>
        public unsafe void FitLatticeToPoints (float tolerance, bool uvOnly, Altevan.ImageObjects.Vector U, Altevan.ImageObjects.Vector V, Altevan.ImageObjects.Point W, Altevan.ImageObjects.Points Chosen)
        {
            // Passing null for the trailing Point leaves the choice of default behaviour to the
            // fuller overload.
            this.FitLatticeToPoints (tolerance, uvOnly, U, V, W, Chosen, (Altevan.ImageObjects.Point)null);
        }

        /// <summary>Fits the lattice of this object to a selection
        /// of Chosen points.</summary>
        public unsafe void FitLatticeToPoints (float tolerance, bool uvOnly, Altevan.ImageObjects.Vector U, Altevan.ImageObjects.Vector V, Altevan.ImageObjects.Point W)
        {
            // A null Chosen goes to the full overload, which receives no selection of points.
            this.FitLatticeToPoints (tolerance, uvOnly, U, V, W, (Altevan.ImageObjects.Points)null, (Altevan.ImageObjects.Point)null);
        }
        
        /// <summary>Inserts positions for each peak found in From.
        /// <b>Peaks</b> correspond to contiguous regions bounded
        /// by saddle--points with similar values of the threshold.</summary>
        /// <param name="From">Image to find peaks of.</param>
        /// <param name="threshold">Threshold relative peak height.</param>
        /// <param name="iterated">false to use original SAT algorithm, true
        /// for a newer iterative scheme that can be more robust against
        /// image noise.</param>
        /// <param name="negative">Find negative peaks.</param>
        /// <param name="radius">Distance in pixels that image pixels must be
        /// from the peak position.  If zero, do not apply.</param>
        /// <param name="squared">True to minimize the squared deviation of
        /// image pixels from the best-fit plane for each contiguous region.</param>
        public void FindPeaksCentreOfMass (Image From, float threshold, bool iterated, bool negative, float radius, bool squared)
        {
            // The peak elevation that comes back through the out parameter is thrown away by this
            // overload.
            float peakElevation;

            this.FindPeaksCentreOfMass(From, threshold, iterated, negative, radius, squared, out peakElevation);
            System.GC.KeepAlive ((object)From);
        }

        /// <summary>
        /// Finds peaks above threshold and inserts their positions; the value returned through k is
        /// thrown away.
        /// </summary>
        public void FindPeaks (Image From, float threshold)
        {
            // k must be assigned before it can be passed by ref; it starts at zero.
            float k = 0.0F;
            this.FindPeaks (From, threshold, ref k);
            System.GC.KeepAlive ((object)From);
        }
    }
}
