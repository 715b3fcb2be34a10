/*
 * Reports whether two vectors meet at 90 degrees or more, judged by the sign of their dot product.
 */
namespace Math
{
    using Contracts;

    public sealed class ObtuseAngleTester : IObtuseAngleTester
    {
        bool IObtuseAngleTester.AngleIsOver90Degree(double[] vector1, double[] vector2)
        {
            // Only the first three elements are read. An exact right angle or a zero vector gives
            // a dot product of 0 and counts as true.
            return (vector1[0] * vector2[0] + vector1[1] * vector2[1] + vector1[2] * vector2[2]) <= 0;
        }
    }
}
