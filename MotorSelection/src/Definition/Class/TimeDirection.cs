namespace MotorSelection.Definition.Class
{
    ///<summary>
    ///已知速度，时间，方向转速信息
    ///</summary>

    struct TimeDirection
    {
        /// <summary>
        /// One step of a motion profile: speed held for a time in one direction.
        /// </summary>
        public double Speed;
        public double Time;

        public int Direction;
        /// <summary>
        /// A step in the forward direction.
        /// </summary>
        public TimeDirection(double speed, double time) : this(speed, time, 1)
        {
        }

        public TimeDirection(double speed, double time, int direction)
        {
            Speed = speed;
            Time = time;
            Direction = direction;
        }

    }
}
