/*
 * Builds one door element for a grid cell: a panel 1 wide, 0.06 deep and 2.0 tall, with its
 * Bottom, Top and both X faces cleared. Its orientation, and which Z face gets flipped, depend
 * first on which neighbouring cell holds a closed or opening door. If no neighbour is a door, they
 * depend on whether walls lie both above and below it in the grid.
 */
using BaseTypes;

namespace LevelParser
{
    public class DoorBuilder
    {
        public IOInterface.IElement BuildDoor(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight,
            LevelElementType typeBottom, double cornerY, int cornerX, int cornerZ)
        {
            // The appearance starts as a 1 by 1 by 1 block and is then reshaped on the
            // VisualParameters into a thin, two-unit-tall panel.
            var visualParams = new SaveGames.VisualParameters(
                new IOImplementation.PhysicalAppearance()
                {
                    Height = 1.0,
                    Shape = BaseTypes.Shape.Rectangled2,
                    SideLengthX = 1,
                    SideLengthY = 1,
                    Weight = 100.0
                });
            visualParams.SideLengthY = 0.06;
            visualParams.Height = 2.0;
            visualParams.Bottom = null;
            visualParams.NegativeX = null;
            visualParams.PositiveX = null;
            visualParams.Top = null;
            // 90 degrees is kept when no neighbour is a door and the top and bottom neighbours are
            // not both walls.
            var degree = Degree.Degree90;
            // The checks run in the order left, right, top, bottom, so only the first door
            // neighbour decides; for example, doors on both the left and the top give 360 degrees
            // with NegativeZ flipped.
            if (typeLeft == LevelElementType.ClosedDoor || typeLeft == LevelElementType.OpeningDoor)
            {
                degree = Degree.Degree360;
                visualParams.NegativeZ.Flip();
            } else
            if (typeRight == LevelElementType.ClosedDoor || typeRight == LevelElementType.OpeningDoor)
            {
                // A door on the right keeps the default 90 degrees and only flips NegativeZ.
                visualParams.NegativeZ.Flip();
            }
            else
            if (typeTop == LevelElementType.ClosedDoor || typeTop == LevelElementType.OpeningDoor)
            {
               degree = Degree.Degree450;
                visualParams.PositiveZ.Flip();
            }
            else
            if (typeBottom == LevelElementType.ClosedDoor || typeBottom == LevelElementType.OpeningDoor)
            {
                degree = Degree.Degree270;
                visualParams.PositiveZ.Flip();
            }
            else
                    if (typeBottom == LevelElementType.Wall && typeTop == LevelElementType.Wall)
            {
                degree = Degree.Degree270;
                visualParams.PositiveZ.Flip();
            }

            // The grid column and row are centred by adding 0.5, and the layer height cornerY goes
            // into PositionZ while cornerZ goes into PositionY.
            return new IOImplementation.ElementImplementation
            {
                Orientation = degree,
                StartPosition = new BaseTypes.Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY
                },
                Parameters = visualParams
            };
        }

    }
}
