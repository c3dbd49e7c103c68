/*
 * Tests for the Points collection: lattice generation, lattice fitting, peak and centre-of-mass
 * search, and curve filtering. Every input is built from a formula, so each expected coordinate
 * can be worked out by hand. Bumps and NearLattice supply the shared inputs. Flatten and Tolerance
 * let a whole result be compared in one assertion.
 */
using System;
using Altevan.ImageObjects;
using Xunit;

public class PointsTests
{
	// A float image holding Gaussian bumps (x, y, height; sigma 2) on a flat background.
	static Image Bumps(double background, params double[][] bumps)
	{
		Image image = new Image(40, 30, 1, 1, 1, PixelTypes.PixelFloat);
		for (int y = 0; y < 30; ++y)
			for (int x = 0; x < 40; ++x)
			{
				double v = background;
				foreach (double[] g in bumps)
					v += g[2] * Math.Exp(-((x - g[0]) * (x - g[0]) + (y - g[1]) * (y - g[1])) / 8.0);
				image.set_Pixel(x, y, v);
			}
		return image;
	}

	[Fact]
	public void GeneratesSquareAndGeneralLatticesInsideTheImage()
	{
		Points square = new Points();
		square.GenerateLatticeSitesSquare(new Image(10, 7, 1, 1, 1, PixelTypes.PixelFloat), 3);
		// Spacing 3 on a 10 by 7 image gives x 0, 3, 6, 9 and y 0, 3, 6, so 12 sites, with (9, 6)
		// last.
		Assert.Equal(12, square.Count);
		Assert.Equal(new[] { 0f, 0f, 9f, 6f }, new[] { square[0].x, square[0].y, square[11].x, square[11].y });

		Points general = new Points();
		general.GenerateLatticeSites(new Image(20, 20, 1, 1, 1, PixelTypes.PixelFloat), new Vector(5, 1), new Vector(-1, 5), new Point(10, 10));
		// Solving the site formula for i or j gives at most about 2.3 steps from (10, 10) inside
		// the 20 by 20 image, so the range −5..5 reaches every site.
		int expected = 0;
		for (int j = -5; j <= 5; ++j)
			for (int i = -5; i <= 5; ++i)
			{
				float x = 10 + 5 * i - j, y = 10 + i + 5 * j;
				if (x >= 0 && x <= 19 && y >= 0 && y <= 19)
					++expected;
			}
		Assert.Equal(expected, general.Count);
		Assert.Contains(general, p => p.x == 10 && p.y == 10);
	}

	[Fact]
	public void LatticeRadiusKeepsSitesFromTheEdgesAndSquareOriginShiftsSites()
	{
		Points sites = new Points();
		// Of the step-3 sites from (0, 0), only (3, 3) and (6, 3) stay at least 1 pixel inside
		// every edge of the 10 by 7 image.
		sites.GenerateLatticeSites(new Image(10, 7, 1, 1, 1, PixelTypes.PixelFloat), new Vector(3, 0), new Vector(0, 3), new Point(), new Point(1, 1));
		Assert.Equal(new[] { 3f, 3f, 6f, 3f }, new[] { sites[0].x, sites[0].y, sites[1].x, sites[1].y });
		Assert.Equal(2, sites.Count);
		sites.Clear();
		// Origin (1, 2) gives x 1, 4, 7 and y 2, 5, so 6 sites.
		sites.GenerateLatticeSitesSquare(new Image(10, 7, 1, 1, 1, PixelTypes.PixelFloat), 3, new Point(1, 2));
		Assert.Equal(new[] { 1f, 2f, 4f, 2f }, new[] { sites[0].x, sites[0].y, sites[1].x, sites[1].y });
		Assert.Equal(6, sites.Count);
	}

	/// <summary>
	/// Gives 25 points of a skewed lattice about (50, 40), with jitter of at most 0.1 per axis,
	/// plus a stray point about 4 from its nearest sites. The fixed seed repeats the jitter on
	/// every run.
	/// </summary>
	static Points NearLattice()
	{
		Random random = new Random(1);
		Points points = new Points();
		for (int j = -2; j <= 2; ++j)
			for (int i = -2; i <= 2; ++i)
				points.Add(new Point(50 + i * 6.2f + j * 0.5f + (float)(random.NextDouble() - 0.5) * 0.2f,
					40 + i * 0.3f + j * 5.9f + (float)(random.NextDouble() - 0.5) * 0.2f));
		points.Add(new Point(53, 43));
		return points;
	}

	[Fact]
	public void FitsLatticeToPointsNearIt()
	{
		Vector u = new Vector(6, 0), v = new Vector(0, 6);
		Point w = new Point(50, 40);
		Points chosen = new Points();
		// Starting from the square guess, u, v and w are expected to move onto the true steps and
		// origin.
		NearLattice().FitLatticeToPoints(2, false, u, v, w, chosen);
		Assert.Equal(25, chosen.Count);
		Assert.DoesNotContain(chosen, p => p.x == 53 && p.y == 43);
		Assert.Equal(new[] { 6.2, 0.3, 0.5, 5.9, 50, 40 }, new double[] { u.x, u.y, v.x, v.y, w.x, w.y }, new Tolerance(0.05));
	}

	[Fact]
	public void UvOnlyFitKeepsOriginAndRadiusLimitsPoints()
	{
		Vector u = new Vector(6, 0), v = new Vector(0, 6);
		Point w = new Point(50, 40);
		Points chosen = new Points();
		// With w held and the (7, 7) limit, only sites with i and j in −1..1 remain: they reach
		// 6.7 in x and 6.2 in y, while any ±2 step lies more than 11 away, hence 9.
		NearLattice().FitLatticeToPoints(1.5f, true, u, v, w, chosen, new Point(7, 7));
		Assert.Equal(9, chosen.Count);
		Assert.Equal(new[] { 50f, 40f }, new[] { w.x, w.y });
		Assert.Equal(new[] { 6.2, 0.3, 0.5, 5.9 }, new double[] { u.x, u.y, v.x, v.y }, new Tolerance(0.1));
	}

	[Fact]
	public void FindsPeaksAndCentresOfMass()
	{
		double[][] bumps = { new double[] { 10, 10, 5 }, new double[] { 30.3, 8, 3 }, new double[] { 20, 22.6, 4 } };
		Points peaks = new Points();
		float k = 0;
		// Maxima land on whole pixels, so 22.6 becomes 23 and 30.3 becomes 30. With k starting at
		// 0, the call is expected to set it near 4.
		peaks.FindPeaks(Bumps(1, bumps), 0.1f, ref k);
		Assert.Equal(new[] { 10f, 10f, 20f, 23f, 30f, 8f }, new[] { peaks[0].x, peaks[0].y, peaks[1].x, peaks[1].y, peaks[2].x, peaks[2].y });
		Assert.Equal(4.0, k, 1);

		Points centres = new Points();
		float elevation;
		// Negated heights turn the bumps into dips below 10. With the flag after the iteration
		// flag set, their sub-pixel centres are expected back.
		centres.FindPeaksCentreOfMass(Bumps(10, Array.ConvertAll(bumps, g => new[] { g[0], g[1], -g[2] })), 0.1f, false, true, 0, false, out elevation);
		Assert.Equal(new[] { 10, 10, 20, 22.6, 30.3, 8 }, new double[] { centres[0].x, centres[0].y, centres[1].x, centres[1].y, centres[2].x, centres[2].y }, new Tolerance(0.02));
		Assert.Equal(4.0, elevation, 1);
	}

	[Fact]
	public void SquaredCentreOfMassRemovesATiltedBackground()
	{
		Image image = new Image(40, 30, 1, 1, 1, PixelTypes.PixelFloat);
		for (int y = 0; y < 30; ++y)
			for (int x = 0; x < 40; ++x)
				image.set_Pixel(x, y, 0.05 * x + 5 * Math.Exp(-((x - 20.4) * (x - 20.4) + (y - 14.7) * (y - 14.7)) / 8.0));
		Tolerance close = new Tolerance(0.02);
		foreach (bool squared in new[] { false, true })
		{
			Points centres = new Points();
			float elevation;
			centres.FindPeaksCentreOfMass(image, 0.1f, false, false, 0, squared, out elevation);
			// Only the squared weighting should land on the centre despite the 0.05·x ramp. The
			// plain weighting must miss it.
			Assert.Equal(squared, close.Equals(20.4, centres[0].x) && close.Equals(14.7, centres[0].y));
		}
	}

	[Fact]
	public void ThresholdAndSearchRadiusDropPeaks()
	{
		// The bump at x 16 lies 6 pixels from the taller one at x 10.
		Image image = Bumps(0, new double[] { 10, 10, 5 }, new double[] { 16, 10, 4 }, new double[] { 30, 20, 1 });
		Points peaks = new Points();
		float k = 0;
		peaks.FindPeaks(image, 0.1f, ref k);
		Assert.Equal(3, peaks.Count);
		peaks.Clear();
		peaks.FindPeaks(image, 0.5f, ref k);
		Assert.Single(peaks);
		peaks.Clear();
		k = 8;
		// With k at 8, the peak at x 16 is dropped.
		peaks.FindPeaks(image, 0.1f, ref k);
		Assert.Equal(new[] { 10f, 30f }, new[] { peaks[0].x, peaks[1].x });
	}

	[Fact]
	public void IteratedCentreOfMassRecentresWithinRadius()
	{
		Image image = Bumps(0, new double[] { 20.4, 14.7, 5 });
		Tolerance close = new Tolerance(0.02);
		foreach (bool iterated in new[] { false, true })
		{
			Points centres = new Points();
			float elevation;
			// With radius 5, only the iterated run is expected to reach the off-grid centre. The
			// single pass must miss it.
			centres.FindPeaksCentreOfMass(image, 0.1f, iterated, false, 5, false, out elevation);
			Assert.Equal(iterated, close.Equals(20.4, centres[0].x) && close.Equals(14.7, centres[0].y));
		}
	}

	[Fact]
	public void FiltersAClosedCurveAsAnnotationPolygonDoes()
	{
		Points points = new Points();
		foreach (int[] a in new[] { new[] { 0, 0 }, new[] { 5, 0 }, new[] { 5, 0 }, new[] { 10, 0 }, new[] { 10, 5 }, new[] { 10, 10 }, new[] { 4, 6 }, new[] { 0, 0 } })
			points.Add(new Point(a[0], a[1]));
		// At tolerance 0, the repeated (5, 0) and the points (5, 0) and (10, 5), which lie on
		// straight edges, go.
		points.FilterCurve(points, 0);
		Assert.Equal(new[] { 0f, 0f, 10f, 0f, 10f, 10f, 4f, 6f, 0f, 0f }, Flatten(points));
		// At 1.5, (4, 6) goes too: it lies |4 − 6| / √2 ≈ 1.41 from the line through (0, 0) and
		// (10, 10).
		points.FilterCurve(points, 1.5f);
		Assert.Equal(new[] { 0f, 0f, 10f, 0f, 10f, 10f, 0f, 0f }, Flatten(points));
	}

	static float[] Flatten(Points points)
	{
		float[] xy = new float[points.Count * 2];
		for (int index = 0; index < points.Count; ++index)
		{
			xy[2 * index] = points[index].x;
			xy[2 * index + 1] = points[index].y;
		}
		return xy;
	}

	class Tolerance : System.Collections.Generic.IEqualityComparer<double>
	{
		readonly double m_tolerance;
		public Tolerance(double tolerance) { m_tolerance = tolerance; }
		public bool Equals(double a, double b) { return Math.Abs(a - b) <= m_tolerance; }
		/// <summary>
		/// A constant hash puts every value in one bucket, so near-equal doubles reach Equals.
		/// </summary>
		public int GetHashCode(double a) { return 0; }
	}
}
