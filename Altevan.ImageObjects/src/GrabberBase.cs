namespace Altevan.ImageObjects
{
	using System;
	using System.Drawing;
	using System.Collections.ObjectModel;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Windows.Forms;

	/// <summary>
	/// Provides basic properties of an intensity source of data.
	/// </summary>
	/// <remarks>
	/// GrabberBase is a virtual base class from which all other
	/// classes in this library are derived. Additional interfaces
	/// which may not be supported by this library are
	/// provided in this class GrabberBase.
	/// 
	/// The raison d'être for this library is to
	/// provide a focus for the
	/// various conventional intensity types of data which
	/// may be analysed by various kinds of software tool now
	/// and as may become available in the future.
	/// The basic type of representation, used in
	/// many industrial and scientific applications, is
	/// as an array of scalar samples equally distributed in
	/// two or three dimensions. This data structure has
	/// obvious similarities to a conventional bitmap image raster.
	/// Hence the title ImageObjects.
	/// Several native classes in the library are
	/// directly derived from the analogous classes in
	/// the ImageSource native library in earlier projects.
	/// There are also some extra classes in the new library
	/// which handle mixtures of image types. But most of all,
	/// the library introduces the concept of a source, which
	/// generates an image, and which may be combined with
	/// other sources to form combined image sources.
	/// This concept is similar to, but separate from, the
	/// operation of a process, which may have many inputs
	/// and many outputs. Only one output may be extracted from a
	/// usage of the GrabberBase class, but intermediate images may be
	/// made explictit by inserting an explicit storage of
	/// the results into an Image which then may be used as a source.
	/// 
	/// There is no explicit reference to the source of data.
	/// For example no need to correct for magnification errors in an optical microscope.
	/// </remarks>
	[Serializable]
	public abstract class GrabberBase : IGrabber
	{
		/// <summary>
		/// Grabber base constructor is protected since this is a virtual base class for the time beeing.
		/// </summary>
		protected GrabberBase(SerializationInfo info, ValueType context)
		{
		}

		protected GrabberBase()
		{
		}
		
		/// <summary>
		/// A plain GrabberBase has no input. The setter discards the value, so assigning an input
		/// here has no effect unless a derived class overrides it.
		/// </summary>
		public virtual IGrabber Input{
			get {return null;}
			set{}
		}
		
		/// <summary>
		/// Builds a new list on every call, holding one tab titled from Info.Name. Info must
		/// therefore already be valid, and a change made to a returned tab does not show up in the
		/// next call's result.
		/// </summary>
		public virtual ReadOnlyCollection<TabPage> PropertyTabs {
			get{
				List<TabPage> drawers = new List<TabPage>();
				drawers.Add(new TabPage(Info.Name));
		    		return drawers.AsReadOnly();
			}
		}
		
		/// <summary>
		/// Checks only this object. A null typeRequested throws NullReferenceException rather than
		/// returning null.
		/// </summary>
		public virtual Object FindType(Type typeRequested) {
			if (typeRequested.IsInstanceOfType(this)) return this;
			else return null;
		}
		
		/// <summary>
		/// Adds no values. Derived classes call this first and then add their own entries.
		/// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
		public virtual void WriteXml(System.Xml.XmlWriter writer)
		{
		}

		public virtual void ReadXml(System.Xml.XmlReader reader)
		{
		}

		/// <summary>
		/// No schema is supplied.
		/// </summary>
		public virtual System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Subscribe to this event to track progress in any complex processing.
		/// </summary>
		public virtual event GrabberProgressEventHandler GrabberProgress;
		
		/// <summary>
		/// Public so that code outside the class can report progress too. The sender passed on is
		/// always this object, and the call goes through the virtual raise_GrabberProgress so
		/// overrides can intercept it.
		/// </summary>
		public void OnGrabberProgress(GrabberProgressEventArgs args)
		{
			raise_GrabberProgress(this, args);
		}

		/// <summary>
		/// Required ability to provide image data to scan. This has to be supplied in any derived class.
		/// </summary>
		/// <param name="im">Image (Size, pixel type) to be written into.</param>
		public abstract void Read (Image im);

		/// <summary>
		/// Required ability to provide image data for preview included in any derived class.
		/// </summary>
		/// <param name="im">Image (Size) to be used (for layout, not for double-descent).</param>
		/// <param name="graphics">Device context for viewing the image</param>
		/// <param name="rangeMinimum">Intensity value for the minimum of the color map</param>
		/// <param name="rangeMaximum">Intensity value for the maximum of the color map</param>
		/// <param name="colourMap">Array of colours to interpolate between.</param>
		public abstract void Preview(Image im, Graphics graphics, double rangeMinimum, double rangeMaximum, Color[] colourMap);

		/// <summary>
		/// Ability to to report size in the axis specified.
		/// Or (later) the size of a multidimensional array in number of axes and sizes of each axis.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Size")]
		public abstract int this [Axes axis] {get;}

		/// <summary>
		/// Ability to to report the type of image pixel (scalar/vector).
		/// Pixel type is re-defined by each derived class.
		/// </summary>
		public abstract PixelTypes PixelType{get;}
	
		/// <summary>
		/// Ability to open the grabber. The function may need to open the source of data also.
		/// </summary>
		public abstract void Open();

		/// <summary>
		/// Ability to test grabber state after Culture up.
		/// </summary>
		public abstract bool IsOpen{get;}	
	
		/// <summary>
		/// Ability to close the grabber.
		/// This includes closing all the input chain to prevent leaking resources!
		/// </summary>
		public abstract void Close();

		/// <summary>
		/// Ability to get the minimum value allowable for display scaling.
		/// It is most infomative to return the numerical value rather
		/// that hardware counts (for inetensity sensor) or digital word (for mask generator, etc.).
		/// </summary>
		public abstract double RangeMinimum{get;}

		/// <summary>
		/// Ability to get the maximum value allowable for display scaling.
		/// It is most infomative to return the numerical value rather
		/// that hardware counts (for inetensity sensor) or digital word (for mask generator, etc.).
		/// </summary>
		public abstract double RangeMaximum{get;}

		/// <summary>
		/// Ability to to report the named attibutes of the Grabber.
		/// Expanded in derived classess, but we are able to base the review on the (read-only) properties
		/// defined by the general base class.
		/// </summary>
		public abstract GrabberInfoBase Info{get;}

		/// <summary>
		/// This is part of the standard boilerplate "Dispose" design pattern.
		/// Does little but cause all the cascaded classes to Close cleanly.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Close is called only on the disposing path. On the false path nothing is touched,
			// because referenced objects may already have been finalized.
			if(disposing)
			{
				Close();
			}
		}

		/// <summary>
		/// Implement IDisposable. Must be public.
		/// </summary>
		public void Dispose()			
		{  
			// Dispose(true) closes this grabber, and in GrabberInputBase it also closes the whole
			// input chain.
			Dispose(true);  
			// GrabberBase declares no finalizer. This only matters if a derived class adds one.
			GC.SuppressFinalize(this);
		}

        protected virtual void raise_GrabberProgress(IGrabber sender, GrabberProgressEventArgs e) {
            // The delegate is copied to a local so that an unsubscribe between the null test and
            // the call cannot leave a null to invoke.
            GrabberProgressEventHandler handler = this.GrabberProgress;
            if ((handler != null)) {
                // Handlers run synchronously on the raising thread, in subscription order.
                handler(sender, e);
            }
        }
    }
}
