/*
 * Pairs a drawing position X, Y with the data value it stands for; point builds a new PointF from
 * the coordinates on each read.
 */
using System.Drawing;

namespace Charting
{
    class PointExt
    {
        public float X;
        public float Y;
        public double value;
        public PointExt() { }
        public PointExt(float X,float Y,double value)
        {
            this.X = X;
            this.Y = Y;
            this.value = value;
        }
        /// <summary>
        /// 该点对应的PointF
        /// </summary>
        public PointF point { get { return new PointF(X, Y);} }
    }
}
