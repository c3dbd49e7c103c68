using System;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// One file format: the extensions it answers to, its entry in a file dialog's filter, and the
    /// reading and writing of the objects it can hold.
    /// </summary>
    public abstract class FileType
    {
        private string m_description;
        private string[] m_extensions;

        internal FileType(string description, params string[] extensions)
        {
            m_description = description;
            m_extensions = extensions;
        }

        // The extension without its dot, in any case
        public bool MatchesExtension(string extension)
        {
            return Array.Exists(m_extensions, e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase));
        }

        // For example "TIFF image (*.tif;*.tiff)|*.tif;*.tiff|": each entry ends with "|", as
        // FileTypes.Filter joins them with nothing between
        public string Filter
        {
            get
            {
                string patterns = "*." + string.Join(";*.", m_extensions);
                return m_description + " (" + patterns + ")|" + patterns + "|";
            }
        }

        internal abstract bool CanRead(object ob);
        internal abstract bool CanWrite(object ob);
        internal abstract unsafe bool ReadValues(File file, CIOFileValues* pValues);
        internal abstract bool Read(Image image, File file);
        internal abstract bool Write(Image image, File file);
    }
}
