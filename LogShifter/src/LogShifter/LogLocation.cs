/*
 * Holds one search entry: a section label, a path that is either a directory or a directory plus a
 * file pattern, how many sorted matches to list, how many of those to pre-check, and the sort
 * order.
 */
namespace LogShifter
{
    public class LogLocation
    {
        public enum Order
        {
            NameAscending, 
            LastWriteTimeAscending,
            LastWriteTimeDescending,
            CreationTimeAscending,
            CreationTimeDescending,
            LastAccessTimeAscending,
            LastAccessTimeDescending,
            FileSizeAscending,
        }
        private Order m_ListOrder;
        private string m_Section = "";
        private string m_Location = "";
        /// <summary>
        /// A value of -1 means no limit: ListFiles lists every match when ListCount is negative and
        /// checks every listed file when CheckCount is negative.
        /// </summary>
        private int m_ListCount = -1;
        private int m_CheckCount = -1;

        /// <summary>
        /// This constructor leaves ListOrder at NameAscending, the enum's zero value, and both
        /// counts at -1.
        /// </summary>
        public LogLocation(string section, string location)
        {
            m_Section = section;
            m_Location = location;
        }
        public LogLocation(string section, string location, int listcount, int checkcount, Order order)
            : this(section, location)
        {
            m_ListCount = listcount;
            m_CheckCount = checkcount;
            m_ListOrder = order;
        }
        public string Section
        {
            get { return m_Section; }
        }
        public string Location
        {
            get { return m_Location; }
        }
        public int ListCount
        {
            get { return m_ListCount; }
        }
        public int CheckCount
        {
            get { return m_CheckCount; }
        }
        public Order ListOrder
        {
            get { return m_ListOrder; }
        }
   }
}
