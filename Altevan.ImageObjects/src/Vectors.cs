namespace Altevan.ImageObjects
{
	/// <summary>A list of Vectors (as Points is of Point); the vectors of a StructuringElement.</summary>
	public class Vectors : System.Collections.Generic.List<Vector>
	{
	}
}
