namespace Altevan.ImageObjects
{
    /// <summary>Native 5D point: the five
    /// coordinates that Point copies in.</summary>
    internal struct NativePoint
    {
        public float x;
        public float y;
        public float z;
        public float t;
        public float b;
    }
}
