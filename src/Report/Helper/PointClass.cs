/*
 * A mutable 2-D point with float X and Y that can be rotated about the origin, set, read back
 * through ref parameters, copied from another point or shown in a WPF message box.
 */
using System;
using System.Windows;

namespace WindAnalysis.Report.Helper
{
    public class PointClass
    {
        public float X;
        public float Y;

        /// <summary>
        /// Rotates counterclockwise about the origin by Angle in radians, as Math.Sin and Math.Cos
        /// expect; the math runs in double and the result is cast back to float. Example: (1, 0)
        /// rotated by π/2 becomes about (0, 1).
        /// </summary>
        public void RotateXY(double Angle)
        {
            try
            {
                double Tx = 0;
                double Ty = 0;

                Tx = Math.Cos(Angle) * X - Math.Sin(Angle) * Y;
                Ty = Math.Sin(Angle) * X + Math.Cos(Angle) * Y;

                X = (float)Tx;
                Y = (float)Ty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private double RadToDeg(double Angle)
        {
            //180/PI=57.295779513082
            double Deg = 0;
            Deg = Angle * 180 / Math.PI;
            return Deg;
        }

        private double DegToRad(double Angle)
        {
            //PI/180=0.01745329251994
            double Rad = 0;
            Rad = Angle * Math.PI / 180;
            return Rad;
        }

        public void Show()
        {
            String MyMsg = String.Empty;
            MyMsg += "X : " + X + "\r\n";
            MyMsg += "Y : " + Y + "\r\n";

            MessageBox.Show(MyMsg, "Point Coordinates", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        public void SetPointXY(float Xc, float Yc)
        {
            this.X = Xc;
            this.Y = Yc;
        }

        public void GetPointXY(ref float Xc, ref float Yc)
        {
            Xc = this.X;
            Yc = this.Y;
        }


        /// <summary>
        /// Copies only the coordinate values, so the two points stay independent afterwards.
        /// </summary>
        public void Copy(PointClass p1)
        {
            this.X = p1.X;
            this.Y = p1.Y;
        }

        public void GetPointX(ref float Xc)
        {
            Xc = this.X;
        }

        public void GetPointY(ref float Yc)
        {
            Yc = this.Y;
        }
    }
}
