namespace Altevan.ImageObjects
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Provides mandatory functionality for all intensity-source generators.
	/// </summary>
	public abstract class GrabberInputBase : GrabberBase
	{
		/// <summary>
		/// Required.
		/// Subclasses of a GrabberBase may be sources or storage buffers:
		/// so that such an intermediate buffer may be presented by class GrabberInput to the
		/// rest of the chain.
		/// </summary>
		public override IGrabber Input
		{
			get
			{
				return m_input;
			}

			set
			{
				// The input being replaced is closed before the field changes. Assigning null
				// therefore closes the current input, and that close cascades down its own chain.
				if(m_input != null)
				{
					m_input.Close();
				}
				m_input = value;
			}
		}
		IGrabber m_input;

		/// <summary>
		/// Required.
		/// Ability to tell size of the array along the named axis. This design is leading in the direction
		/// of multidimensional arrays where the number of axes may be specified and the number of data
		/// values along each axis. The single axis return value is a special case of the more general case
		/// Size = (axis 1: n, axis 2: m)
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Size")]
		public override int this [Axes axis] 
		{
			get
			{
				// This and the other forwarding members throw NullReferenceException while no
				// input is set.
				return m_input[axis];
			}
		}
		/// <summary>
		/// Required
		/// Test for pixel type in source of data. Usually this is used for legality tests.
		/// </summary>
		public override PixelTypes PixelType 
		{
			get
			{
				return m_input.PixelType;
			}
		}
		/// <summary>
		/// Required.
		/// Open up the grabber/analyser/processor etc before reading the data.
		/// Presumably this method will be defined by all derived classes.
		/// </summary>
		public override void Open()
		{
			// Only the input is opened. A derived class with its own resources must override this.
			m_input.Open();
		}

		/// <summary>
		/// Required.
		/// </summary>
		public override double RangeMinimum
		{
			get
			{
				return m_input.RangeMinimum;
			}
		}

		/// <summary>
		/// Required.
		/// </summary>
		public override double RangeMaximum
		{
			get
			{
				return m_input.RangeMaximum;
			}
		}

		public override object FindType(Type typeRequested)
		{
			if (typeRequested.IsInstanceOfType(this)) return this;
			// Searches this object first and then the input chain recursively. Returns null when
			// the end of the chain is reached without a match.
			return m_input == null ? null : m_input.FindType(typeRequested);
		}

		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// The input is stored under the key "input" with declared type GrabberBase.
			info.AddValue("input", m_input, typeof(GrabberBase));
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
		}

		public override void ReadXml(System.Xml.XmlReader reader)
		{
		}


		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				try
				{
					// Closes the input chain first. The finally block still runs despite the
					// return, so this object's own Close follows.
					Input = null;
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// No input is closed here, because the input may already have been finalized.
				base.Dispose(false);
			}
		}
	}
}
