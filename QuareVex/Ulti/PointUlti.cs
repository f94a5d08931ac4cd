/*
 * Computes points spaced evenly around a circle; SixPointStar asks for six of them.
 */
using System;
using Xamarin.Forms;

namespace QuareVex.Ulti
{
    public static class PointUlti
    {
        public static Point[] MakeStarPoints(Point center, double radius, int numberOfPoint)
        {
            // A count of 0 produces an empty array, and a negative count throws OverflowException
            // here.
            var result = new Point[numberOfPoint];

            for (var i = 0; i < result.Length; i++)
            {
                // The angle for point i is 2πi/n, measured from the positive X axis. With n = 6,
                // radius 10 and centre (0,0), point 1 sits at 60° and lands at (5, 8.66). Cos and
                // Sin are cast to float, so the coordinates carry float precision.
                result[i] = new Point(center.X + radius * (float)Math.Cos(2 * i * Math.PI / result.Length),
                    center.Y + radius * (float)Math.Sin(2 * i * Math.PI / result.Length));
            }

            return result;
        } 

        public static Point[] SixPointStar(Point center, double radius)
        {
            return MakeStarPoints(center, radius, 6);
        }
    }
}
