/*
 * Builds the outline of a wizard step header of a given size: an arrow pointing right whose depth
 * is half the height. The first header has a straight left edge; the others are notched to take
 * the arrow of the header before them.
 */
using System.Windows;
using System.Windows.Media;

namespace rentaDor.Converter
{
    public static class WirardSizeToPoligonConverter
    {
        public static PointCollection FirstItemPoligon(Size size)
        {
            var arrow = size.Height / 2;
            return new PointCollection
            {
                new Point(0, 0),
                new Point(size.Width - arrow, 0),
                new Point(size.Width, size.Height / 2),
                new Point(size.Width - arrow, size.Height),
                new Point(0, size.Height)
            };
        }

        public static PointCollection MiddleItemPoligon(Size size)
        {
            var points = FirstItemPoligon(size);
            points.Add(new Point(size.Height / 2, size.Height / 2));
            return points;
        }
    }
}
