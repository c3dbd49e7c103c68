namespace Altevan.ImageObjects
{
    /// <summary>Native 5D point (stand-in for the native library's struct): the five
    /// coordinates that Point copies in.</summary>
    internal struct Syn_Point
    {
        public float x;
        public float y;
        public float z;
        public float t;
        public float b;
    }
}
