// The native polygon scan converter (ScanConverter) and its Patch-filling form (Filler) that
// NativeFunctions.FillPolygon drives. ScanConverter keeps the vertices that AddVertex collects
// for ScanConvert; Filler adds the Patch that AddFillSpan writes the spans into.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Altevan.ImageObjects
{
	/// <summary>
	/// Scan converter state: a GCHandle to the list of polygon vertices.
	/// </summary>
	internal struct ScanConverter
	{
		internal IntPtr m_vertices;
	}

	/// <summary>
	/// A scan converter whose spans are added to a Patch, reached through the GCHandle in m_patch.
	/// The converter comes first, so a Filler* can be used as a ScanConverter* and back.
	/// </summary>
	internal struct Filler
	{
		internal ScanConverter m_converter;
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
