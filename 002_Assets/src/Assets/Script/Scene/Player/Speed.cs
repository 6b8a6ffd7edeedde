/*
 * Tracks one animal's straight-line movement toward a target point. setPoint fixes the start and
 * end points, update moves only the start as the animal walks, and updateSpeed splits the current
 * speed into x and y parts along the start-to-end angle. For a user player with mount data, both
 * parts are scaled by the mount speed. Setting timeSpeed divides it by 30 into the per-tick speed
 * and recomputes the parts. isArrive compares the remaining start-to-end distance with
 * attackDistance.
 */
using System;
using UnityEngine;



namespace AssemblyCSharp
{
    public class Speed
    {
        private double _xSpeed = 0;
        private double _ySpeed = 0;
        private double _distance;
        private double _radians;
        private double _speed = 5;
        private double _timeSpeed = 0;
        /// <summary>
        /// Arrival radius used by isArrive. With the default 5, the move counts as finished once
        /// fewer than 5 units remain between start and end.
        /// </summary>
        public int attackDistance = 5;

        private int _direction;
        private UnityEngine.Vector2 _startPoint;
        private UnityEngine.Vector2 _endPoint;
        private double _interval = 33;
        private AnimalPlayer animal;
        public Speed(AnimalPlayer animal)
        {
            _startPoint = new Vector2();
            _endPoint = new Vector2();
            this.animal = animal;
        }
        public double interval { set { _interval = value; } }

        //时间速度
        public double timeSpeed
        {
            get { return _timeSpeed; }
            set
            {
                _timeSpeed = value;
                // Converts to a per-tick amount, e.g. timeSpeed 150 gives speed 5. The x/y parts
                // are then recomputed, so a speed change takes effect in the middle of a move.
                _speed = _timeSpeed / 30;
                updateSpeed();
            }
        }

        [System.Obsolete]
        public double speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        [System.Obsolete]
        public double xSpeed
        {
            get { return _xSpeed; }
            set { _xSpeed = value; }
        }
        [System.Obsolete]
        public double ySpeed
        {
            get { return _ySpeed; }
            set { _ySpeed = value; }
        }
        public void setPoint(double x1, double y1, double x2, double y2)
        {
            _startPoint.x = (float)x1;
            _startPoint.y = (float)y1;
            _endPoint.x = (float)x2;
            _endPoint.y = (float)y2;
            updateSpeed();
        }
        public bool isArrive
        {
            get
            {
                return distance < attackDistance;
            }
        }
        /// <summary>
        /// Only the start point changes here. Radians, direction and the x/y speeds keep their
        /// values from the last updateSpeed, while distance and isArrive reflect the new position
        /// at once.
        /// </summary>
        public void update(double x, double y)
        {
            _startPoint.x = (float)x;
            _startPoint.y = (float)y;
        }

        public void updateSpeed()
        {
            _radians = MathUtil.getRadiansByPoint(_startPoint, _endPoint);
            // When start and end coincide, the facing is left unchanged, so stopping exactly on
            // the target keeps the last direction.
            if (_startPoint != _endPoint)
            {
                 _direction = MapConfig.getDirectionByRadians(_radians);
            }
            // e.g. speed 5 at 0 radians gives x 5 and y 0. A mount speed of 1.5 then makes x 7.5.
            _xSpeed = _speed * System.Math.Cos(_radians);
            _ySpeed = _speed * System.Math.Sin(_radians);
            UserPlayer user = this.animal as UserPlayer;
            if (user != null && user.usData.mountsData != null)
            {
                _xSpeed *= user.usData.mountsData.speed;
                _ySpeed *= user.usData.mountsData.speed;
            }
        }

        public double radians
        {
            get { return _radians; }
        }

        public double distance
        {
            get { return Vector2.Distance(_endPoint, _startPoint); }
        }
        public int direction { get { return _direction; } set { _direction = value; } }

        public Vector2 endPoint { get { return _endPoint; } }


        private static double SQRT_5 = System.Math.Sqrt(5);
        public static double SPEED_BASE = 300;

        /// <summary>
        /// Divides a distance by SPEED_BASE, e.g. a distance of 600 gives 600 / 300 = 2.
        /// </summary>
        public static double getSpd(float dis)
        {
            double speed = dis / SPEED_BASE;
            return speed;
        }
    }
}
