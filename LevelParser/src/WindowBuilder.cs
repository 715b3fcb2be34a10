/*
 * Builds one window panel, 1 wide, 0.06 deep and 1 tall, turned by which neighbouring cell is a
 * wall. For each neighbouring WindowLight cell it also takes a static window light from the
 * provider, registers it with StaticLightCollector, and places it in the middle of that neighbour
 * cell, aimed away from the window and downward. Light positions put cornerY into PositionY and
 * cornerZ into PositionZ, while the element itself swaps them as the other builders do.
 */
using BaseTypes;
using FrameworkContracts.Light;
using IOInterface;
using IOImplementation;
using SaveGames;

namespace LevelParser
{
    public class WindowBuilder
    {
        public IElement BuildWindow(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight,
            LevelElementType typeBottom, double cornerY, int cornerX, int cornerZ, LightByLevelIdPovider lightByLevelIdPovider)
        {
            var visualParams = new SaveGames.VisualParameters(
                new IOImplementation.PhysicalAppearance()
                {
                    Height = 1.0,
                    Shape = BaseTypes.Shape.Rectangled2,
                    SideLengthX = 1,
                    SideLengthY = 0.06,
                    Weight = 100.0
                });
            visualParams.Bottom = null;
            visualParams.NegativeX = null;
            visualParams.PositiveX = null;
            visualParams.Top = null;
            // The wall checks are independent, so bottom overrides top and top overrides left; a
            // wall only on the right leaves 90 degrees. For example, walls on the left and bottom
            // give 270.
            var degree = Degree.Degree90;
            if (typeLeft == LevelElementType.Wall)
            {
                degree = Degree.Degree360;
            }
            if (typeTop == LevelElementType.Wall)
            {
                degree = Degree.Degree450;
            }
            if (typeBottom == LevelElementType.Wall)
            {
                degree = Degree.Degree270;
            }

            // Each of the four WindowLight checks is independent, so WindowLight cells on two
            // sides produce two lights.
            if (typeLeft == LevelElementType.WindowLight)
            {
                var l = lightByLevelIdPovider.GetStaticWindowLight();
                StaticLightCollector.AddStaticLight(l);
                // The light sits at the centre of the neighbour cell, half a unit above the layer
                // height; for example, cornerX 4, cornerY 0 and cornerZ 7 with a WindowLight on
                // the left give (3.5, 0.5, 7.5).
                l.Position = new Position3D()
                {
                    PositionX = cornerX - 1 + 0.5,
                    PositionY = cornerY + 0.5,
                    PositionZ = cornerZ + 0.5
                };
                // Equal X and Y components aim the light at 45 degrees downward, away from the
                // window toward the side the light cell is on.
                l.Direction = new Vector3D() {X= -0.77,Y=-0.77,Z=0 };
            }
            if (typeRight == LevelElementType.WindowLight)
            {
                var l = lightByLevelIdPovider.GetStaticWindowLight();
                StaticLightCollector.AddStaticLight(l);
                l.Position = new Position3D()
                {
                    PositionX = cornerX + 1 + 0.5,
                    PositionY = cornerY + 0.5,
                    PositionZ = cornerZ + 0.5
                };
                l.Direction = new Vector3D() { X = 0.77, Y = -0.77, Z = 0 };
            }
            if (typeTop == LevelElementType.WindowLight)
            {
                var l = lightByLevelIdPovider.GetStaticWindowLight();
                StaticLightCollector.AddStaticLight(l);
                l.Position = new Position3D()
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerY + 0.5,
                    PositionZ = cornerZ - 1 + 0.5
                };
                l.Direction = new Vector3D() { X = 0, Y = -0.77, Z = -0.77};
            }
            if (typeBottom == LevelElementType.WindowLight)
            {
                var l = lightByLevelIdPovider.GetStaticWindowLight();
                StaticLightCollector.AddStaticLight(l);
                l.Position = new Position3D()
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerY + 0.5,
                    PositionZ = cornerZ + 1 + 0.5
                };
                l.Direction = new Vector3D() { X = 0, Y = -0.77, Z = 0.77 };
            }

            // The panel is centred in its own cell, with the grid row cornerZ in PositionY and the
            // layer height cornerY in PositionZ.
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
