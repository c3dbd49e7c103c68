/*
 * Holds a file name, a 1-based object index, compression settings and a natively allocated block
 * of header values for one image file. The file's type is either set explicitly or inferred from
 * the text after the last dot of the name, looked up in a fresh set of available types that holds
 * a TIFF type. PixelType and the Size indexer re-read the header through that type on every access
 * and fall back to PixelNone or 0 when no block, type or readable header exists. The native block
 * is allocated in the constructors and released by the finalizer.
 */
namespace Altevan.ImageObjects
{
    using System;
    using Altevan.IOLib;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    public partial class File
    {
        private string m_fileName;
        /// <summary>
        /// Both constructors start this at 1; Index sets it with no range check.
        /// </summary>
        private int m_objectIndex;
        private FileType m_fileType;
        private short m_compressionType;
        private float m_compression;
        /// <summary>
        /// May be null when the native allocation returns null; every reader in this file checks
        /// for null before dereferencing it.
        /// </summary>
        private unsafe CIOFileValues* m_pFileValues;

        public unsafe File(string fileName)
        {
            this.m_objectIndex = 1;
            this.m_compressionType = 0;
            this.m_compression = 0f;
            // Allocates native memory for the values block; if construction throws,
            // the raw block is freed and the exception rethrown so nothing leaks. A null
            // allocation leaves m_pFileValues null.
            CIOFileValues* pFileValues = (CIOFileValues*) NativeMethods.New((uint) sizeof(CIOFileValues));
            try
            {
                this.m_pFileValues = (pFileValues != null) ? NativeMethods.ConstructFileValues(pFileValues) : null;
            }
            catch
            {
                NativeMethods.Delete(pFileValues);
                throw;
            }
            this.m_fileName = fileName;
        }

        /// <summary>
        /// Leaves m_fileName null, so no type can be inferred and header properties give their
        /// defaults until FileName or FileType is set.
        /// </summary>
        public unsafe File()
        {
            this.m_objectIndex = 1;
            this.m_compressionType = 0;
            this.m_compression = 0f;
            CIOFileValues* pFileValues = (CIOFileValues*) NativeMethods.New((uint) sizeof(CIOFileValues));
            try
            {
                this.m_pFileValues = (pFileValues != null) ? NativeMethods.ConstructFileValues(pFileValues) : null;
            }
            catch
            {
                NativeMethods.Delete(pFileValues);
                throw;
            }
        }

        public Single Compression
        {
            get
            {
                return this.m_compression;
            }
            set
            {
                this.m_compression = value;
            }
        }

        public short CompressionType
        {
            get
            {
                return this.m_compressionType;
            }
            set
            {
                this.m_compressionType = value;
            }
        }

        unsafe public PixelTypes PixelType
        {
            get
            {
                // The header is read again on each access; nothing is cached between calls.
                if (this.EnsureFileValuesCurrent())
                {
                    return (PixelTypes) this.m_pFileValues->pixelType;
                }
                return PixelTypes.PixelNone;
            }
        }
        
        [IndexerName("Size")]
        unsafe public int this[Axes orient]
        {
            get
            {
                short axis = (short) orient;
                // Only 0 to 4 are accepted, matching X, Y, Z, T and B in the message; for example
                // 5 or -1 throws before any header read.
                if ((axis >= 0) && (axis <= 4))
                {
                    if (this.EnsureFileValuesCurrent())
                    {
                        return this.m_pFileValues->size[axis];
                    }
                    // A valid axis with no block, no type or an unreadable header gives 0 rather
                    // than throwing.
                    return 0;
                }
                throw new ArgumentOutOfRangeException("orient", "Must be one of X, Y, Z, T or B");
            }
        }

        public string FileName
        {
            get
            {
                return this.m_fileName;
            }
            set
            {
                this.m_fileName = value;
            }
        }
        
        public int Count
        {
            get
            {
                return 1;
            }
        }

        public FileType FileType
        {
            get
            {
                // An explicitly set type always wins; an inferred type is not stored back, so it
                // is looked up again on each get.
                FileType type = this.m_fileType;
                if (type != null)
                {
                    return type;
                }
                FileTypes availableTypes = new FileTypes { new TiffFileType() };
                return this.TypeForExtension(availableTypes);
            }
            set
            {
                this.m_fileType = value;
            }
        }
        
        public int Index
        {
            get
            {
                return this.m_objectIndex;
            }
            set
            {
                this.m_objectIndex = value;
            }
        }

        internal FileType FileTypeForRead(object @object)
        {
            FileTypes availableTypes = new FileTypes { new TiffFileType() };
            // The object is passed to the set before lookup, but an explicitly set m_fileType is
            // returned by TypeForExtension without consulting the set at all.
            availableTypes.NeedToRead(@object);
            return this.TypeForExtension(availableTypes);
        }

        internal FileType FileTypeForSave(object @object)
        {
            FileTypes availableTypes = new FileTypes { new TiffFileType() };
            availableTypes.NeedToWrite(@object);
            return this.TypeForExtension(availableTypes);
        }

        private FileType TypeForExtension(FileTypes availableTypes)
        {
            string name;
            int dot;
            FileType type = this.m_fileType;
            if (type != null)
            {
                return type;
            }
            name = this.m_fileName;
            if (name == null)
            {
                return null;
            }
            // The last dot is used, so "scan.v2.tif" gives "tif"; a name with no dot gives null,
            // and a trailing dot passes an empty extension to the indexer.
            dot = name.LastIndexOf('.');
            if (dot >= 0)
            {
                string extension = name.Substring(dot + 1);
                return availableTypes[extension];
            }
            return null;
        }

        /// <summary>
        /// Fills the values block from the header of the object at Index, through the file's type;
        /// false when there is no block or no type, or the header cannot be read.
        /// </summary>
        private unsafe bool EnsureFileValuesCurrent()
        {
            FileType type = this.FileType;
            return (this.m_pFileValues != null) && (type != null) && type.ReadValues(this, this.m_pFileValues);
        }

        /// <summary>
        /// Frees the native block even when it is null, which happens if the allocation failed.
        /// </summary>
        unsafe ~File()
        {
            NativeMethods.Delete(this.m_pFileValues);
        }
    }
}
