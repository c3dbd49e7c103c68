namespace Altevan.ImageObjects
{
    using Altevan.IOLib;
	using System;
	using Altevan.IOGrabberInterfaces;

	public class Vector : Coordinates
	{
		// Although mix-in inheritance is good OOP style I am unconvinced
		// that these calculations are really cohesive with vector and
		// I would be more comfortable having a vector as a component of
		// coordinates. I don't want to do things as a special case so
		// I would want t implement the same for structuring element and
		// vectors

		#region Internal Constructors
		unsafe internal Vector( NativeVector* pt ) {
			// Copies the five components out of the native vector; the pointer is not kept.
			this.SetFromVector( pt );
		}
		#endregion

		#region Constructors
		public Vector( Single x, Single y, Single z, Single t, Single b ) : base(x, y, z, t, b) {
		}

		public Vector( Single x, Single y ) : base(x, y) {
		}

		public Vector( Vector other ) : base(other) {
		}

		public Vector() {
		}
		#endregion

		#region Internal Methods
		unsafe internal void SetFromVector( NativeVector* pt ) {
			x = pt->x;
			y = pt->y;
			z = pt->z;	
			t = pt->t;
			b = pt->b;
		}

        /// <summary>
        /// Zeroes the target and then adds each component, so the native vector ends up holding
        /// exactly this vector's values; the same pointer is returned, which allows chaining.
        /// </summary>
        unsafe internal NativeVector* CopyTo(NativeVector* pt)
        {
            pt->x = 0;
            pt->y = 0;
            pt->z = 0;
            pt->t = 0;
            pt->b = 0;

            pt->x += x;
            pt->y += y;
            pt->z += z;
            pt->t += t;
            pt->b += b;

            return pt;
        }
		#endregion
	}
}
