namespace Altevan.ImageObjects
{
    /// <summary>
    /// The predicates FileTypes.NeedToRead and NeedToWrite remove by: true for a type that cannot
    /// read, or cannot write, the object given.
    /// </summary>
    internal class FileTypeHelper
    {
        private object m_object;

        public FileTypeHelper(object ob)
        {
            m_object = ob;
        }

        public bool cannotRead(FileType type)
        {
            return !type.CanRead(m_object);
        }

        public bool cannotWrite(FileType type)
        {
            return !type.CanWrite(m_object);
        }
    }
}
