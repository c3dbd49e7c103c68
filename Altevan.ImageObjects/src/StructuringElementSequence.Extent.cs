namespace Altevan.ImageObjects
{
	/// <summary>
	/// The other half of StructuringElementSequence.
	/// </summary>
	public partial class StructuringElementSequence
	{
		/// <summary>
		/// Component-wise maximum (or minimum) over the hits and misses of every element; a
		/// sequence without vectors gives the zero vector.
		/// </summary>
		unsafe private Vector GetMinMaxVector(bool max)
		{
			NativeVector minimum = new NativeVector();
			NativeVector maximum = new NativeVector();
			int initialise = 1;
			foreach (StructuringElement currentSE in this)
			{
				currentSE.GetExtent(&minimum, &maximum, &initialise);
			}
			return new Vector(max ? &maximum : &minimum);
		}
	}
}
