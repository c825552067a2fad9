/*
 * Adds or reads single points on a LightningChart freeform line series. AddPoint wraps one point
 * in an array for AddPoints, and GetLastPoint indexes by PointCount - 1, not the array length,
 * copying X and Y into a new point.
 */
namespace IxvaTor.Shared.Extension
{
    using LightningChartLib.WinForms.Charting.SeriesXY;

    public static class FreeformPointLineSeriesExtension
    {
        public static void AddPoint(this FreeformPointLineSeries points, double x, double y) => points.AddPoints(new[] { new LightningChartLib.WinForms.Charting.SeriesPoint { X = x, Y = y } }, false);

        public static LightningChartLib.WinForms.Charting.SeriesPoint GetLastPoint(this FreeformPointLineSeries points) => (new LightningChartLib.WinForms.Charting.SeriesPoint { X = points.Points[points.PointCount - 1].X, Y = points.Points[points.PointCount - 1].Y });
    }
}
