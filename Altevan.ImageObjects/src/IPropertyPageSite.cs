using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Altevan.ImageObjects
{
    /// <summary>
    /// COM import, identified by the GUID. The methods must stay in this declaration order, because
    /// COM calls them by vtable slot.
    /// </summary>
    [ComImport]
    [Guid("B196B28C-BAB4-101A-B69C-00AA00341D07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IPropertyPageSite
    {
        void OnStatusChange([In]PropPageStatus status);
        void GetLocaleID(out UInt32 pLocaleID);
        void GetPageContainer([MarshalAs(UnmanagedType.IUnknown)]out Object ppUnk);
        /// <summary>
        /// PreserveSig returns the raw HRESULT instead of throwing.
        /// </summary>
        [PreserveSig]
        unsafe UInt32 TranslateAcceleratorW([In]Message* msg);
    }

    /// <summary>
    /// PROPPAGESTATUS flags a property page reports to its site.
    /// </summary>
    [Flags]
    internal enum PropPageStatus
    {
        Dirty = 1,
        Validate = 2,
        Clean = 4
    }

    /// <summary>
    /// Native OLE property page (IPropertyPage), held by pointer only.
    /// </summary>
    internal struct IPropertyPage
    {
    }
}
