using System;
using System.Linq;

using System.Windows;


namespace PomocniLibrary
{
    /// <summary>
    /// Helper class for various geometric calculations.
    /// </summary>
    public class Geometry01
    {
        /// <summary>
        /// Calculates the coefficient of the direction.
        /// </summary>
        /// <param name="p1">The P1.</param>
        /// <param name="p2">The P2.</param>
        /// <param name="xEquation">if set to <c>true</c> [x equation].</param>
        /// <returns></returns>
        public static decimal KoeficijentSmjera(Point p1, Point p2, ref bool xEquation)
        {
            // X values are rounded to 4 decimals before the test, so points whose X differs by
            // less than about 0.00005 count as a vertical line x = c.
            if (Math.Round(p2.X, 4) - Math.Round(p1.X, 4) == 0)
            {// x=c
                // This is only ever set to true, never reset to false, so callers must pass false
                // in.
                xEquation = true;
                // For a vertical line this returns the constant c (p1.X), not a slope; callers
                // must check xEquation before using the value as k.
                return (decimal)p1.X;
            }
            else
            {
                // Slope from the rounded coordinates, e.g. (0,0) and (2,4) give 4 / 2 = 2.
                return (decimal)(Math.Round(p2.Y, 4) - Math.Round(p1.Y, 4)) / (decimal)(Math.Round(p2.X, 4) - Math.Round(p1.X, 4));
            }
        }
        /// <summary>
        /// Calculates the left part of consts.
        /// </summary>
        /// <param name="k">The cons.</param>
        /// <param name="p">The point.</param>
        /// <returns></returns>
        public static decimal Ostatak(decimal k, Point p)
        {
            // Intercept n = y - k*x of y = kx + n, e.g. k = 2 and point (1,5) give n = 3.
            return decimal.MinusOne * k * (decimal)p.X + (decimal)p.Y;
        }
        /// <summary>
        /// Calculates the distance.
        /// </summary>
        /// <param name="p1">The P1.</param>
        /// <param name="p2">The P2.</param>
        /// <returns></returns>
        public static decimal GetDistance(Point p1, Point p2)
        {
            return (decimal)Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
        }
        /// <summary>
        /// Calculates the point.
        /// </summary>
        /// <param name="x1">The x1.</param>
        /// <param name="y1">The y1.</param>
        /// <param name="k">The coefficient.</param>
        /// <param name="u">The distance from p1 to p4.</param>
        /// <param name="minus">if set to <c>true</c> the point is taken in the negative x direction.</param>
        /// <returns>Point c.</returns>
        public static Point CalculatePoint(double x1, double y1, double k, double u,bool minus)
        {
            double x, y;
            double isPlus = 1;
            if (minus)
            {
                isPlus = -1;
            }
            // Moves distance u along a line of slope k, since dx = u / sqrt(1 + k*k); k = 0.75 and
            // u = 5 give dx = 4 and dy = 3.
            x = x1 + isPlus * u / Math.Sqrt(1 + k * k);
            y = k * (x - x1) + y1;
            return new Point(x, y);
        }

        /// <summary>
        /// Calculates the points.
        /// </summary>
        /// <param name="p1">The p1.</param>
        /// <param name="p2">The p2.</param>
        /// <param name="mathAngle">The MathAngle.</param>
        public static void CalculatePoints(ref Point p1,ref Point p2, double mathAngle)
        {
            bool xEQ = false;
            // Precondition: p1 and p2 must differ in X, because only the sloped branch uses k, and
            // for a vertical pair k holds the x = c constant.
            double k = (double)KoeficijentSmjera(p1,p2,ref xEQ);
            double distance = (double)GetDistance(p1, p2);
            bool plus = true;
            if (mathAngle == 0)
            {
                // Trims 7.5% of the length from each end, so a segment 100 long becomes 85 long.
                p1.X = p1.X + 0.075 * distance;
                p2.X = p2.X - 0.075 * distance;
            }
            else if (Math.Abs(mathAngle) == 180)
            {
                p1.X = p1.X - 0.075 * distance;
                p2.X = p2.X + 0.075 * distance;
            }
            else if (mathAngle == 90)
            {
                p1.Y = p1.Y + 0.075 * distance;
                p2.Y = p2.Y - 0.075 * distance;
            }
            else if (mathAngle == 270 || mathAngle == -90)
            {
                p1.Y = p1.Y - 0.075 * distance;
                p2.Y = p2.Y + 0.075 * distance;
            }
            else
            {
                if ((mathAngle > -90 && mathAngle <= 90) || mathAngle > 270)
                {
                    plus = false;
                }
                // p1 is overwritten on the next line, so both new points are measured from a copy
                // of the original p1, at 7.5% and 92.5% of the length.
                Point middleP1 = new Point(p1.X, p1.Y);
                p1 = Geometry01.CalculatePoint(middleP1.X, middleP1.Y, k, 0.075 * distance, plus);
                p2 = Geometry01.CalculatePoint(middleP1.X, middleP1.Y, k, 0.925 * distance, plus);
            }
        }

        /// <summary>
        /// Calculates the points.
        /// </summary>
        /// <param name="p01">store to this point.</param>
        /// <param name="p02">store to this point (also)</param>
        /// <param name="p1">The p1.</param>
        /// <param name="p2">The p2.</param>
        /// <param name="mathAngle">The MathAngle.</param>
        public static void CalculatePoints(out Point p01, out Point  p02, Point p1, Point p2,double mathAngle,double height,bool minus,bool chemistry)
        {
            // Defaults assign the out parameters on every path and cover a non-chemistry,
            // non-minus horizontal line.
            p01 = new Point(p1.X, p1.Y - height);
            p02 = new Point(p2.X, p1.Y - height);
            // An equal Y value takes this branch even when the angle is not exactly 0. This keeps
            // a zero slope away from -1 / k below.
            if (mathAngle == 0 || p1.Y==p2.Y)
            {
                if (chemistry == true)
                {
                    // Chemistry bond lines get an extra gap of 4 units, and here minus is ignored.
                    p01 = new Point(p1.X, p1.Y - height-4);
                    p02 = new Point(p2.X, p1.Y - height-4);
                }
                else if (minus == true)
                {
                    p01 = new Point(p1.X, p1.Y + height);
                    p02 = new Point(p2.X, p1.Y + height);
                }
            }
            else if (Math.Abs(mathAngle) == 180)
            {
                if (minus == true)
                {
                    p01 = new Point(p1.X, p1.Y - height);
                    p02 = new Point(p2.X, p1.Y - height);
                }
                else
                {
                    p01 = new Point(p1.X, p1.Y + height);
                    p02 = new Point(p2.X, p1.Y + height);
                }
            }
            else if (mathAngle == 90)
            {
                if (minus == true)
                {
                    p01 = new Point(p1.X - height, p1.Y);
                    p02 = new Point(p1.X - height, p2.Y);
                }
                else
                {
                    p01 = new Point(p1.X + height, p1.Y);
                    p02 = new Point(p1.X + height, p2.Y);
                }
            }
            else if (mathAngle == 270 || mathAngle == -90)
            {
                if (minus == true)
                {
                    p01 = new Point(p1.X + height, p1.Y);
                    p02 = new Point(p1.X + height, p2.Y);
                }
                else
                {
                    p01 = new Point(p1.X - height, p1.Y);
                    p02 = new Point(p1.X - height, p2.Y);
                }
            }
            else if (mathAngle != 0)
            {
                double x = p1.X, y = p1.Y;
                bool _bool=false;
                double k = (double)KoeficijentSmjera(p1, p2, ref _bool);
                // The perpendicular slope. The offset points move along it, away from the line.
                k = -1 / k;

                bool plus = false;
                if (chemistry)
                {
                    if (mathAngle > 0)
                    {
                        // The extra chemistry gap of 4 is scaled by the cosine of the angle and
                        // applies only to positive angles.
                        height = height + 4*Math.Cos(Pomocna.GetAngleInRadians(mathAngle));
                    }
                    else
                    {
                        mathAngle = Math.Abs(mathAngle);
                    }
                }
                else if (mathAngle > 180 || mathAngle<0)
                {
                    plus =true;
                }
                if(minus)
                {
                    // minus flips whichever side was chosen above.
                    plus=!plus;
                }
                // Both ends use the same slope and side, so the offset segment stays parallel to
                // p1-p2 and has the same length.
                p01 = Geometry01.CalculatePoint(x, y, k, height, plus);

                x = p2.X;
                y = p2.Y;

                p02 = Geometry01.CalculatePoint(x, y, k, height, plus);
            }
        }
        /// <summary>
        /// Calculates the (math) angle.
        /// </summary>
        /// <param name="p1">The p1.</param>
        /// <param name="p2">The p2.</param>
        /// <returns></returns>
        public static double GetAngle(Point p1, Point p2)
        {
            bool _bool=false;
           double k = (double)Geometry01.KoeficijentSmjera(p1, p2, ref _bool);
           double angle=0;
           if (_bool)
           {
               // Identical points also land here, because their X difference is zero, and give 90.
               if (p2.Y >= p1.Y)
               {
                   angle = 90;
               }
               else
               {
                   angle = -90;
               }
           }
           else if (k == 0)
           {
               if (p2.X >= p1.X)
               {
                   angle = 0;
               }
               else
               {
                   angle = 180;
               }
           }
           else
           {
               // Atan returns values only in the range -90 to 90 degrees, so from k alone this
               // cannot tell which way the line points.
               angle = Pomocna.GetAngleInDegrees(Math.Atan(k));
               // The X order of the points gives the direction, so the angle is turned by 180
               // degrees when p2 lies to the left of p1.
               if (p2.X < p1.X)
               {
                   angle = angle > 0 ? angle - 180 : angle + 180;
               }
           }

           return angle;
        }
    }
}
