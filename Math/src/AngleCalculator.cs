/*
 * Turns the angle between two directions into a factor from 0 to 1 for rendering. Each method
 * builds a direction vector from a reference position to a vertex or element and rescales it with
 * CalculateUnitLength. It then takes the dot product with a second direction and maps that cosine
 * linearly from -1..1 onto 0..1. The three methods differ only in which directions they compare
 * and in whether the cosine is negated before the mapping. No state is kept between calls.
 */
namespace Math
{
    using BaseTypes;
    using Contracts;
    using Render.Contracts;

    public class AngleCalculator : IAngleCalculator
    {
        double IAngleCalculator.GetAngleFactorFrom0To180Degree(Position3D angleCenterPosition, VertexPosition vertexPosition, Position3D elementPosition)
        {
            // Direction from the angle center to the vertex; subtracting the center makes the
            // result independent of where the center sits in the scene.
            Vector3D fromCenterToObserversVertex = new Vector3D()
                                                       {
                                                           X = vertexPosition.X - angleCenterPosition.PositionX, 
                                                           Y = vertexPosition.Y - angleCenterPosition.PositionY, 
                                                           Z = vertexPosition.Z - angleCenterPosition.PositionZ
                                                       };

            Vector3D fromCenterOfRotationToObserversPosition = new Vector3D()
                                                                   {
                                                                       X = elementPosition.PositionX - angleCenterPosition.PositionX,
                                                                       Y = elementPosition.PositionZ - angleCenterPosition.PositionY,
                                                                       Z = elementPosition.PositionY - angleCenterPosition.PositionZ
                                                                   };

            // The dot product below is treated as a cosine, which holds only while
            // CalculateUnitLength leaves both vectors with length one.
            fromCenterToObserversVertex.CalculateUnitLength();
            fromCenterOfRotationToObserversPosition.CalculateUnitLength();

            double dotProduct = fromCenterToObserversVertex.X * fromCenterOfRotationToObserversPosition.X
                                + fromCenterToObserversVertex.Y * fromCenterOfRotationToObserversPosition.Y
                                + fromCenterToObserversVertex.Z * fromCenterOfRotationToObserversPosition.Z;

            // Maps the cosine onto 0..1: same direction (cosine 1) gives 1, a right angle (cosine
            // 0) gives 0.5, and opposite directions (cosine -1) give 0.
            return (1 + dotProduct) * 0.5;
        }

        double IAngleCalculator.GetLightAngleFactorFrom0To180Degree(VertexPosition position, Position3D lightPosition, Normal normal)
        {
            Vector3D fromLightToVertex = new Vector3D()
                                             {
                                                 X = position.X - lightPosition.PositionX, 
                                                 Y = position.Y - lightPosition.PositionY, 
                                                 Z = position.Z - lightPosition.PositionZ
                                             };

            fromLightToVertex.CalculateUnitLength();

            // The normal is used as given, so the result stays within 0..1 only if the caller
            // passes a unit-length normal.
            double cosine = fromLightToVertex.X * normal.X + fromLightToVertex.Y * normal.Y
                                + fromLightToVertex.Z * normal.Z;

            // Negating the cosine makes a surface whose normal points back toward the light score
            // highest: light-to-vertex direction (0,0,-1) against normal (0,0,1) gives cosine -1
            // and factor 1.
            return (1 + (cosine * -1)) * 0.5;
        }

        double IAngleCalculator.GetAngleFactorFrom180To0Degree(VertexPosition position, Position3D lightPosition, Vector3D lightDirection)
        {
            Vector3D fromLightToVertex = new Vector3D()
                                             {
                                                 X = position.X - lightPosition.PositionX, 
                                                 Y = position.Y - lightPosition.PositionY, 
                                                 Z = position.Z - lightPosition.PositionZ
                                             };

            fromLightToVertex.CalculateUnitLength();

            // Unlike the light-angle method, the cosine is not negated here. A vertex lying
            // straight along lightDirection gives 1, and one directly behind the light gives 0.
            // lightDirection is used without rescaling, so it should already have unit length.
            double cosine = fromLightToVertex.X * lightDirection.X + fromLightToVertex.Y * lightDirection.Y
                                + fromLightToVertex.Z * lightDirection.Z;

            return (1 + cosine) * 0.5;
        }
    }
}
