/*
 * Checks Blobs and Blob against shapes built from Patch rectangles: splitting a scene into regions
 * with their holes, the geometry of one rectangle, intensity read from an image, and filling
 * holes. Each expected number is worked out by hand from the pixel sets, so each assertion pins
 * one formula.
 */
using System;
using Altevan.ImageObjects;
using Xunit;

namespace Tests
{
	public class BlobTests
	{
		// A 7x7 square ring around a 5x5 hole, a pixel in the middle of the hole, and two 2x2
		// squares that touch at a corner.
		static Patch Scene()
		{
			Patch scene = Patch.Rectangle(0, 0, 7, 7);
			scene.LogicalANDNOT(Patch.Rectangle(1, 1, 5, 5));
			scene.LogicalOR(Patch.Rectangle(3, 3, 1, 1));
			scene.LogicalOR(Patch.Rectangle(10, 0, 2, 2));
			scene.LogicalOR(Patch.Rectangle(12, 2, 2, 2));
			return scene;
		}

		[Fact]
		public void FindsOneBlobPerRegionWithItsHoles()
		{
			Blobs blobs = new Blobs(Scene());
			Assert.Equal(3, blobs.Count);
			// The ring is 49 - 25 = 24 pixels. The two squares count as one blob of 8 because
			// touching at a corner joins them. The middle pixel is a blob of 1. They come in that
			// order.
			Assert.Equal(new uint[] { 24, 8, 1 }, new uint[] { blobs[0].Area, blobs[1].Area, blobs[2].Area });
			Assert.Equal(1, blobs[0].HoleCount);
			// The hole is the 5x5 gap minus the middle pixel: each row reads as start and end x,
			// and row 3 splits around x = 3.
			Assert.Equal("1:[1,6] 2:[1,6] 3:[1,3,4,6] 4:[1,6] 5:[1,6]", PatchTests.Rows(blobs[0].Holes[0].Patch));
			Assert.Equal(0, blobs[1].HoleCount);
			Assert.Equal("3:[3,4]", PatchTests.Rows(blobs[2].Patch));
			// 24 + 8 + 1 = 33.
			Assert.Equal(33u, blobs.TotalArea);

			// A single Blob rejects a patch of three separate regions, while one blob's own patch
			// rebuilds with its hole.
			Assert.Throws<InvalidOperationException>(() => new Blob(Scene()));
			Assert.Equal(1, new Blob(blobs[0].Patch).HoleCount);
		}

		[Fact]
		public void MeasuresABlob()
		{
			Blob blob = new Blob(Patch.Rectangle(1, 1, 4, 2));
			Assert.Equal(8u, blob.Area);
			// The 4x2 rectangle covers x 1..4 and y 1..2, so the limits are inclusive pixel
			// positions.
			Assert.Equal(new[] { 1, 4, 1, 2 }, new[] { blob.MinimumX, blob.MaximumX, blob.MinimumY, blob.MaximumY });
			Assert.Equal(4u, blob.FeretX);
			Assert.Equal(2u, blob.FeretY);
			Assert.Equal(4 * 0.70710678f + 1, blob.FeretXY45, 4);
			Assert.Equal(4 * 0.70710678f + 1, blob.FeretXY135, 4);
			// Centres are mean pixel positions: (1+2+3+4)/4 = 2.5 and (1+2)/2 = 1.5. The moments
			// below are the variances 1.25 and 0.25, with the long axis along x.
			Assert.Equal(2.5f, blob.CentreOfArea.x, 4);
			Assert.Equal(1.5f, blob.CentreOfArea.y, 4);
			Assert.Equal(1.25f, blob.MajorPrincipalSecondMoment, 4);
			Assert.Equal(0.25f, blob.MinorPrincipalSecondMoment, 4);
			Assert.Equal(0f, blob.AngleOfLongAxis, 4);
			// Top and bottom are steps of sqrt(4*4+1); the sides go straight down one row each.
			float perimeter = 2 * (float)Math.Sqrt(17) + 2;
			Assert.Equal(perimeter, blob.Perimeter, 4);
			Assert.Equal((float)(8 * 4 * Math.PI / (perimeter * perimeter)), blob.Circularity, 4);
			Assert.Equal(4u, blob.EdgeProjectionY);
			Assert.Equal(2u, blob.EdgeProjectionX);
			// The largest x is 4, the last column of a 5-wide image but not of a 6-wide one; y
			// 1..2 keeps clear of the edges of a height of 4.
			Assert.False(blob.TouchesEdge(6, 4));
			Assert.True(blob.TouchesEdge(5, 4));

			// A drawn disc should come out near the value 1 that 4πA/P² gives for a true circle.
			float disc = new Blob(Patch.Circle(50, 50, 20)).Circularity;
			Assert.InRange(disc, 0.9f, 1.1f);

			Blob ring = new Blobs(Scene())[0];
			// Filling the copy's one hole gives the full 7x7 area of 49, the middle pixel
			// included.
			Blob filled = new Blob(ring);
			filled.FillHole(0);
			Assert.Equal(49u, filled.Area);
			Assert.Equal(0, filled.HoleCount);
			ring.FillHoles();
			Assert.True(Patch.AreEqual(Patch.Rectangle(0, 0, 7, 7), ring.Patch));
		}

		[Fact]
		public void MeasuresIntensityAndFollowsImageChanges()
		{
			Image image = new Image(4, 2, 1, 1, 1, PixelTypes.PixelFloat);
			image.set_Pixel(0, 0, 1);
			image.set_Pixel(1, 0, 1);
			image.set_Pixel(2, 0, 2);
			image.set_Pixel(3, 0, 9);
			Blob blob = new Blob(Patch.Rectangle(0, 0, 3, 1));
			blob.IntensityImage = image;
			// The pixels under the 3x1 blob are 1, 1 and 2; the 9 at x = 3 lies outside it. The
			// mean is 4/3, and deviations of -1/3, -1/3 and 2/3 give a variance of 2/9 over three
			// pixels.
			Assert.Equal(4f, blob.TotalIntensity, 4);
			Assert.Equal(4f / 3, blob.MeanIntensity, 4);
			Assert.Equal((float)Math.Sqrt(2.0 / 9), blob.IntensityStandardDeviation, 4);
			Assert.Equal(1f, blob.MinimumIntensity);
			Assert.Equal(2f, blob.MaximumIntensity);
			// Centre of mass is (0·1 + 1·1 + 2·2) / 4 = 1.25.
			Assert.Equal(1.25f, blob.CentreOfMass.x, 4);
			Assert.Equal(0f, blob.CentreOfMass.y, 4);
			// Mass moments: sum(I x^2)/sum(I) - 1.25^2 along x, none along y.
			Assert.Equal(0.6875f, blob.MajorPrincipalSecondMomentMass, 4);
			Assert.Equal(0f, blob.MinorPrincipalSecondMomentMass, 4);
			Assert.Equal(0f, blob.AngleOfLongAxisOfMass, 4);

			image.DrawPatch(Patch.Rectangle(0, 0, 1, 1), 3);
			// The total becomes 3 + 1 + 2 = 6 without assigning the image again, so the blob reads
			// the image as it is now rather than a copy.
			Assert.Equal(6f, blob.TotalIntensity, 4);

			Image other = new Image(4, 2, 1, 1, 1, PixelTypes.PixelFloat);
			blob.IntensityImage = other;
			// A new image is all zeros, so the total is 0.
			Assert.Equal(0f, blob.TotalIntensity);
			// Without intensity the mass measures fall back to the area ones.
			Assert.Equal(blob.CentreOfArea.x, blob.CentreOfMass.x);
		}
	}
}
