using System.Runtime.InteropServices;

namespace Altevan.ImageObjects
{
    public partial class Image
    {
        /// <summary>
        /// Reads the object at file.Index through the known type that matches the file's extension
        /// and can read an image; false when there is none or the file cannot be read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReadFromFile(File file)
        {
            FileType type = file.FileTypeForRead(this);
            return (type != null) && type.Read(this, file);
        }

        /// <summary>
        /// Writes the image through the known type that matches the file's extension and can write
        /// an image; false, with nothing written, when there is none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SaveToFile(File file)
        {
            FileType type = file.FileTypeForSave(this);
            return (type != null) && type.Write(this, file);
        }
    }
}
