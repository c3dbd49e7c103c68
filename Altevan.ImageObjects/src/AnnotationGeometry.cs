/*
 * Finds the upright bounds of a rectangle after an affine transform by transforming its four
 * corners and taking their smallest and largest coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Altevan.ImageObjects.API
{
    /// <summary>
    /// Geometry helpers for annotations.
    /// </summary>
    internal static class AnnotationGeometry
    {
        /// <summary>
        /// The smallest upright rectangle holding the transformed corners of rect.
        /// </summary>
        public static RectangleF TransformRectangle(RectangleF rect, Matrix matrix)
        {
            PointF[] corners = {
                new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Top),
                new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom) };
            // For example, with a matrix that maps (x,y) to (-y,x), the rectangle (0,0)-(2,1) has
            // corners (0,0), (0,2), (-1,2), (-1,0), so the result spans left -1, top 0, right 0,
            // bottom 2.
            matrix.TransformPoints(corners);
            float left = corners[0].X, right = corners[0].X, top = corners[0].Y, bottom = corners[0].Y;
            for (int i = 1; i < corners.Length; ++i)
            {
                left = Math.Min(left, corners[i].X);
                right = Math.Max(right, corners[i].X);
                top = Math.Min(top, corners[i].Y);
                bottom = Math.Max(bottom, corners[i].Y);
            }
            return RectangleF.FromLTRB(left, top, right, bottom);
        }
    }
}
