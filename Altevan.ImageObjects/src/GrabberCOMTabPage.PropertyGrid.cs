using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// There are no OLE property pages here: a COM grabber gets one tab that shows its properties
    /// in a PropertyGrid, which sets each edited value on the grabber at once.
    /// </summary>
    partial class GrabberCOMTabPage
    {
        private IIOGrabber m_grabber;
        private PropertyGrid m_propertyGrid;

        public static unsafe ReadOnlyCollection<TabPage> GrabberCOMTabPagesFor(IIOGrabber grabber)
        {
            List<TabPage> pages = new List<TabPage>();
            GrabberCOMTabPage page = new GrabberCOMTabPage(Marshal.GenerateProgIdForType(grabber.GetType()), null);

            page.m_grabber = grabber;
            pages.Add(page);
            return pages.AsReadOnly();
        }

        private void Activate()
        {
            if (m_propertyGrid == null)
            {
                m_propertyGrid = new PropertyGrid();
                m_propertyGrid.Dock = DockStyle.Fill;
                Controls.Add(m_propertyGrid);
            }
            m_propertyGrid.SelectedObject = m_grabber;
        }

        private unsafe void ReleaseUnmanaged()
        {
            m_pPropertyPage = null;
            m_grabber = null;
        }
    }
}
