/*
 * Checks the Math implementations through their interfaces, using small hand-worked vectors whose
 * expected results follow from cross and dot products.
 */
using BaseTypes;
using Math.Contracts;
using Render.Contracts;
using Xunit;

namespace Tests
{
    public class MathTests
    {
        [Fact]
        public void CrossProductCalculatorGivesTheNegatedUnitNormal()
        {
            ICrossProductCalculator calculator = new Math.CrossProductCalculator();

            // (2, 0, 0) x (0, 3, 0) = (0, 0, 6), which has unit length along +Z. The expected (0,
            // 0, -1) shows the result is negated, and swapping the two outer points flips it back
            // to +1.
            var normal = calculator.CalCulateNormal(new VertexPosition(), new VertexPosition { X = 2 }, new VertexPosition { Y = 3 });

            Assert.Equal(new[] { 0f, 0f, -1f }, new[] { normal.X, normal.Y, normal.Z });
            var swapped = calculator.CalCulateNormal(new VertexPosition(), new VertexPosition { Y = 3 }, new VertexPosition { X = 2 });
            Assert.Equal(1f, swapped.Z);
        }

        [Fact]
        public void AngleCalculatorMapsTheAngleOntoZeroToOne()
        {
            IAngleCalculator calculator = new Math.AngleCalculator();
            var vertex = new VertexPosition();
            var lightAbove = new Position3D { PositionY = 4 };

            // The light is 4 above the vertex. A normal pointing up (0 degrees) gives 1, pointing
            // down (180 degrees) gives 0, and lying along X (90 degrees) gives 0.5.
            Assert.Equal(1, calculator.GetLightAngleFactorFrom0To180Degree(vertex, lightAbove, new Normal { Y = 1 }), 6);
            Assert.Equal(0, calculator.GetLightAngleFactorFrom0To180Degree(vertex, lightAbove, new Normal { Y = -1 }), 6);
            Assert.Equal(0.5, calculator.GetLightAngleFactorFrom0To180Degree(vertex, lightAbove, new Normal { X = 1 }), 6);
            // A light direction pointing down from the light at the vertex gives 1, and the
            // opposite direction gives 0.
            Assert.Equal(1, calculator.GetAngleFactorFrom180To0Degree(vertex, lightAbove, new Vector3D { Y = -1 }), 6);
            Assert.Equal(0, calculator.GetAngleFactorFrom180To0Degree(vertex, lightAbove, new Vector3D { Y = 1 }), 6);
        }

        [Fact]
        public void AngleFactorReadsTheElementPositionWithHeightInPositionZ()
        {
            IAngleCalculator calculator = new Math.AngleCalculator();
            var center = new Position3D();

            // The vertex is above the centre; an element's height is its PositionZ.
            var vertexAbove = new VertexPosition { Y = 1 };
            // The vertex lies along +Y from the centre. An element at PositionZ 2 counts as lying
            // straight up, giving an angle of 0 and a factor of 1, while PositionY 2 is read as a
            // ground coordinate at 90 degrees, giving 0.5.
            Assert.Equal(1, calculator.GetAngleFactorFrom0To180Degree(center, vertexAbove, new Position3D { PositionZ = 2 }), 6);
            Assert.Equal(0.5, calculator.GetAngleFactorFrom0To180Degree(center, vertexAbove, new Position3D { PositionY = 2 }), 6);
        }

        [Fact]
        public void ObtuseAngleTesterCountsRightAnglesAsOver90Degree()
        {
            IObtuseAngleTester tester = new Math.ObtuseAngleTester();

            // The dot products are -1, 0 and 1, so only a strictly positive product counts as not
            // over 90 degrees.
            Assert.True(tester.AngleIsOver90Degree(new double[] { 1, 0, 0 }, new double[] { -1, 1, 0 }));
            Assert.True(tester.AngleIsOver90Degree(new double[] { 1, 0, 0 }, new double[] { 0, 1, 0 }));
            Assert.False(tester.AngleIsOver90Degree(new double[] { 1, 0, 0 }, new double[] { 1, 1, 0 }));
        }
    }
}
