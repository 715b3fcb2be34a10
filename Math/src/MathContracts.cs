/*
 * Interfaces for the lighting math: angle factors between positions, a normal from three vertices,
 * and a test for an angle over 90 degrees.
 */
using BaseTypes;
using Render.Contracts;

namespace Math.Contracts
{
    public interface IAngleCalculator
    {
        double GetAngleFactorFrom0To180Degree(Position3D angleCenterPosition, VertexPosition vertexPosition, Position3D elementPosition);

        /// <summary>
        /// MathTests show 1 when the normal points at the light, 0.5 at a right angle and 0 when it
        /// points away.
        /// </summary>
        double GetLightAngleFactorFrom0To180Degree(VertexPosition position, Position3D lightPosition, Normal normal);

        double GetAngleFactorFrom180To0Degree(VertexPosition position, Position3D lightPosition, Vector3D lightDirection);
    }

    public interface ICrossProductCalculator
    {
        Normal CalCulateNormal(VertexPosition center, VertexPosition position1, VertexPosition position2);
    }

    public interface IObtuseAngleTester
    {
        bool AngleIsOver90Degree(double[] vector1, double[] vector2);
    }
}
