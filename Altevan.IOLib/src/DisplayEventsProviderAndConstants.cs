/*
 * Connects .NET event handlers to a COM display object's outgoing event interface through the
 * connection-point protocol, and declares the constant enums used with it. The provider wraps the
 * object's IConnectionPointContainer and looks up the connection point on the first handler added
 * for any event. Every add creates a fresh sink helper holding that one delegate, advises the sink
 * and keeps it in a shared list. The source then calls the sink's interface methods, and each one
 * forwards to the stored delegate if one is set. Removing a handler finds its sink and unadvises
 * it by cookie; when the last sink goes, the connection point is released so the next add starts
 * over. All adds and removes lock on the provider instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Altevan.IOLib
{
    // IODisplay
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IODisplayEvents_SinkHelper : _IODisplayEvents
    {
        /// <summary>
        /// One slot per event of the interface. A sink created by the provider gets at most one of
        /// these set, so any method whose slot is still null does nothing.
        /// </summary>
        public _IODisplayEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _IODisplayEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _IODisplayEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _IODisplayEvents_ClickEventHandler m_ClickDelegate;
        public _IODisplayEvents_DblClickEventHandler m_DblClickDelegate;
        public _IODisplayEvents_MouseDownImageEventHandler m_MouseDownImageDelegate;
        public _IODisplayEvents_MouseMoveImageEventHandler m_MouseMoveImageDelegate;
        public _IODisplayEvents_MouseUpImageEventHandler m_MouseUpImageDelegate;
        public _IODisplayEvents_AnnotationToolActionEventHandler m_AnnotationToolActionDelegate;
        public _IODisplayEvents_ScrolledEventHandler m_ScrolledDelegate;
        public _IODisplayEvents_MouseWheelRotateImageEventHandler m_MouseWheelRotateImageDelegate;
        public _IODisplayEvents_AcquisitionProgressEventHandler m_AcquisitionProgressDelegate;
        public _IODisplayEvents_BeingDestroyedEventHandler m_BeingDestroyedDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink, which the provider passes back
        /// to Unadvise when the handler is removed. It is zero until Advise has returned and the
        /// provider stores it.
        /// </summary>
        public int m_dwCookie;

        #region _IODisplayEvents Members

        /// <summary>
        /// Called by the event source. keyCode is passed by reference, so a handler may change it
        /// and the source gets the new value back; with no handler it goes back as received.
        /// </summary>
        public void KeyDown(ref short keyCode, short shift)
        {
            if(m_KeyDownDelegate != null)
                m_KeyDownDelegate(ref keyCode, shift);
        }

        /// <summary>
        /// Same ref rule as KeyDown, applied to keyAscii: whatever the handler leaves in it is what
        /// the source reads back.
        /// </summary>
        public void KeyPress(ref short keyAscii)
        {
            if(m_KeyPressDelegate != null)
                m_KeyPressDelegate(ref keyAscii);
        }

        /// <summary>
        /// Same forwarding and ref handling as KeyDown.
        /// </summary>
        public void KeyUp(ref short keyCode, short shift)
        {
            if(m_KeyUpDelegate != null)
                m_KeyUpDelegate(ref keyCode, shift);
        }

        /// <summary>
        /// No arguments and no result. The null check makes this a no-op on every sink created for
        /// a different event, since only a Click subscription fills this slot.
        /// </summary>
        public void Click()
        {
            if(m_ClickDelegate != null)
                m_ClickDelegate();
        }

        /// <summary>
        /// As with Click, only a sink subscribed for DblClick reacts; all other sinks receive the
        /// call and ignore it.
        /// </summary>
        public void DblClick()
        {
            if(m_DblClickDelegate != null)
                m_DblClickDelegate();
        }

        /// <summary>
        /// button, shift, x, y and inImage are passed by value. imageX and imageY are ref, so
        /// values a handler writes into them go back to the source; without a handler they return
        /// unchanged.
        /// </summary>
        public void MouseDownImage(short button, short shift, float x, float y, ref float imageX, ref float imageY, bool inImage)
        {
            if(m_MouseDownImageDelegate != null)
                m_MouseDownImageDelegate(button, shift, x, y, ref imageX, ref imageY, inImage);
        }

        /// <summary>
        /// Same argument handling as MouseDownImage; only the delegate slot that is checked and
        /// called differs.
        /// </summary>
        public void MouseMoveImage(short button, short shift, float x, float y, ref float imageX, ref float imageY, bool inImage)
        {
            if(m_MouseMoveImageDelegate != null)
                m_MouseMoveImageDelegate(button, shift, x, y, ref imageX, ref imageY, inImage);
        }

        /// <summary>
        /// Same argument handling as MouseDownImage, forwarding to m_MouseUpImageDelegate.
        /// </summary>
        public void MouseUpImage(short button, short shift, float x, float y, ref float imageX, ref float imageY, bool inImage)
        {
            if(m_MouseUpImageDelegate != null)
                m_MouseUpImageDelegate(button, shift, x, y, ref imageX, ref imageY, inImage);
        }

        /// <summary>
        /// action and index are passed on unchanged.
        /// </summary>
        public void AnnotationToolAction(AnnotationToolActionConstants action, int index)
        {
            if(m_AnnotationToolActionDelegate != null)
                m_AnnotationToolActionDelegate(action, index);
        }

        public void Scrolled()
        {
            if(m_ScrolledDelegate != null)
                m_ScrolledDelegate();
        }

        /// <summary>
        /// Same as the other image mouse methods plus delta, which is passed by value, so only
        /// imageX and imageY can carry a handler's change back.
        /// </summary>
        public void MouseWheelRotateImage(short button, short shift, float x, float y, ref float imageX, ref float imageY, bool inImage, short delta)
        {
            if(m_MouseWheelRotateImageDelegate != null)
                m_MouseWheelRotateImageDelegate(button, shift, x, y, ref imageX, ref imageY, inImage, delta);
        }

        public void AcquisitionProgress(float fraction, out bool more)
        {
            // The handler's parameter is out, so it never sees a value from the control, and it
            // must assign one. Whatever it assigns is written back through this out parameter to
            // the caller. If the delegate holds several handlers, the value set by the last one
            // invoked is the one returned. With no handler attached, false is returned.
            more = false;
            if(m_AcquisitionProgressDelegate != null)
                m_AcquisitionProgressDelegate(fraction, out more);
        }

        /// <summary>
        /// Forwarded like Click. Nothing in this method unadvises the sink; it stays connected
        /// until its handler is removed through the provider.
        /// </summary>
        public void BeingDestroyed()
        {
            if(m_BeingDestroyedDelegate != null)
                m_BeingDestroyedDelegate();
        }

        #endregion

        /// <summary>
        /// Internal, so sinks can only be created inside this assembly; the provider's add
        /// accessors create one per subscription. The assignments restate the fields' default
        /// values.
        /// </summary>
        internal _IODisplayEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_KeyDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_ClickDelegate = null;
            m_DblClickDelegate = null;
            m_MouseDownImageDelegate = null;
            m_MouseMoveImageDelegate = null;
            m_MouseUpImageDelegate = null;
            m_AnnotationToolActionDelegate = null;
            m_ScrolledDelegate = null;
            m_MouseWheelRotateImageDelegate = null;
            m_AcquisitionProgressDelegate = null;
            m_BeingDestroyedDelegate = null;
        }
    }

    internal sealed partial class _IODisplayEvents_EventProvider : _IODisplayEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for the provider's life. Init uses it again each
        /// time the previous connection point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every live sink, of all event kinds mixed, in order of subscription. It is null before
        /// the first add and again after the last remove, which is why the remove accessors check
        /// it before scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; each add accessor uses that to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from add accessors, under the provider lock, while m_ConnectionPoint is
        /// null. It always starts a new empty sink list. If FindConnectionPoint throws,
        /// m_ConnectionPoint stays null and the add fails before any sink is created.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            // Interface ID of the outgoing event interface, built from its 16 bytes in the layout
            // that Guid's byte-array constructor expects.
            Guid IID_IODisplayEvents = new Guid(new byte[16] { 0x55, 0xB7, 0xBF, 0xC0, 0xDB, 0x5F, 0xCF, 0x11, 0x88, 0x2D, 0x44, 0x45, 0x53, 0x54, 0x00, 0x00 });
            // Asks the container for the connection point of that interface; every sink is advised
            // on this single point.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_IODisplayEvents, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        #region _IODisplayEvents_Event Members

        /// <summary>
        /// Each add makes a new sink with its own Advise cookie, even for a handler that was
        /// already added, so the source calls that handler once per add.
        /// </summary>
        public event _IODisplayEvents_KeyDownEventHandler KeyDown
        {
            add
            {
                // The provider instance is the lock for every add and remove of every event, so
                // subscription changes for different events never interleave.
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    // A fresh sink per add, never shared between handlers or events; its other
                    // twelve delegate slots stay null.
                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    // Advise runs before the delegate is stored. If the source fires in between,
                    // the sink's slot is still null and the call does nothing. If Advise throws,
                    // the sink is never listed.
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_KeyDownDelegate = value;
                    // The list entry keeps the cookie needed by Unadvise and holds a reference to
                    // the sink from this side.
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    // Exit in finally releases the lock even when Init, Advise or Add throws.
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Null when no handler has been added since construction or since the last one
                    // was removed; removing then does nothing.
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        // index is a position in the list, not the COM cookie. The loop
                        // breaks on the first match, so it never indexes past the list that
                        // RemoveAt has just shortened. A handler added twice needs two removes. A
                        // handler that was never added is ignored.
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Only sinks whose KeyDown slot is set can match; sinks created for
                            // other events are skipped.
                            if(eventSink.m_KeyDownDelegate != null && eventSink.m_KeyDownDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                // count was read before RemoveAt, so count <= 1 means the removed
                                // sink was the only one of any event kind. Example: with one
                                // KeyDown sink and one Click sink, removing the KeyDown handler
                                // sees count 2 and keeps the connection; removing the Click
                                // handler next sees count 1 and disconnects.
                                if(count <= 1)
                                {
                                    // Releases the connection point wrapper and clears both
                                    // fields, so the next add of any event runs Init and looks the
                                    // point up again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same add and remove pattern as KeyDown; the new sink carries only m_KeyPressDelegate.
        /// </summary>
        public event _IODisplayEvents_KeyPressEventHandler KeyPress
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_KeyPressDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Delegate Equals compares target and method, so a new delegate built
                            // for the same method on the same target still matches the stored one.
                            if(eventSink.m_KeyPressDelegate != null && eventSink.m_KeyPressDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown, storing the handler in m_KeyUpDelegate.
        /// </summary>
        public event _IODisplayEvents_KeyUpEventHandler KeyUp
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_KeyUpDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_KeyUpDelegate != null && eventSink.m_KeyUpDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise takes the cookie saved at add time. The sink has
                                // already been taken out of the list, so if Unadvise throws, the
                                // list no longer holds it and finally still releases the lock.
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown. Click carries no arguments, so the only state kept for each
        /// sink is the delegate and the cookie.
        /// </summary>
        public event _IODisplayEvents_ClickEventHandler Click
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_ClickDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_ClickDelegate != null && eventSink.m_ClickDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown. A handler subscribed to both Click and DblClick gets two
        /// separate sinks with two cookies.
        /// </summary>
        public event _IODisplayEvents_DblClickEventHandler DblClick
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_DblClickDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_DblClickDelegate != null && eventSink.m_DblClickDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown. With two handlers added, two sinks are advised, so the source
        /// makes one MouseDownImage call per sink.
        /// </summary>
        public event _IODisplayEvents_MouseDownImageEventHandler MouseDownImage
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_MouseDownImageDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_MouseDownImageDelegate != null && eventSink.m_MouseDownImageDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown, storing into m_MouseMoveImageDelegate.
        /// </summary>
        public event _IODisplayEvents_MouseMoveImageEventHandler MouseMoveImage
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_MouseMoveImageDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_MouseMoveImageDelegate != null && eventSink.m_MouseMoveImageDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown, storing into m_MouseUpImageDelegate.
        /// </summary>
        public event _IODisplayEvents_MouseUpImageEventHandler MouseUpImage
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_MouseUpImageDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // A null list means nothing is subscribed, so removing here is a no-op rather
                    // than an error.
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_MouseUpImageDelegate != null && eventSink.m_MouseUpImageDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown; the sink hands action and index to
        /// m_AnnotationToolActionDelegate.
        /// </summary>
        public event _IODisplayEvents_AnnotationToolActionEventHandler AnnotationToolAction
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_AnnotationToolActionDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_AnnotationToolActionDelegate != null && eventSink.m_AnnotationToolActionDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown, for m_ScrolledDelegate.
        /// </summary>
        public event _IODisplayEvents_ScrolledEventHandler Scrolled
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_ScrolledDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_ScrolledDelegate != null && eventSink.m_ScrolledDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown, for m_MouseWheelRotateImageDelegate.
        /// </summary>
        public event _IODisplayEvents_MouseWheelRotateImageEventHandler MouseWheelRotateImage
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_MouseWheelRotateImageDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_MouseWheelRotateImageDelegate != null && eventSink.m_MouseWheelRotateImageDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same add and remove pattern as KeyDown. Each subscription gets its own sink, so each
        /// sink writes more in turn.
        /// </summary>
        public event _IODisplayEvents_AcquisitionProgressEventHandler AcquisitionProgress
        {
            // The handler stored by this accessor supplies the out value that the sink returns as
            // more.
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    // Sinks created for other events also receive AcquisitionProgress calls and
                    // answer more = false, because this slot stays null in them.
                    eventSink.m_AcquisitionProgressDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_AcquisitionProgressDelegate != null && eventSink.m_AcquisitionProgressDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as KeyDown, for m_BeingDestroyedDelegate. Removing it follows the same
        /// rule: removing the last sink in the list releases the connection point.
        /// </summary>
        public event _IODisplayEvents_BeingDestroyedEventHandler BeingDestroyed
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_ConnectionPoint == null)
                        Init();

                    _IODisplayEvents_SinkHelper eventSink = new _IODisplayEvents_SinkHelper();
                    int eventCookie;
                    m_ConnectionPoint.Advise(eventSink, out eventCookie);
                    eventSink.m_dwCookie = eventCookie;
                    eventSink.m_BeingDestroyedDelegate = value;
                    m_aEventSinkHelpers.Add(eventSink);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if(m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for(int index = 0; index < count; index++)
                        {
                            _IODisplayEvents_SinkHelper eventSink = (_IODisplayEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if(eventSink.m_BeingDestroyedDelegate != null && eventSink.m_BeingDestroyedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                                if(count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        #endregion

        /// <summary>
        /// Casting a COM object to IConnectionPointContainer queries for that interface and throws
        /// InvalidCastException if the interface is not supported. A null container passes the cast
        /// and only fails when the first add calls Init.
        /// </summary>
        public _IODisplayEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose takes no lock of its own before calling Cleanup.
        /// </summary>
        public void Dispose()
        {
            Cleanup();

            GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// Values are explicit, so each member keeps its number regardless of declaration order.
    /// </summary>
    public enum AddMultiplyConstants
    {
        ioAdd = 0,
        ioMultiply = 1
    }
    public enum BinaryEdgeValueConstants
    {
        ioNoEdge = 0,
        ioDefaultEdge = 1,
        ioZeroSourceEdge = 2,
        ioNonZeroSourceEdge = 3,
        ioReplicatedSourceEdge = 4,
        ioZeroDestEdge = 5,
        ioNonZeroDestEdge = 6,
        ioReplicatedDestEdge = 7
    }
    public enum ComplexConstants
    {
        ioCc = 0,
        ioSquared = 1,
        ioDirect = 2
    }
    public enum ConnectivityConstants
    {
        io4Connected = 0,
        io8Connected = 1
    }
    public enum EdgeOperationConstants
    {
        ioRoberts = 0,
        ioGradientMagnitude = 1
    }
    public enum EdgeTreatmentConstants
    {
        ioClosed = 0,
        ioOpen = 1
    }
    public enum FindConstants
    {
        ioLowest = 0,
        ioHighest = 1
    }
    public enum FirOperationConstants
    {
        ioFirAdd = 0,
        ioFirSubtract = 1,
        ioFirDirect = 2
    }

    public enum AxisConstants
    {
        ioAxisX = 0,
        ioAxisY = 1,
        ioAxisZ = 2,
        ioAxisT = 3,
        ioAxisB = 4
    }
    public enum BufferModeConstants
    {
        ioBufferAutomatic = 0,
        ioBufferNever = 1,
        ioBufferImages = 2,
        ioBufferAlways = 3,
        /// <summary>
        /// TypeLibVar FHidden marks this member as hidden in the type library; in C# it remains an
        /// ordinary enum value.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        ioBufferNonScreen = 4
    }

    /// <summary>
    /// Values of this enum reach handlers through the sink's AnnotationToolAction, which passes
    /// them on unchanged.
    /// </summary>
    public enum AnnotationToolActionConstants
    {
        ioAnnotationToolChangedSelection = 0,
        ioAnnotationToolCreatedItem = 1,
        ioAnnotationToolDeletedItem = 2,
        ioAnnotationToolMovingSelection = 3,
        ioAnnotationToolResizingItem = 4,
        ioAnnotationToolClonedSelection = 5
    }
    public enum DisplayModeConstants
    {
        ioNatural = 0,
        ioScrolling = 1,
        ioScaleToFit = 2,
        ioStretchToFit = 3,
        ioZoomed = 4
    }
    public enum FillStyleConstants
    {
        ioFillSolid = 0,
        ioFillTransparent = 1,
        ioFillHorizontalLine = 2,
        ioFillVerticalLine = 3,
        ioFillUpwardDiagonal = 4,
        ioFillDownwardDiagonal = 5,
        ioFillCross = 6,
        ioFillDiagonalCross = 7
    }
}
