/*
 * Hosts grabber settings as Windows Forms tab pages. GrabberTabPage is the common base, and its
 * ApplyChanges reports success unless a subclass overrides it. GrabberCOMTabPage keeps a raw
 * IPropertyPage pointer and also acts as that page's IPropertyPageSite. It calls Activate once its
 * window handle exists and calls ReleaseUnmanaged on both dispose paths.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Altevan.IOGrabberInterfaces;
using Altevan.IOLib;

namespace Altevan.ImageObjects
{
    class GrabberTabPage : TabPage
    {
        #region CTOR

        public GrabberTabPage(string name)
            : base(name)
        {
        }

        #endregion CTOR

        /// <summary>
        /// The bool is marshalled as a single byte. The base page has nothing to apply and always
        /// returns true, so subclasses that keep their own settings override it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ApplyChanges()
        {         
            return true;
        }
    }
    partial class GrabberCOMTabPage : GrabberTabPage, IPropertyPageSite
    {
        #region CTOR
        public unsafe GrabberCOMTabPage(string name, IPropertyPage* propertyPage)
            : base(name)
        {
            m_pPropertyPage = propertyPage;
        }
        private void dispose()
        {
            ReleaseUnmanaged();
        }
        /// <summary>
        /// Managed and finalizer disposal both call ReleaseUnmanaged. The finally blocks make sure
        /// base.Dispose still runs if that release throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion CTOR
      
        #region Overrides

        protected override void OnHandleCreated(EventArgs e)
        {
            // The page is activated as soon as its window exists, after the base handler has
            // told HandleCreated's subscribers.
            base.OnHandleCreated(e);
            this.Activate();
        }

        #endregion Overrides

        #region IPropertyPageSite methods

        public virtual void OnStatusChange(PropPageStatus status)
        {
        }

        /// <summary>
        /// The LCID of the current UI culture is cast to uint, which is the type this site method
        /// hands back.
        /// </summary>
        public virtual void GetLocaleID(out uint pLocaleID)
        {
            pLocaleID = (uint)System.Globalization.CultureInfo.CurrentUICulture.LCID;
        }

        /// <summary>
        /// No container object is offered, so callers always receive null.
        /// </summary>
        public virtual void GetPageContainer(out object ppUnk)
        {
            ppUnk = null;
        }

        /// <summary>
        /// The message pointer is never read, so no accelerator key is translated here.
        /// </summary>
        public virtual unsafe uint TranslateAcceleratorW([In]System.Windows.Forms.Message* msg)
        {
            // E_NOTIMPL
            return 0x80004001u;
        }
        #endregion IPropertyPageSite methods

        #region Member Variables

        /// <summary>
        /// This holds the pointer exactly as it was passed to the constructor.
        /// </summary>
        private unsafe IPropertyPage* m_pPropertyPage;

        #endregion Member Variables
    }
}
