/*
 * Describes an image source that is opened, read into an Image, previewed with a value range and
 * colour map, then closed, and that takes another grabber as its Input so sources can be chained.
 * Extra abilities are looked up through FindType, and progress comes through an event.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Altevan.IOGrabberInterfaces;

namespace Altevan.ImageObjects
{
    public interface IGrabber : IXmlSerializable, IDisposable
    {
        IGrabber Input { get; set; }
        void Read(Image im);
        void Preview(Image im, Graphics graphics, Double rangeMinimum, Double rangeMaximum, Color[] colourMap);
        /// <summary>
        /// IndexerName exposes this per-axis indexer to other .NET languages as a property named
        /// Size.
        /// </summary>
        [IndexerName("Size")]
        Int32 this[Axes axis] { get; }
        PixelTypes PixelType { get; }
        void Open();
        Boolean IsOpen { [return:MarshalAs(UnmanagedType.U1)] get; }
        void Close();
        Double RangeMinimum { get; }
        Double RangeMaximum { get; }
        GrabberInfoBase Info { get; }
        ReadOnlyCollection<TabPage> PropertyTabs { get; }
        public enum GrabberReturns
        {
            Controlled = -3,
            FixedWhenOpened = -2,
            Variable = -1,
            Unknown = 0
        }

        // Find a particular type interface
#pragma warning disable 108
        Object FindType(Type typeRequested);

        // Grabber events
        event GrabberProgressEventHandler GrabberProgress;
    }
}
