/*
 * Builds one indoor glass pane, 3 wide, 0.05 deep and 2.0 tall, whose orientation and position
 * offset depend only on whether the cell below it in the grid is a wall.
 */
using BaseTypes;
using FrameworkContracts.Light;
using IOInterface;
using IOImplementation;
using SaveGames;
using LevelParser;

namespace LevelParser
{
    public class IndoorGlasBuilder
    {
        public IElement BuildGlas(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight,
            LevelElementType typeBottom, double cornerY, int cornerX, int cornerZ, LightByLevelIdPovider lightByLevelIdPovider)
        {
            var visualParams = new SaveGames.VisualParameters(
                new IOImplementation.PhysicalAppearance()
                {
                    Height = 2.0,
                    Shape = BaseTypes.Shape.Rectangled2,
                    SideLengthX = 3,
                    SideLengthY = 0.05,
                    Weight = 100.0
                });
            visualParams.Bottom = null;
            visualParams.NegativeX = null;
            visualParams.PositiveX = null;
            visualParams.Top = null;
            var degree = Degree.Degree90;
            // A wall below turns the pane to 270 degrees; every other neighbour layout leaves 90.
            if (typeBottom == LevelElementType.Wall)
            {
                degree = Degree.Degree270;
            }

            // The pane is shifted one unit back along whichever axis matches its orientation; for
            // example, cornerX 4 and cornerZ 7 give X 4.5, Y 6.5 with a wall below, and X 3.5, Y
            // 7.5 without.
            return new IOImplementation.ElementImplementation
            {
                Orientation = degree,
                StartPosition = new BaseTypes.Position3D
                {
                    PositionX = cornerX + 0.5 - ((typeBottom == LevelElementType.Wall)?0:1),
                    PositionY = cornerZ + 0.5 - ((typeBottom == LevelElementType.Wall) ? 1 : 0),
                    PositionZ = cornerY
                },
                Parameters = visualParams
            };
        }

    }
}
