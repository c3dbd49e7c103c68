using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PointF = System.Drawing.PointF;

namespace Altevan.ImageObjects
{
unsafe internal partial class NativeFunctions
{
	/// <summary>
	/// 1/sqrt(2): converts a difference in x plus y (or x minus y) into a distance along the
	/// diagonal.
	/// </summary>
	internal const float DiagonalScale = 0.70710678f;
	internal unsafe static void BeginFillRow(Filler *filler, int y)
	{
	}
	internal unsafe static void EndFill(Filler *filler)
	{
	}
	internal unsafe static void FillPolygon(Filler *filler, IEnumerable<System.Drawing.Point> polygon)
	{
		// A null polygon throws before the filler is touched.
		if (polygon == null)
		{
			throw new ArgumentNullException("polygon");
		}
		foreach (System.Drawing.Point current in polygon)
		{
			NativeFunctions.AddVertex((ScanConverter*)filler, current.X, current.Y);
		}
		// The Patch is reached through the GCHandle in m_patch. It is cleared only after
		// every vertex has gone to AddVertex and before ScanConvert runs. An empty polygon still
		// clears it and calls ScanConvert.
		((Patch)GCHandle.FromIntPtr(filler->m_patch).Target).Clear();
		NativeFunctions.ScanConvert((ScanConverter*)filler);
	}
	internal unsafe static void FillPolygon(Filler *filler, IEnumerable<PointF> polygon)
	{
		if (polygon == null)
		{
			throw new ArgumentNullException("polygon");
		}
		foreach (PointF current in polygon)
		{
			NativeFunctions.AddVertex((ScanConverter*)filler, current.X, current.Y);
		}
		((Patch)GCHandle.FromIntPtr(filler->m_patch).Target).Clear();
		NativeFunctions.ScanConvert((ScanConverter*)filler);
	}
	internal unsafe static void FillPolygon(Filler *filler, IEnumerable<Altevan.ImageObjects.Point> polygon)
	{
		if (polygon == null)
		{
			throw new ArgumentNullException("polygon");
		}
		foreach (Altevan.ImageObjects.Point current in polygon)
		{
			NativeFunctions.AddVertex((ScanConverter*)filler, current.x, current.y);
		}
		((Patch)GCHandle.FromIntPtr(filler->m_patch).Target).Clear();
		NativeFunctions.ScanConvert((ScanConverter*)filler);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AddFillSpan(Filler *filler, float x1, float x2, int y)
	{
		float right = (float)Math.Floor(x2 + 0.5f);
		// Both ends round half up: 2.5 gives 3 and -2.5 gives -2. The result is always true.
		float left = (float)Math.Floor(x1 + 0.5f);
		((Patch)GCHandle.FromIntPtr(filler->m_patch).Target).AddContinueChord(y, (int)left, (int)right);
		return true;
	}
	/// <summary>
	/// Adds a vertex to the polygon that the scan converter collects.
	/// </summary>
	internal unsafe static void AddVertex(ScanConverter *converter, float x, float y)
	{
		((List<PointF>)GCHandle.FromIntPtr(converter->m_vertices).Target).Add(new PointF(x, y));
	}
	/// <summary>
	/// Scan-converts the collected polygon (closed from the last vertex back to the first) row by
	/// row, for each integer y from the lowest to the highest vertex. A row holds the points inside
	/// the polygon by the even-odd rule, with each edge counted over [lower y, upper y), and also
	/// every point of the outline on that row, so the outline belongs to the polygon. Each row's
	/// spans are joined where they overlap and handed in increasing x to AddFillSpan.
	/// </summary>
	internal unsafe static void ScanConvert(ScanConverter *converter)
	{
		List<PointF> vertices = (List<PointF>)GCHandle.FromIntPtr(converter->m_vertices).Target;
		Filler* filler = (Filler*)converter;
		int count = vertices.Count;
		if (count == 0)
		{
			return;
		}
		float minY = vertices[0].Y;
		float maxY = minY;
		foreach (PointF vertex in vertices)
		{
			minY = Math.Min(minY, vertex.Y);
			maxY = Math.Max(maxY, vertex.Y);
		}
		List<float> crossings = new List<float>();
		// Each span is held as a PointF: X is its left end and Y its right end.
		List<PointF> spans = new List<PointF>();
		int yLast = (int)Math.Floor(maxY);
		for (int y = (int)Math.Ceiling(minY); y <= yLast; ++y)
		{
			NativeFunctions.BeginFillRow(filler, y);
			crossings.Clear();
			spans.Clear();
			for (int i = 0; i < count; ++i)
			{
				PointF a = vertices[i];
				PointF b = vertices[(i + 1) % count];
				if (a.Y == b.Y)
				{
					if (a.Y == y)
					{
						spans.Add(new PointF(Math.Min(a.X, b.X), Math.Max(a.X, b.X)));
					}
					continue;
				}
				if (y < Math.Min(a.Y, b.Y) || y > Math.Max(a.Y, b.Y))
				{
					continue;
				}
				float x = a.X + (y - a.Y) * (b.X - a.X) / (b.Y - a.Y);
				spans.Add(new PointF(x, x));
				if ((a.Y <= y) != (b.Y <= y))
				{
					crossings.Add(x);
				}
			}
			crossings.Sort();
			for (int i = 0; i + 1 < crossings.Count; i += 2)
			{
				spans.Add(new PointF(crossings[i], crossings[i + 1]));
			}
			spans.Sort(delegate(PointF p, PointF q) { return p.X.CompareTo(q.X); });
			int k = 0;
			while (k < spans.Count)
			{
				float left = spans[k].X;
				float right = spans[k].Y;
				for (++k; k < spans.Count && spans[k].X <= right; ++k)
				{
					right = Math.Max(right, spans[k].Y);
				}
				NativeFunctions.AddFillSpan(filler, left, right, y);
			}
		}
		NativeFunctions.EndFill(filler);
	}
}
}
