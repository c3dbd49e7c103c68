namespace Altevan.ImageObjects
{
    /// <summary>Native 5D vector: the five
    /// components that Vector copies in and out.</summary>
    internal struct NativeVector
    {
        public float x;
        public float y;
        public float z;
        public float t;
        public float b;
    }
}
