using System;
using System.ComponentModel.Design;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Altevan.IOLib;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
	/// <summary>
	/// The GrabberConnection class supports the <b>IGrabber</b> interface and 
	/// allows one to conveniently connect two <see cref="IGrabber">grabber</see> objects together.
	/// </summary>
    #region GrabberConnection

    public class GrabberConnection : IGrabber
    {
        /// <summary>
        /// Starts with no input, so every forwarding member below throws InvalidOperationException
        /// until Input is set.
        /// </summary>
        public GrabberConnection()
        {
        }

        #region Dispose support

        /// <summary>
        /// Only the managed path releases the input chain; a finalizer call (disposing false)
        /// leaves the input untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose of any inner object it will not be used 
                if (m_input != null)
                {
                    // Unhooks the progress handler before disposing, so a disposed input can no
                    // longer raise progress through this connection.
                    m_input.Close();
                    m_input.GrabberProgress -= new GrabberProgressEventHandler(this.InputGrabberProgress);
                    m_input.Dispose();
                    m_input = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose already released the chain, so the finalizer would add no work.
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Destructor

        ~GrabberConnection()
        {
            Dispose(false);
        }
        #endregion

        #region IGrabber Members

        public virtual IGrabber Input
        {
            get
            {
                return m_input;
            }

            set
            {
                // The old input is closed and unhooked but not disposed; the caller that replaces
                // it keeps ownership of it.
                if (m_input != null)
                {
                    m_input.GrabberProgress -= new GrabberProgressEventHandler(this.InputGrabberProgress);
                    m_input.Close();
                }
                m_input = value;
                if (m_input != null)
                {
                    // Progress from the new input is raised again as this object's
                    // GrabberProgress, so listeners need only subscribe here.
                    m_input.GrabberProgress += new GrabberProgressEventHandler(this.InputGrabberProgress);
                }
            }
        }

        /// <summary>
        /// Forwards the size of the given axis from the input; throws while no input is set.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Size")]
        public virtual int this[Axes axis]
        {
            get
            {
                if (m_input != null)
                {
                    return m_input[axis];
                }
                else
                {
                    throw new InvalidOperationException("Access to grabber currently disallowed");
                }
            }
        }

        public virtual PixelTypes PixelType
        {
            get
            {
                if (m_input != null)
                {
                    return m_input.PixelType;
                }
                else
                {
                    throw new InvalidOperationException("Access to grabber currently disallowed");
                }
            }
        }

        public virtual void Open()
        {
            if (m_input != null)
            {
                m_input.Open();
            }
            else
            {
                throw new InvalidOperationException("Access to grabber currently disallowed");
            }
        }

        public virtual bool IsOpen
        {
            get
            {
                if (m_input != null)
                {
                    return m_input.IsOpen;
                }
                else
                {
                    throw new InvalidOperationException("Access to grabber currently disallowed");
                }
            }
        }

        public virtual void Close()
        {
            if (m_input != null)
            {
                m_input.Close();
            }
            else
            {
                throw new InvalidOperationException("Access to grabber currently disallowed");
            }
        }

        public virtual double RangeMinimum
        {
            get
            {
                if (m_input != null)
                {
                    return m_input.RangeMinimum;
                }
                else
                {
                    throw new InvalidOperationException("Access to grabber currently disallowed");
                }
            }
        }

        public virtual double RangeMaximum
        {
            get
            {
                if (m_input != null)
                {
                    return m_input.RangeMaximum;
                }
                else
                {
                    throw new InvalidOperationException("Access to grabber currently disallowed");
                }
            }
        }

        public virtual GrabberInfoBase Info
        {
            get
            {
                if (m_input != null)
                {
                    return m_input.Info;
                }
                else
                {
                    throw new InvalidOperationException("Access to grabber currently disallowed");
                }
            }
        }

        /// <summary>
        /// Always null; this connection adds no property tabs of its own.
        /// </summary>
        public virtual ReadOnlyCollection<TabPage> PropertyTabs
        {
            get { return null; }
        }

        public virtual object FindType(Type typeRequested)
        {
            if (m_input != null)
            {
                return m_input.FindType(typeRequested);
            }
            else
            {
                throw new InvalidOperationException("Access to grabber currently disallowed");
            }
        }

        public virtual void Read(Image im)
        {
            CheckAccessToGrabber();
            m_input.Read(im);
        }

        public virtual void Preview(Image im, Graphics graphics, double rangeMinimum, double rangeMaximum, Color[] colourMap)
        {
            CheckAccessToGrabber();
            m_input.Preview(im, graphics, rangeMinimum, rangeMaximum, colourMap);
        }

        public virtual event GrabberProgressEventHandler GrabberProgress;

        /// <summary>
        /// Copies nothing before the test, so a handler removed on another thread between check and
        /// call can still be invoked.
        /// </summary>
        protected void OnGrabberProgress(GrabberProgressEventArgs args)
        {
            if (GrabberProgress != null)
            {
                GrabberProgress(this, args);
            }
        }

        /// <summary>
        /// Blocks until the dialog closes; the dialog is disposed on every exit path.
        /// </summary>
        public void ConfigureGrabber()
        {
            using (GrabberDialog gd = new GrabberDialog(this))
            {
                gd.ShowDialog();
            }
        }

        protected void CheckAccessToGrabber()
        {
            if (m_input == null)
            {
                throw new InvalidOperationException("Access to grabber currently disallowed");
            }
        }

        /// <summary>
        /// Non-throwing form of CheckAccessToGrabber, for callers that fall back instead of
        /// failing.
        /// </summary>
        protected bool AllowAccessToGrabber()
        {
            return (m_input != null);
        }

        /// <summary>
        /// Forwards the args unchanged, so listeners see the original progress values.
        /// </summary>
        protected void InputGrabberProgress(IGrabber grabber, GrabberProgressEventArgs args)
        {
            OnGrabberProgress(args);
        }

        #endregion

        #region inner variables
        private IGrabber m_input;

        #endregion

        #region IXmlRepresentation Members

        /// <summary>
        /// Writes the state of the object to an XML representation.
        /// </summary>
        /// <param name="writer">XmlTextWriter</param>
        /// <remarks>
        /// <para>
        /// This function is required for XML serialization and it writes grabbers in
        /// order from input to output
        /// </para>
        /// </remarks>
        public virtual void WriteXml(XmlWriter writer)
        {

            // first write out input
            // traverse chain starting at input
            IGrabber grabber = m_input;

            // Writes one element per grabber, from the direct input down through each Input link
            // until null, named by the full type name. Example: A whose Input is B gives
            // <A>…</A><B>…</B>; ReadXmlContent turns these flat siblings back into the chain. A
            // grabber that also writes its own Input inside its element is written twice.
            while (grabber != null)
            {
                writer.WriteStartElement(grabber.GetType().FullName);

                grabber.WriteXml(writer);

                writer.WriteEndElement();

                // try getting the next grabber
                grabber = grabber.Input;
            }
        }

        /// <summary>
        /// Reads the state of the object from an XML representation.
        /// </summary>
        /// <param name="reader">XmlTextReader</param>
        /// <remarks>
        /// <para>
        /// This class is required for XML serialization and reads grabbers in
        /// input to output
        /// </para>
        /// </remarks>
        public virtual void ReadXml(XmlReader reader)
        {
            // Only an element named GrabberConnection is consumed; for any other name the reader
            // is left where it was.
            if (reader.Name == "GrabberConnection")
            {
                // a connection with no input is written as an empty element, with no end element
                bool empty = reader.IsEmptyElement;
                reader.Read();
                // read my code

                ReadXmlContent(reader);

                // read end element

                if (!empty)
                    reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Expects the reader on the first grabber element, or on whatever ends the list.
        /// </summary>
        public void ReadXmlContent(XmlReader reader)
        {
            IGrabber grabber;

            // close existing input if there is one
            IGrabber link = m_input;

            // The old input is unhooked, closed and dropped but not disposed.
            if (link != null)
            {
                link.GrabberProgress -= new GrabberProgressEventHandler(this.InputGrabberProgress);
                link.Close();
                m_input = null;
            }

            // read element here on the basis of the type name string stored in node
            if (reader.IsStartElement())
            {
                // create lowest level input
                link = this;

                // Each sibling start element becomes the input of the one before: the first goes
                // on this object, the second on the first, and so on. Stops at the first node that
                // is not a start element.
                while (reader.IsStartElement())
                {
                    // read the grabber class name - ignore namespace; a grabber that wrote no
                    // content has an empty element, with no end element to read
                    string type = reader.Name;
                    bool empty = reader.IsEmptyElement;

                    // The element name must match a full type name in the executing assembly that
                    // has a parameterless constructor; otherwise GetType returns null and
                    // CreateInstance throws, leaving the chain partly built.
                    reader.Read();// move to next element

                    // create grabber using type name
                    grabber = (IGrabber)System.Activator.CreateInstance(System.Reflection.Assembly.GetExecutingAssembly().GetType(type));

                    // read grabber detail
                    grabber.ReadXml(reader);

                    // set as input
                    link.Input = grabber;

                    // make grabber new innermost grabber
                    link = grabber;

                    // read end element
                    if (!empty)
                        reader.ReadEndElement();
                }
            }
        }

        /// <summary>
        /// The serialization schema for the resource.
        /// </summary>
        /// <returns>null</returns>
        public virtual XmlSchema GetSchema()
        {
            // No schema is offered; the layout is defined by WriteXml and ReadXmlContent alone.
            return null;
        }
        #endregion
    }
    #endregion
}
