/*
 * Checks Patch, a set of pixels stored per row as sorted start and end-plus-one pairs, which the
 * Rows helper prints. The tests build patches from shapes, chords, polygons and image thresholds;
 * combine and compare them; transform and query them; trace their boundary; and draw them and
 * labelled Blobs back into images.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Altevan.ImageObjects;
using Xunit;

namespace Tests
{
	public class PatchTests
	{
		// The rows of a patch as "y:[start,end+1,...]", separated by spaces.
		internal static string Rows(Patch patch)
		{
			// Rows come out in YValues order, which the tests show is ascending y whatever order
			// the chords were added in.
			string result = "";
			for (int i = 0; i < patch.YCount; i++)
			{
				result += (i > 0 ? " " : "") + patch.YValues[i] + ":[" + string.Join(",", patch.Transitions[i]) + "]";
			}
			return result;
		}

		[Fact]
		public void BuildsEachShape()
		{
			// Rectangle takes x, y, width and height: starting at x 2, a width of 3 covers 2..4,
			// shown as [2,5].
			Assert.Equal("0:[2,5] 1:[2,5]", Rows(Patch.Rectangle(2, 0, 3, 2)));
			// Built from an image, the rectangle covers all 4 * 3 = 12 pixels.
			Assert.Equal(12u, Patch.Rectangle(new Image(4, 3, 1, 1, 1, PixelTypes.PixelFloat)).Area);
			Assert.Equal("-1:[-1,2] 0:[-2,3] 1:[-1,2]", Rows(Patch.Circle(0, 0, 2)));
			Assert.Equal("0:[0,4] 1:[0,4] 2:[0,3]", Rows(Patch.Sector(0, 0, 3, 0, (float)Math.PI / 2)));
			Assert.Equal("6:[11,14] 7:[10,15] 8:[10,16] 9:[10,16] 10:[11,16] 11:[10,16] 12:[10,16] 13:[10,15] 14:[10,14]",
				Rows(Patch.AnnularSector(10, 10, 0.5f, 5, 0, 3)));

			Patch chords = new Patch();
			// AddChord's end is inclusive, so 4..5 becomes [4,6]. The chord at 0..1 is sorted
			// before it in row 1.
			chords.AddChord(1, 4, 5);
			chords.AddChord(1, 0, 1);
			chords.AddChord(0, 3, 3);
			Assert.Equal("0:[3,4] 1:[0,2,4,6]", Rows(chords));

			// Polygons include their outline; x is rounded to the nearest pixel.
			Assert.Equal("0:[0,4] 1:[0,4] 2:[0,4]", Rows(new Patch(new System.Drawing.Point[] {
				new System.Drawing.Point(0, 0), new System.Drawing.Point(3, 0), new System.Drawing.Point(3, 2), new System.Drawing.Point(0, 2) })));
			Assert.Equal("0:[1,2] 1:[0,3] 2:[0,4] 3:[0,5]", Rows(new Patch(new System.Drawing.PointF[] {
				new System.Drawing.PointF(0.5f, 0), new System.Drawing.PointF(4, 3.5f), new System.Drawing.PointF(0, 3) })));
			Assert.Equal("0:[2,3] 1:[2,4] 2:[1,4] 3:[1,5] 4:[0,5]", Rows(new Patch(new Point[] {
				new Point(2, 0), new Point(4, 4), new Point(0, 4) })));

			Image image = new Image(4, 3, 1, 1, 1, PixelTypes.PixelFloat);
			for (int y = 0; y < 3; y++)
			{
				for (int x = 0; x < 4; x++)
				{
					image.set_Pixel(x, y, x + y);
				}
			}
			// Values above min and not above max.
			Assert.Equal("0:[2,4] 1:[1,3] 2:[0,2]", Rows(new Patch(image, 1, 3)));
			Patch detected = new Patch();
			// Detect keeps values above 3.5: the 4 at (3, 1), and the 4 and 5 at x 2..3 on row 2.
			detected.Detect(image, 3.5f);
			Assert.Equal("1:[3,4] 2:[2,4]", Rows(detected));
			Assert.Throws<ArgumentNullException>(() => detected.Detect(null, 0));
			image.Dispose();
			// A disposed image is refused, as a null one is.
			Assert.Throws<ObjectDisposedException>(() => detected.Detect(image, 0));
		}

		[Fact]
		public void AddChordJoinsChordsThatTouchOrOverlap()
		{
			Patch patch = Patch.Rectangle(2, 0, 3, 1);
			// [2,5] and a chord starting at 5 touch, so they merge into [2,7].
			patch.AddChord(0, 5, 6);
			Assert.Equal("0:[2,7]", Rows(patch));
			patch.AddChord(0, 9, 10);
			// The chord at 9..10 stays apart until 4..9 bridges the gap, which gives [2,11]. After
			// that, 0..0 stays separate because x 1 is empty, and 3..4 already lies inside.
			patch.AddChord(0, 4, 9);
			Assert.Equal("0:[2,11]", Rows(patch));
			patch.AddChord(0, 0, 0);
			patch.AddChord(0, 3, 4);
			Assert.Equal("0:[0,1,2,11]", Rows(patch));
			// Rows 9 and 11 get two chords that meet at the inner circle; the wedge is wider than pi.
			Assert.Equal("6:[7,14] 7:[6,15] 8:[5,16] 9:[5,16] 10:[5,10,11,16] 11:[5,16] 12:[5,16] 13:[6,15] 14:[7,14]",
				Rows(Patch.AnnularSector(10, 10, 1.1f, 5, 0, 6)));
		}

		[Fact]
		public void SectorsLieBetweenTheirAngles()
		{
			// Angles run clockwise from 12 o'clock: angle a points along (sin a, cos a).
			Patch narrow = Patch.Sector(0, 0, 8, 0.2f, 0.6f);
			// (2, 5) lies at atan2(2, 5) ≈ 0.38, inside 0.2..0.6; (5, 2) lies at about 1.19,
			// outside.
			Assert.True(narrow[new Point(2, 5)]);
			Assert.False(narrow[new Point(5, 2)]);
			// Three quarters of the disc: all but the quarter of negative x and y.
			Patch wide = Patch.Sector(0, 0, 8, -(float)Math.PI / 2, (float)Math.PI);
			Assert.True(wide[new Point(-5, 3)] && wide[new Point(5, 3)] && wide[new Point(3, -5)]);
			Assert.False(wide[new Point(-3, -3)]);
		}

		[Fact]
		public void BoundaryPolygonKeepsToThePatch()
		{
			// A U open at the top: the inner side runs down to the floor's top row and along it.
			Patch u = Patch.Rectangle(0, 0, 3, 9);
			u.LogicalOR(Patch.Rectangle(6, 0, 3, 9));
			u.LogicalOR(Patch.Rectangle(0, 6, 9, 3));
			// Nodes are pixel positions, not pixel edges. The 9 by 9 U spans 0..8, and its inner
			// side follows the arms' inner columns, 2 and 6, down to row 6.
			Assert.Equal("0,0 0,8 8,8 8,0 6,0 6,6 2,6 2,0 0,0", Nodes(u));
			// A one-pixel-wide column gives a path that runs down and straight back.
			Assert.Equal("5,5 5,8 5,5", Nodes(Patch.Rectangle(5, 5, 1, 4)));
		}

		private static string Nodes(Patch patch)
		{
			return string.Join(" ", patch.BoundaryPolygon.Select(p => p.X + "," + p.Y));
		}

		[Fact]
		public void CombinesAndCompares()
		{
			Patch a = Patch.Rectangle(0, 0, 4, 3);
			Patch b = Patch.Rectangle(2, 1, 4, 3);
			Patch result = new Patch(a);
			result.LogicalAND(b);
			// a covers x 0..3, y 0..2 and b covers x 2..5, y 1..3, so they share x 2..3 on rows 1
			// and 2.
			Assert.Equal("1:[2,4] 2:[2,4]", Rows(result));
			result = new Patch(a);
			result.LogicalOR(b);
			Assert.Equal("0:[0,4] 1:[0,6] 2:[0,6] 3:[2,6]", Rows(result));
			result = new Patch(a);
			result.LogicalANDNOT(b);
			Assert.Equal("0:[0,4] 1:[0,2] 2:[0,2]", Rows(result));
			result = new Patch(a);
			result.LogicalEXCLUSIVEOR(b);
			Assert.Equal("0:[0,4] 1:[0,2,4,6] 2:[0,2,4,6] 3:[2,6]", Rows(result));

			Assert.True(a.Intersects(b));
			// The rectangle starting at x 4 only touches a's right edge at x 3, so the two do not
			// intersect.
			Assert.False(a.Intersects(Patch.Rectangle(4, 0, 2, 2)));
			Patch inner = Patch.Rectangle(1, 1, 2, 1);
			Assert.True(inner.SubsetOf(a));
			Assert.False(b.SubsetOf(a));
			Assert.True(a.SupersetOf(inner));
			Assert.False(a.SupersetOf(b));

			Assert.True(Patch.AreEqual(a, Patch.Rectangle(0, 0, 4, 3)));
			Assert.True(a.IsUnequalTo(b));
			Assert.Throws<ArgumentNullException>(() => a.LogicalAND(null));
		}

		[Fact]
		public void TransformsAndQueries()
		{
			// An L: a column at x = 0 and a foot on row 2.
			Patch l = Patch.Rectangle(0, 0, 1, 3);
			// The foot adds x 1..2 to row 2, which merges with the column into [0,3].
			l.AddChord(2, 1, 2);
			Patch moved = new Patch(l);
			moved.TranslateBy(2, -1);
			Assert.Equal("-1:[2,3] 0:[2,3] 1:[2,5]", Rows(moved));
			Patch transposed = new Patch(l);
			transposed.Transpose();
			// Transpose maps (x, y) to (y, x): the column becomes row 0, and the foot becomes x 2
			// on rows 1 and 2.
			Assert.Equal("0:[0,3] 1:[2,3] 2:[2,3]", Rows(transposed));
			Patch hull = new Patch(l);
			hull.ConvexHull();
			// The hull fills the triangle with corners (0, 0), (0, 2) and (2, 2).
			Assert.Equal("0:[0,1] 1:[0,2] 2:[0,3]", Rows(hull));

			Assert.Equal(5u, l.Area);
			// Positions truncate, so (2.5, 2.9) tests pixel (2, 2), the end of the foot.
			Assert.True(l[new Point(2.5f, 2.9f)]);
			Assert.False(l[new Point(1, 1)]);
			int minX, maxX, minY, maxY;
			// The limits are inclusive: x 2..4 and y -1..1 for the moved L.
			moved.GetXYLimits(out minX, out maxX, out minY, out maxY);
			Assert.Equal(new[] { 2, 4, -1, 1 }, new[] { minX, maxX, minY, maxY });
			Assert.Equal(new[] { new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 2), new System.Drawing.Point(3, 2),
				new System.Drawing.Point(3, 0), new System.Drawing.Point(0, 0) }, Patch.Rectangle(0, 0, 4, 3).BoundaryPolygon);

			// Copying a patch onto itself leaves it unchanged.
			l.Copy(l);
			Assert.Equal(5u, l.Area);

			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, l);
				stream.Position = 0;
				Assert.True(Patch.AreEqual(l, (Patch)formatter.Deserialize(stream)));
			}
		}

		[Fact]
		public void DrawsPatchesAndBlobs()
		{
			Image image = new Image(5, 4, 1, 1, 1, PixelTypes.PixelFloat);
			// Pixels outside the image are skipped.
			image.DrawPatch(Patch.Rectangle(3, 2, 4, 4), 2);
			Assert.Equal("2:[3,5] 3:[3,5]", Rows(new Patch(image, 1.5, 2)));

			image = new Image(5, 4, 1, 1, 1, PixelTypes.PixelFloat);
			Patch two = Patch.Rectangle(0, 0, 2, 1);
			two.AddChord(3, 0, 0);
			Blobs blobs = new Blobs(two);
			// Labels start at 1 and follow the blobs' order: the pair on row 0 gets 1, and the
			// single pixel on row 3 gets 2.
			image.LabelBlobs(blobs);
			Assert.Equal("0:[0,2]", Rows(new Patch(image, 0.5, 1)));
			Assert.Equal("3:[0,1]", Rows(new Patch(image, 1.5, 2.5)));
			image.DrawBlobs(blobs, 7);
			Assert.Equal("0:[0,2] 3:[0,1]", Rows(new Patch(image, 6.5, 7)));
			// Without a value, DrawBlob draws 1, which is what the next line finds.
			image.DrawBlob(blobs[1]);
			Assert.Equal("3:[0,1]", Rows(new Patch(image, 0.5, 1)));
		}
	}
}
