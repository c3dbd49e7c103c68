namespace Altevan.ImageObjects
{
	using System;
	
	/// <summary>Coordinates.</summary>
	/// <seealso cref="Altevan.ImageObjects.Point"/>
	/// <seealso cref="Altevan.ImageObjects.Vector"/>
	public abstract class Coordinates
	{
	    /// <param name="other">A Coordinates with coordinates to copy.</param>
	    /// <summary>Constructs from another Coordinates.</summary>
		protected Coordinates(Coordinates other)
		{
			// Each field is read from other before it is written here, so passing this object as
			// other leaves its values unchanged.
			this.m_x = other.m_x;
			this.m_y = other.m_y;
			this.m_z = other.m_z;
			this.m_t = other.m_t;
			this.m_b = other.m_b;
		}
		
		/// <summary>Constructs from floating-point coordinates.</summary>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		/// <param name="z">The z coordinate.</param>
		/// <param name="t">The theta coordinate.</param>
		/// <param name="b">The beta coordinate.</param>
		protected Coordinates(float x, float y, float z, float t, float b)
		{
			this.m_x = x;
			this.m_y = y;
			this.m_z = z;
			this.m_t = t;
			this.m_b = b;
		}
		
		/// <summary>Constructs from integer coordinates.</summary>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		/// <param name="z">The z coordinate.</param>
		/// <param name="t">The theta coordinate.</param>
		/// <param name="b">The beta coordinate.</param>
		protected Coordinates(int x, int y, int z, int t, int b)
		{
			// Integers above 2^24 in magnitude lose precision when converted to float.
			this.m_x = (float)x;
			this.m_y = (float)y;
			this.m_z = (float)z;
			this.m_t = (float)t;
			this.m_b = (float)b;
		}
		
		/// <summary>Constructs 5D coordinates of zero values.</summary>
		protected Coordinates()
		{
			this.m_x = 0.0F;
			this.m_y = 0.0F;
			this.m_z = 0.0F;
			this.m_t = 0.0F;
			this.m_b = 0.0F;
		}
		
		/// <summary>Constructs 2D coordinates of specified float values.</summary>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>		
		protected Coordinates(float x, float y)
		{
			// Unused dimensions are zeroed so that DistanceTo and Add treat a 2D value as lying in
			// the z = t = b = 0 plane.
			this.m_x = x;
			this.m_y = y;
			this.m_z = 0.0F;
			this.m_t = 0.0F;
			this.m_b = 0.0F;
		}
		
		/// <summary>Constructs 2D coordinates of specified int values.</summary>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>		
		protected Coordinates(int x, int y)
		{
			this.m_x = (float)x;
			this.m_y = (float)y;
			this.m_z = 0.0F;
			this.m_t = 0.0F;
			this.m_b = 0.0F;
		}
		
		/// <summary>The x coordinate.</summary>
		public float x
		{
			get
			{
				return this.m_x;
			}
			set
			{
			    this.m_x = value;
			}
		}
		
		/// <summary>The y coordinate.</summary>
		public float y
		{
			get
			{
				return this.m_y;
			}
			set
			{
			    this.m_y = value;
			}
		}
		
		/// <summary>The z coordinate.</summary>
		public float z
		{
			get
			{
				return this.m_z;
			}
			set
			{
			    this.m_z = value;
			}
		}
		
		/// <summary>The theta coordinate.</summary>
		public float t
		{
			get
			{
				return this.m_t;
			}
			set
			{
			    this.m_t = value;
			}
		}
		
		/// <summary>The beta coordinate.</summary>
		public float b
		{
			get
			{
				return this.m_b;
			}
			set
			{
			    this.m_b = value;
			}
		}
		
        /// <summary>Adds other to this, component-wise.</summary>
        public void Add(Coordinates other)
		{
			// All five components are summed, so adding a 2D value to a 5D one leaves z, t and b
			// unchanged only because the 2D value holds zeros there.
			this.m_x = other.m_x + this.m_x;
			this.m_y = other.m_y + this.m_y;
			this.m_z = other.m_z + this.m_z;
			this.m_t = other.m_t + this.m_t;
			this.m_b = other.m_b + this.m_b;
		}

		
		/// <summary>Subtracts other from this, component-wise.</summary>
        public void Subtract(Coordinates other)
		{
			this.m_x = this.m_x - other.m_x;
			this.m_y = this.m_y - other.m_y;
			this.m_z = this.m_z - other.m_z;
			this.m_t = this.m_t - other.m_t;
			this.m_b = this.m_b - other.m_b;
		}
		
		/// <summary>Copies in coordinates from a Coordinates.</summary>
		public void Copy(Coordinates other)
		{
			this.m_x = other.m_x;
			this.m_y = other.m_y;
			this.m_z = other.m_z;
			this.m_t = other.m_t;
			this.m_b = other.m_b;
		}
		
		/// <returns>The Euclidean distance to another Coordinates.</returns>
        public float DistanceTo(Coordinates other)
		{
			// Theta and beta are treated as ordinary axes, with no angular wrap-around; for
			// example (0,0) to (3,4) gives 5.
			float dx = this.m_x - other.m_x, dy = this.m_y - other.m_y, dz = this.m_z - other.m_z;
			float dt = this.m_t - other.m_t, db = this.m_b - other.m_b;
			float t = dx * dx + dy * dy + dz * dz + dt * dt + db * db;
			// The sum is formed in float and only the square root is taken in double, so very
			// large differences can overflow to infinity before the root.
			return ((float)System.Math.Sqrt((double)t));
		}
		
		private float m_x;
		
		private float m_y;
		
		private float m_z;
		
		private float m_t;
		
		private float m_b;		
	}	
}
