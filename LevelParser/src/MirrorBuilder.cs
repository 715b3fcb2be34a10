/*
 * Builds one mirror panel, 1 wide, 0.04 deep and 1 tall, with every face except PositiveZ cleared.
 * It is placed close to the edge of its cell that touches a neighbouring wall and turned to face
 * away from it. Offsets are fractions of a cell, so 0.03 and 0.97 keep the panel just inside an
 * edge.
 */
using BaseTypes;

namespace LevelParser
{
    public class MirrorBuilder
    {
        public IOInterface.IElement BuildMirror(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight,
            LevelElementType typeBottom, double cornerY, int cornerX, int cornerZ)
        {
            var visualParams = new SaveGames.VisualParameters(
                new IOImplementation.PhysicalAppearance()
                {
                    Height = 1.0,
                    Shape = BaseTypes.Shape.Rectangled2,
                    SideLengthX = 1,
                    SideLengthY = 0.04,
                    Weight = 100.0
                });
            visualParams.Bottom = null;
            visualParams.NegativeX = null;
            visualParams.PositiveX = null;
            visualParams.NegativeZ = null;
            visualParams.Top = null;
            // With no wall on the left, right or bottom, the mirror keeps 90 degrees and the
            // offset (0, 0.03).
            var degree = Degree.Degree90;
            var offSetX = 0.0;
            var offSetZ = 0.03;
            // The three checks are independent, so a later match overrides the angle but keeps any
            // offset it does not set; for example, walls on the left and bottom give 360 degrees
            // with offsets 0.03 and 0.97.
            if (typeLeft == LevelElementType.Wall)
            {
                degree = Degree.Degree270;
                offSetX = 0.03;
            }
            if (typeRight == LevelElementType.Wall)
            {
                degree = Degree.Degree450;
                offSetX = 0.97;
            }
            if (typeBottom == LevelElementType.Wall)
            {
                degree = Degree.Degree360;
                offSetZ = 0.97;
            }

            // cornerY, the layer height, goes into PositionZ and the grid row cornerZ into
            // PositionY, as in the other builders.
            return new IOImplementation.ElementImplementation
            {
                Orientation = degree,
                StartPosition = new BaseTypes.Position3D
                {
                    PositionX = cornerX + offSetX,
                    PositionY = cornerZ + offSetZ,
                    PositionZ = cornerY
                },
                Parameters = visualParams
            };
        }

    }
}
