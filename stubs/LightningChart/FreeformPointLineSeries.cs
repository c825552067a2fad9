// Stand-in for the LightningChart charting library (not served by any registry): a point series
// that keeps its points in a growing array, with only the members IxvaTor.Shared calls.
using System;

namespace LightningChartLib.WinForms.Charting
{
    public struct SeriesPoint
    {
        public double X;
        public double Y;
    }
}

namespace LightningChartLib.WinForms.Charting.SeriesXY
{
    public class FreeformPointLineSeries
    {
        public SeriesPoint[] Points { get; private set; } = new SeriesPoint[0];

        public int PointCount { get; private set; }

        public void AddPoints(SeriesPoint[] points, bool invalidateChart)
        {
            var all = new SeriesPoint[PointCount + points.Length];
            Array.Copy(Points, all, PointCount);
            Array.Copy(points, 0, all, PointCount, points.Length);
            Points = all;
            PointCount = all.Length;
        }
    }
}
