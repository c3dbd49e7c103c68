// Written for this port: the native polygon scan converter (fz) and its Patch-filling form
// (Filler) that Module1's polygon filler drives. fz keeps the vertices that Module1.ata collects
// for Module1.atb; Filler adds the Patch that Module1.AddFillSpan writes the spans into.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Altevan.ImageObjects
{
	/// <summary>
	/// Scan converter state: a GCHandle to the list of polygon vertices.
	/// </summary>
	internal struct fz
	{
		internal IntPtr m_vertices;
	}

	/// <summary>
	/// A scan converter whose spans are added to a Patch, reached through the GCHandle in m_patch.
	/// The converter comes first, so a Filler* can be used as an fz* and back.
	/// </summary>
	internal struct Filler
	{
		internal fz m_converter;
		internal IntPtr m_patch;

		internal Filler(Patch patch)
		{
			m_converter.m_vertices = GCHandle.ToIntPtr(GCHandle.Alloc(new List<PointF>()));
			m_patch = GCHandle.ToIntPtr(GCHandle.Alloc(patch));
		}

		/// <summary>
		/// Frees both handles.
		/// </summary>
		internal void Free()
		{
			GCHandle.FromIntPtr(m_converter.m_vertices).Free();
			GCHandle.FromIntPtr(m_patch).Free();
		}
	}
}
