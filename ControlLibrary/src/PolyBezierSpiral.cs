using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media.Animation;

namespace ControlLibrary
{
    /// <summary>
    /// Builds a spiral Path from points spaced 2 degrees apart. Points keeps the last set that
    /// Spiral generated, and StartPoint and EndPoint read from it.
    /// </summary>
    public class PolyBezierSpiral
    {
        #region properties
        // Default values 
        private double _dStartRadius;//fixed init radius	
        private double _dExpansion;//fixed expansion per spiral turn	
        private int _iTurns;//this id the number of required turns
        private PointCollection _Points;//Your new points collection
        #endregion

        /// <summary>
        /// Stays -1 until Spiral has run.
        /// </summary>
        private int myICount = -1;

        #region ctor
        //spiral_control ctor
        public PolyBezierSpiral()
        {
            _dExpansion = 6;
            _dStartRadius = 40;
            _iTurns = 10;
            _Points = new PointCollection();
        }
        #endregion

        #region properties
        public double StartRadius
        {
            get { return _dStartRadius; }
        }
        public double Expansion
        {
            get { return _dExpansion; }
        }
        public int Turns
        {
            get { return _iTurns; }
        }
        public PointCollection Points
        {
            get { return _Points; }
        }
        #endregion
        /// <summary>
        /// Overwrites StartRadius, Expansion, Turns and Points on every call. A negative degrees
        /// value gives zero turns, so only the closing point is generated and the path segment is
        /// empty.
        /// </summary>
        public Path Spiral(double StartRadius, double Expansion, double degrees,double OFFSET,bool explanation)
        {
            //Method that returns a PolyBezier spiral Path according to the inputs
            _dStartRadius = StartRadius; //Setting inputs radius
            _dExpansion = Expansion;//Setting Expansion
            // Example: degrees 450 gives 1 + 1 = 2 turns, and the last one covers 90 degrees.
            // Degrees 720 gives 3 turns, and the last one covers 0 degrees, so it adds no points.
            _iTurns = (int) Math.Floor(degrees/360) + 1 ;//( 1 degrees =360) Setting number of required turns    
            var myDeltaAngle = 2;//setting delta angle;
            // 180 steps per full turn, so the radius grows by exactly Expansion each 360 degrees.
            // With Expansion 6, each step adds about 0.033.
            var dDetailLevel = 360 / myDeltaAngle;
            //Help Vars
            double dRevPartDegrees;//rev.part varible ( 1/360)
            double dRadians;// matematical radians = degrees*pi/180
            double dExp = _dExpansion;//_dExpansion expansion
            double dRadius;//dRadius
            double dX=0, dY=0;//X,Y
            var iTurns = _iTurns;//iTurns turns
            PointCollection myPoints = new PointCollection();// points collection
            // Minus one step in radians. Dividing by its cosine (about 0.9994) pushes the first
            // two points of every three slightly outward.
            dRevPartDegrees = -1 * Math.PI * myDeltaAngle / 180;//delta part
            dRadius = 0.0;//init radius

            int count = -1;

            int mDeg = 360;

            ///Main cycle on the spiral increments
            for (int i = 0; i < iTurns; i++)
            {
                // With explanation set, the first turn is skipped entirely, and its radius growth
                // is skipped as well.
                if ((explanation && i != 0) || (!explanation))
                {
                    // The last turn is clipped to the degrees that remain after the full turns.
                    if ((i + 1) == _iTurns)
                    {
                        mDeg =  (int)degrees - (_iTurns - 1) * 360;
                    }

                    var myAngle = myDeltaAngle;
                    // Runs from 2 degrees up to and including mDeg, so a full turn adds 180
                    // points.
                    while (myAngle <= mDeg)
                    {
                        dRadius += dExp / dDetailLevel;
                        dRadians = Math.PI * myAngle / 180;
                        count++;
                        // Counts in cycles of 0, 1, 2: the first two points are scaled, and the
                        // third sits on the curve and resets the cycle.
                        if (count == 0 || count == 1)
                        {
                            myICount = count;

                            dX = (_dStartRadius + dRadius) / Math.Cos(dRevPartDegrees) * Math.Cos(dRadians) + OFFSET;
                            dY = (_dStartRadius + dRadius) / Math.Cos(dRevPartDegrees) * Math.Sin(dRadians) + OFFSET;
                        }
                        else
                        {
                            dX = (_dStartRadius + dRadius) * Math.Cos(dRadians) + OFFSET;
                            dY = (_dStartRadius + dRadius) * Math.Sin(dRadians) + OFFSET;
                            myICount = count;
                            count = -1;
                        }
                        //the main point add function for building the PointCollection
                        myPoints.Add(new Point(dX, dY));
                        myAngle += myDeltaAngle;
                    }
                }
            }
            // The closing point at angle 0 and StartRadius is appended last. NewPath moves it to
            // the figure's StartPoint.
            dRadians = 0;//Starting to the 0 radians point
            dX = (_dStartRadius) * Math.Cos(dRadians) + OFFSET;
            dY = (_dStartRadius) * Math.Sin(dRadians) + OFFSET;

            //Close the Path with the first pount radians
            //NOTE: Path must be end with its first Point start by the 0 radian      
            myPoints.Add(new Point(dX, dY));

            //Building the Path
            Path p = NewPath(myPoints);
            //Setting the PointCollection property
            this._Points = myPoints;
            return p; //returning the generic path
        }

        public int MyICount
        {
            get
            {
                return myICount;
            }
        }

        /// <summary>
        /// This is the closing point. It cannot be read until Spiral has run, because Points starts
        /// empty.
        /// </summary>
        public Point StartPoint
        {
            get
            {
                //NOTE: StartPoint is the 0,0, value
                //You have an empty first Point in the PointCollection 
                return Points[Points.Count - 1];
            }
        }
        /// <summary>
        /// The last spiral point before the closing point. It needs at least two points in Points.
        /// </summary>
        public Point EndPoint
        {
            get
            {   
                //NOTE: After reversing PointCollection EndPoint becomes to the last  PointCollection added
                //Also you have an empty last Point in the PointCollection for the new StartPoint
                return Points[Points.Count - 2];
            }
        }

        #region NewPath(PointCollection pc)
        //Method for building the PolyBezier Path
        private Path NewPath(PointCollection pc)
        {
            //1st PolyQuadraticBezierSegment segment
            PolyQuadraticBezierSegment pbs = new PolyQuadraticBezierSegment();

            // point clone
            PointCollection myNewpc = pc.Clone();
            // the last Point of the close spral is the new StartPoint               
            Point myStartPoint = myNewpc[myNewpc.Count - 1];//close sral firs StartPoint

            //NOTE: Remove the the first/last point              
            myNewpc.RemoveAt(myNewpc.Count - 1);// remove the close firs last point
            // Working on the clone leaves pc, which later becomes Points, intact when the closing
            // point is removed.
            pbs.Points = myNewpc;

            //Building the Path Geometry
            PathSegmentCollection psc = new PathSegmentCollection();
            psc.Add(pbs);

            PathFigure pf = new PathFigure();
            pf.Segments = psc;

            // The curve is drawn from the closing point into the first spiral point.
            pf.StartPoint = myStartPoint;//The new starting point (previously on the  _Points Pointcollection)

            PathFigureCollection pfc = new PathFigureCollection();
            pfc.Add(pf);

            PathGeometry pg = new PathGeometry();
            pg.Figures = pfc;
            //generic return path
            return new Path()
            {
                Stroke = Brushes.Gray,//polyline color			
                StrokeThickness = 1,
                Data = pg
            };

        }
        #endregion
    }
}
