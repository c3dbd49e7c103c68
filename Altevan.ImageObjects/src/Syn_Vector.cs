namespace Altevan.ImageObjects
{
    /// <summary>Native 5D vector (stand-in for the native library's struct): the five
    /// components that Vector copies in and out.</summary>
    internal struct Syn_Vector
    {
        public float x;
        public float y;
        public float z;
        public float t;
        public float b;
    }
}
