/*
 * Computes surface normals as the negated, rescaled cross product of two edge vectors. The edges
 * are either given directly or built from three vertex positions around a shared center. The
 * interface method turns those positions into edges and then delegates to CalculateNormal.
 */
namespace Math
{
    using BaseTypes;
    using Contracts;
    using Render.Contracts;

    public class CrossProductCalculator : ICrossProductCalculator
    {
        public Normal CalculateNormal(Vector3D vectorOne, Vector3D vectorTwo)
        {
            // Cross product of the two edges; swapping vectorOne and vectorTwo flips its sign.
            Vector3D normalVector = new Vector3D
            {
                X = vectorOne.Y * vectorTwo.Z - vectorOne.Z * vectorTwo.Y,
                Y = vectorOne.Z * vectorTwo.X - vectorOne.X * vectorTwo.Z,
                Z = vectorOne.X * vectorTwo.Y - vectorOne.Y * vectorTwo.X
            };

            normalVector.CalculateUnitLength();

            // The negation puts the normal on the opposite side. For example, vectorOne (1,0,0)
            // and vectorTwo (0,1,0) give cross product (0,0,1), but the returned normal is
            // (0,0,-1). Components are narrowed to float.
            return new Normal
            {
                X = (float)normalVector.X * -1,
                Y = (float)normalVector.Y * -1,
                Z = (float)normalVector.Z * -1
            };
        }

        Normal ICrossProductCalculator.CalCulateNormal(VertexPosition center, VertexPosition position1, VertexPosition position2)
        {
            Vector3D fromCenterToPosition1 = new Vector3D
                                                 {
                                                     X = position1.X - center.X, 
                                                     Y = position1.Y - center.Y, 
                                                     Z = position1.Z - center.Z
                                                 };

            Vector3D fromCenterToPosition2 = new Vector3D
                                                 {
                                                     X = position2.X - center.X,
                                                     Y = position2.Y - center.Y,
                                                     Z = position2.Z - center.Z
                                                 };

            // The order of position1 and position2 decides which side the returned normal faces.
            return this.CalculateNormal(fromCenterToPosition1, fromCenterToPosition2);
        }
    }
}
