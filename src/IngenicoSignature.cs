using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace RBASDKSampleApp
{
    /// <summary>
    /// Turns the signature data of the 20. message (variables 000700-000709) into a picture.
    /// The data is ASCII text: points "x,y" in decimal pixels, the points of one stroke separated by a space,
    /// strokes separated by '|', e.g. "10,10 40,30 80,12|20,50 60,50". Anything that is not a point is skipped.
    /// The picture is white, (max x + 10) by (max y + 10) pixels (10 by 10 without points), each stroke drawn in black lines of width 2.
    /// </summary>
    static class IngenicoSignature
    {
        /// <summary>
        /// Shared by Load and Draw, so Draw always renders the strokes of the latest Load and only
        /// one signature is held at a time.
        /// </summary>
        private static List<Point[]> m_strokes = new List<Point[]>();

        /// <summary>
        /// Reads the strokes of the signature data
        /// </summary>
        /// <param name="data">signature data</param>
        /// <param name="length">number of bytes of data to read</param>
        public static void Load(byte[] data, int length)
        {
            // Clearing first means a Load without a valid point leaves nothing, and Draw then
            // saves a blank 10 by 10 picture.
            m_strokes.Clear();
            // Math.Min keeps a length beyond the buffer from throwing. Bytes above 0x7F decode to
            // '?' and then fail the integer parse.
            string text = Encoding.ASCII.GetString(data, 0, Math.Min(length, data.Length));
            foreach (string stroke in text.Split('|'))
            {
                List<Point> points = new List<Point>();
                // A null separator array splits on any whitespace, and RemoveEmptyEntries drops
                // the empty parts left by repeated spaces.
                foreach (string point in stroke.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] xy = point.Split(',');
                    int x, y;
                    if (xy.Length == 2 && int.TryParse(xy[0], out x) && int.TryParse(xy[1], out y))
                    {
                        points.Add(new Point(x, y));
                    }
                }
                if (points.Count > 0)
                {
                    // Strokes without a parsable point are dropped, so every stored stroke has at
                    // least one point and stroke[0] in Draw exists.
                    m_strokes.Add(points.ToArray());
                }
            }
        }

        /// <summary>
        /// Draws the loaded strokes into an image file
        /// </summary>
        /// <param name="file">path of the image file</param>
        /// <param name="format">image format (BMP, GIF, JPEG, ...)</param>
        public static void Draw(string file, ImageFormat format)
        {
            int width = 10, height = 10;
            foreach (Point[] stroke in m_strokes)
            {
                foreach (Point p in stroke)
                {
                    // Example: points up to (80, 50) give a 90 by 60 picture. Negative coordinates
                    // never enlarge it.
                    width = Math.Max(width, p.X + 10);
                    height = Math.Max(height, p.Y + 10);
                }
            }

            using (Bitmap bmp = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(Color.Black, 2))
            {
                g.Clear(Color.White);
                foreach (Point[] stroke in m_strokes)
                {
                    // DrawLines needs at least two points, so a one-point stroke becomes a 2 by 2
                    // square.
                    if (stroke.Length > 1)
                        g.DrawLines(pen, stroke);
                    else
                        g.FillRectangle(Brushes.Black, stroke[0].X, stroke[0].Y, 2, 2);
                }
                bmp.Save(file, format);
            }
        }
    }
}
