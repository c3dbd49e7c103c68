namespace Altevan.ImageObjects
{
    /// <summary>
    /// A File's native values block: the pixel type and the five axis sizes (X, Y, Z, T, B) read
    /// from the header of the object the File names.
    /// </summary>
    internal unsafe struct CIOFileValues
    {
        public int pixelType;
        public fixed int size[5];
    }
}
