namespace BaseTypes
{
    /// <summary>
    /// A point in the world. A class, so a builder can change a light's position in place.
    /// </summary>
    public class Position3D
    {
        public double PositionX { get; set; }
        public double PositionY { get; set; }
        public double PositionZ { get; set; }
    }

    public class Vector3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        /// <summary>
        /// Scales the vector in place to length 1.
        /// </summary>
        public void CalculateUnitLength()
        {
            double length = System.Math.Sqrt(X * X + Y * Y + Z * Z);
            X /= length;
            Y /= length;
            Z /= length;
        }
    }

    public enum Degree
    {
        Degree90,
        Degree270,
        Degree360,
        Degree450,
        Up,
        Down,
        Left,
        Right,
        Middle,
        North,
        South,
        East,
        West,
        NorthWest
    }

    public enum Shape
    {
        Rectangled2,
        Paraboloid,
        Brick,
        Cube
    }

    public interface IWorldElement
    {
    }
}

namespace BaseContracts
{
    public interface IListProvider<T>
    {
    }
}
