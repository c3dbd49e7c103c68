/*
 * Tests image processing on small float images built from formulas: warping, smoothing, colour
 * statistics and classification, regions of interest, histograms and structuring elements. Pts,
 * Labels, Changed and Text flatten inputs and results for single assertions. Training and Classes
 * give two separable two-band classes, which the statistics, classification and serialization
 * tests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Altevan.ImageObjects;
using Xunit;

public class ProcessingTests
{
	// A float image of the given size whose pixel (x, y, b) is value(x, y, b).
	static Image Make(int sizeX, int sizeY, int bands, Func<int, int, int, double> value)
	{
		Image image = new Image(sizeX, sizeY, 1, 1, bands, PixelTypes.PixelFloat);
		for (int b = 0; b < bands; ++b)
			for (int y = 0; y < sizeY; ++y)
				for (int x = 0; x < sizeX; ++x)
					image.set_Pixel(x, y, 0, 0, b, value(x, y, b));
		return image;
	}

	static Points Pts(params float[] xy)
	{
		Points points = new Points();
		for (int i = 0; i < xy.Length; i += 2)
			points.Add(new Point(xy[i], xy[i + 1]));
		return points;
	}

	[Theory]
	[InlineData(ResamplingTypes.NearestNeighbour, 16.0)]
	[InlineData(ResamplingTypes.Bilinear, 12.5)]
	[InlineData(ResamplingTypes.Bicubic, 12.25)]
	public void WarpRecoversShiftAndScaleWithEachResampling(ResamplingTypes resampling, double squareAt3AndAHalf)
	{
		// x² + 10·y is quadratic in x and linear in y. A half-pixel shift in x therefore tells the
		// resampling types apart, while y stays exact.
		Image from = Make(8, 8, 1, (x, y, b) => x * x + 10 * y);
		Points map = Pts(0, 0, 5, 0, 0, 5, 5, 5);
		Image shifted = new Image();
		// The image points are the map shifted by (2, 1). Pixel (1, 1) reads source (3, 2), which
		// is 9 + 20, and (7, 7) falls outside at (9, 8).
		shifted.Warp(from, Pts(2, 1, 7, 1, 2, 6, 7, 6), map, 1, new Point(), 1.0f, resampling);
		Assert.Equal(8, shifted.SizeX);
		Assert.Equal(9 + 10 * 2, shifted.get_Pixel(1, 1), 4);
		Assert.Equal(49 + 10 * 6, shifted.get_Pixel(5, 5), 4);
		Assert.Equal(0, shifted.get_Pixel(7, 7));

		Image scaled = new Image();
		Points image = new Points(), grid = new Points();
		foreach (float gy in new float[] { 0, 1, 3 })
			foreach (float gx in new float[] { 0, 1, 3 })
			{
				grid.Add(new Point(gx, gy));
				// Image coordinates are twice the grid ones, so output (3, 2) reads source (6, 4),
				// which is 36 + 40.
				image.Add(new Point(2 * gx, 2 * gy));
			}
		scaled.Warp(from, image, grid, 2, new Point(), 1.0f, resampling, 4, 4, 0.01f);
		Assert.Equal(4, scaled.SizeX);
		Assert.Equal(36 + 10 * 4, scaled.get_Pixel(3, 2), 4);

		Image half = new Image();
		// Pixel (3, 4) reads x = 3.5: nearest neighbour takes 4² = 16, bilinear averages 9 and 16
		// to 12.5, and bicubic gives the exact 3.5² = 12.25.
		half.Warp(from, Pts(0.5f, 0, 5.5f, 0, 0.5f, 5, 5.5f, 5), map, 1, new Point(), 1.0f, resampling);
		Assert.Equal(squareAt3AndAHalf + 10 * 4, half.get_Pixel(3, 4), 4);
	}

	[Fact]
	public void WarpRejectsAFitBeyondErrmax()
	{
		Image from = Make(8, 8, 1, (x, y, b) => x);
		Image to = new Image();
		// No affine map fits all four pairs: the first three put the last at (4, 4), not (5, 5).
		// Errmax 0.1 is expected to reject this.
		Assert.Throws<ArgumentException>(() => to.Warp(from, Pts(0, 0, 4, 0, 0, 4, 5, 5), Pts(0, 0, 4, 0, 0, 4, 4, 4), 1, new Point(), 1.0f, ResamplingTypes.Bilinear, 0, 0, 0.1f));
	}

	[Theory]
	[InlineData(KernelShapes.Horizontal, true, false, 0.39905)]
	[InlineData(KernelShapes.Vertical, false, true, 0.39905)]
	[InlineData(KernelShapes.TwoDimensional, true, true, 0.39905 * 0.39905)]
	public void SmoothsAlongTheChosenAxes(KernelShapes shape, bool alongX, bool alongY, double centre)
	{
		Image spike = Make(9, 9, 1, (x, y, b) => x == 4 && y == 4 ? 1.0 : 0.0);
		Image smooth = new Image();
		smooth.SmoothingFilter(spike, 1.0f, shape);
		// An axis neighbour gets about 0.399·e^−0.5 ≈ 0.24. A 2-D diagonal gets about 0.24² ≈
		// 0.058, and a 1-D kernel puts nothing off its axis, hence 0.05 and 0.01.
		Assert.Equal(alongX, smooth.get_Pixel(3, 4) > 0.05);
		Assert.Equal(alongY, smooth.get_Pixel(4, 3) > 0.05);
		Assert.Equal(alongX && alongY, smooth.get_Pixel(3, 3) > 0.01);
		// Gaussian of standard deviation 1, cut at 3: 1 / (1 + 2 (e^-0.5 + e^-2 + e^-4.5)).
		Assert.Equal(centre, smooth.get_Pixel(4, 4), 3);
		// A total of 1 means the kernel is normalised. Cut at 3 around the spike at 4, it fits
		// inside the 9 by 9 image.
		double sum = 0;
		for (int y = 0; y < 9; ++y)
			for (int x = 0; x < 9; ++x)
				sum += smooth.get_Pixel(x, y);
		Assert.Equal(1.0, sum, 4);
	}

	// Two bands; class A at x < 2 around (11, 21), class B at x >= 2 around (31, 41), equal spread.
	static Image Training()
	{
		// Band 0 alternates 10, 12 along x, and band 1 steps 20, 22 along y, so within a class the
		// bands vary independently.
		return Make(4, 2, 2, (x, y, b) => (x < 2 ? 10 : 30) + 10 * b + (b == 0 ? 2 * (x % 2) : 2 * y));
	}

	static List<ColorStatistics> Classes(Image training)
	{
		ColorStatistics a = new ColorStatistics(), b = new ColorStatistics();
		a.Create(training, Patch.Rectangle(0, 0, 2, 2));
		b.Create(training, Patch.Rectangle(2, 0, 2, 2));
		return new List<ColorStatistics> { a, b };
	}

	static double[] Labels(Image image)
	{
		double[] labels = new double[image.SizeX * image.SizeY];
		for (int i = 0; i < labels.Length; ++i)
			labels[i] = image.get_Pixel(i % image.SizeX, i / image.SizeX);
		return labels;
	}

	[Fact]
	public void ColorStatisticsFromPatchesAndPolygonsClassifyByDistanceAndLikelihood()
	{
		Image training = Training();
		List<ColorStatistics> classes = Classes(training);
		ColorStatistics a = classes[0];
		Assert.Equal(2, a.NumberOfBands);
		Assert.Equal(4, a.Area);
		Assert.Equal(new float[] { 11, 10, 12, 21, 20, 22 }, new[] { a.get_Mean(0), a.get_MinimumValue(0), a.get_MaximumValue(0), a.get_Mean(1), a.get_MinimumValue(1), a.get_MaximumValue(1) });
		// Band 0 of class A is 10, 12, 10, 12. The squared deviations sum to 4, and dividing by n
		// − 1 = 3 gives 4 / 3. The covariance is 0 since the bands vary independently.
		Assert.Equal(4 / 3.0, a[0, 0], 5);
		Assert.Equal(0, a[0, 1], 5);
		Assert.Equal(Math.Sqrt(4 / 3.0), a.get_StandardDeviation(1), 5);

		ColorStatistics polygon = new ColorStatistics();
		polygon.Create(training, new[] { new[] { new System.Drawing.Point(0, 0), new System.Drawing.Point(1, 0), new System.Drawing.Point(1, 1), new System.Drawing.Point(0, 1) } });
		Assert.True(polygon.Area > 0);
		Assert.InRange(polygon.get_Mean(0), 10, 12);
		Assert.InRange(polygon.get_Mean(1), 20, 22);

		Image labels = new Image();
		// Labels are 1-based class indexes.
		labels.ClassifyByMinimumDistance(training, 1, classes);
		Assert.Equal(new double[] { 1, 1, 2, 2, 1, 1, 2, 2 }, Labels(labels));
		// The limits are per class: each pixel's distance lies between A's 3 and B's 1, so B's
		// pixels get label 0.
		labels.ClassifyByMinimumDistance(training, 1, classes, new List<float> { 3, 1 });
		Assert.Equal(new double[] { 1, 1, 0, 0, 1, 1, 0, 0 }, Labels(labels));
		// With 2, the result holds two labels, A then B, one for each half of the 4 by 2 image.
		labels.ClassifyByMaximumLikelihood(training, 2, classes);
		Assert.Equal(new double[] { 1, 2 }, Labels(labels));
		// Each pixel lies sqrt(1.5) from its class mean in Mahalanobis terms (sqrt(2) in Euclidean).
		labels.ClassifyByMaximumLikelihood(training, 1, classes, new List<float> { 1.3f, 1.2f });
		// 1.3 lies above the distance and 1.2 just below it, so only B drops to 0.
		Assert.Equal(new double[] { 1, 1, 0, 0, 1, 1, 0, 0 }, Labels(labels));

		// Midway between the classes the likelihoods tie, so the probabilities decide.
		Image midway = Make(1, 1, 2, (x, y, b) => 21 + 10 * b);
		labels.ClassifyByMaximumLikelihood(midway, 1, classes, null, new List<float> { 0.9f, 0.1f });
		Assert.Equal(1, labels.get_Pixel(0, 0));
		labels.ClassifyByMaximumLikelihood(midway, 1, classes, null, new List<float> { 0.1f, 0.9f });
		Assert.Equal(2, labels.get_Pixel(0, 0));
	}

	[Fact]
	public void ClassifyRejectsListsOfTheWrongLength()
	{
		Image training = Training();
		List<ColorStatistics> classes = Classes(training);
		Image labels = new Image();
		// Each list needs one value per class, and there are two classes here.
		Assert.Throws<ArgumentException>(() => labels.ClassifyByMinimumDistance(training, 1, classes, new List<float> { 1 }));
		Assert.Throws<ArgumentException>(() => labels.ClassifyByMaximumLikelihood(training, 1, classes, new List<float> { 1, 2, 3 }));
		Assert.Throws<ArgumentException>(() => labels.ClassifyByMaximumLikelihood(training, 1, classes, null, new List<float> { 1 }));
	}

	[Fact]
	public void ColorStatisticsSurviveSerializationAndSelfCopy()
	{
		ColorStatistics a = Classes(Training())[1];
		// The symmetric 0.25 makes the round trip check more than zeros. Copying onto itself must
		// keep every value.
		a[0, 1] = a[1, 0] = 0.25f;
		a.Copy(a);
		BinaryFormatter formatter = new BinaryFormatter();
		MemoryStream stream = new MemoryStream();
		formatter.Serialize(stream, a);
		stream.Position = 0;
		ColorStatistics b = (ColorStatistics)formatter.Deserialize(stream);
		// Class B: area 4, band 0 mean 31 over 30..32, band 1 mean 41, variance 4 / 3.
		Assert.Equal(new float[] { 4, 31, 30, 32, 41, 4 / 3.0f, 0.25f, 0.25f }, new[] { b.Area, b.get_Mean(0), b.get_MinimumValue(0), b.get_MaximumValue(0), b.get_Mean(1), b[1, 1], b[0, 1], b[1, 0] });
	}

	// Pixels that a copy of an all-ones image changes in a 6x6 image of zeros with the given region.
	static List<string> Changed(Action<Image> setRegion)
	{
		Image target = new Image(6, 6, 1, 1, 1, PixelTypes.PixelFloat);
		setRegion(target);
		// Only pixels inside the region are written, so any non-zero pixel marks it.
		target.SmoothingFilter(Make(6, 6, 1, (x, y, b) => 1), 0.0f, KernelShapes.TwoDimensional);
		List<string> changed = new List<string>();
		for (int y = 0; y < 6; ++y)
			for (int x = 0; x < 6; ++x)
				if (target.get_Pixel(x, y) != 0)
					changed.Add(x + "," + y);
		// Entries are "x,y" strings in row order, so expected lists read row by row.
		return changed;
	}

	[Fact]
	public void OperationsWriteOnlyInsideTheRegionOfInterest()
	{
		// Offset (1, 2) with size 2 by 2 covers x 1..2 and y 2..3.
		Assert.Equal(new[] { "1,2", "2,2", "1,3", "2,3" }, Changed(im => im.SetROICuboid(new Point(1, 2), 2, 2, 1, 1, 1)));
		List<string> disc = Changed(im => im.SetROIEllipsoid(5, 5, 1, 1, 1));
		// 21 fits a 5 by 5 box from (0, 0) less its four corners.
		Assert.Equal(21, disc.Count);
		Assert.DoesNotContain("0,0", disc);
		Assert.DoesNotContain("4,4", disc);
		Image mask = Make(2, 2, 1, (x, y, b) => x == y ? 1 : 0);
		// The mask's ones at (0, 0) and (1, 1) land at (1, 1) and (2, 2) after the offset.
		Assert.Equal(new[] { "1,1", "2,2" }, Changed(im => im.SetROIFromImage(new Point(1, 1), mask)));
		Assert.Equal(new[] { "2,3", "3,3", "2,4", "3,4" }, Changed(im => im.SetROIFromPatch(new Point(2, 3), Patch.Rectangle(0, 0, 2, 2))));
	}

	[Fact]
	public void HistogramCountsAreSetAndReadByIndex()
	{
		Histogram histogram = new Histogram();
		histogram[3] = 7;
		histogram[0] = 2;
		// Bins never written read 0, including 50.
		Assert.Equal(new[] { 2, 0, 7, 0 }, new[] { histogram[0], histogram[1], histogram[3], histogram[50] });
	}

	static string Text(Vectors vectors)
	{
		List<string> parts = new List<string>();
		foreach (Vector v in vectors)
			parts.Add((int)v.x + "," + (int)v.y);
		// Components are cut to int, and order counts.
		return string.Join(" ", parts);
	}

	[Fact]
	public void StructuringElementsFromImagesAndVectors()
	{
		StructuringElement se = new StructuringElement();
		Assert.True(se.IsEmpty);
		// The ones at (1, 1) and (2, 1) come back as (0, 0) and (1, 0), offsets from the centre
		// (1, 1).
		se.SetHits(Make(3, 3, 1, (x, y, b) => y == 1 && x >= 1 ? 1 : 0));
		se.SetMisses(new Vectors { new Vector(-1, 0), new Vector(0, -1), new Vector(-1, -1) });
		Assert.False(se.IsEmpty);
		Vectors hits = new Vectors(), misses = new Vectors();
		se.GetHits(hits);
		Assert.Equal("0,0 1,0", Text(hits));
		Assert.Equal(3, se.GetCount(HitOrMissTypes.Miss));

		StructuringElementSequence sequence = new StructuringElementSequence { se, new StructuringElement() };
		sequence[1].SetHits(new Vectors { new Vector(0, 2) });
		// Extremes are per component over both elements' hits and misses: x up to 1 from (1, 0), y
		// up to 2 from (0, 2), and both down to −1.
		Assert.Equal("1,2", sequence.MaximumVector.x + "," + sequence.MaximumVector.y);
		Assert.Equal("-1,-1", sequence.MinimumVector.x + "," + sequence.MinimumVector.y);

		StructuringElementSequence copy = new StructuringElementSequence();
		copy.Copy(sequence);
		// A self-copy must keep the contents.
		copy.Copy(copy);
		// Per the expected results, Reflect negates each vector and Dual swaps hits with misses.
		// The misses return as the negated hits (1, 0), (0, 1), (1, 1), and the hits as the misses
		// (0, 0), (−1, 0).
		copy.Reflect();
		copy.Dual();
		copy[0].GetHits(hits);
		copy[0].GetMisses(misses);
		Assert.Equal("1,0 0,1 1,1", Text(hits));
		Assert.Equal("0,0 -1,0", Text(misses));
		// se, the original first element, is unchanged, so the copy holds vectors of its own.
		se.GetHits(hits);
		Assert.Equal("0,0 1,0", Text(hits));
	}
}
