/*
 * Builds the element for an exit sign in one map cell and registers five static lights around it
 * in StaticLightCollector, so SetList must have been called first. The sign is a small brick with
 * its top face removed. On several face corners the vertical texture coordinate is moved to
 * 0.5625, so those corners sample only part of the bitmap. Lights use Y for height, while the
 * element stores the map Z in PositionY and the height in PositionZ.
 */
using System.Collections.Generic;
using System.Drawing;
using BaseTypes;
using FrameworkContracts.Light;
using IOImplementation;
using IOInterface;
using SaveGames;

namespace LevelParser
{
    public class ExitSignBuilder
    {
        public List<IElement> BuildSign(double cornerY, int cornerX, int cornerZ, string texture)
        {
            var physicalAppearance = new PhysicalAppearance
            {
                Height = 0.2,
                Shape = Shape.Brick,
                SideLengthX = 0.2,
                SideLengthY = 0.4,
                Weight = 100
            };

            var visualParameters = new VisualParameters(physicalAppearance)
            {
                TextureFolder = texture,
            };

            // Top is dropped first. The faces below are dereferenced, so they rely on the
            // VisualParameters constructor having created them.
            visualParameters.Top = null;
            visualParameters.NegativeX.TexCoord3.Y = 0.5625;
            visualParameters.NegativeX.TexCoord4.Y = 0.5625;
            visualParameters.PositiveX.TexCoord3.Y = 0.5625;
            visualParameters.PositiveX.TexCoord4.Y = 0.5625;
            visualParameters.NegativeZ.TexCoord1.Y = 0.5625;
            visualParameters.NegativeZ.TexCoord2.Y = 0.5625;
            visualParameters.PositiveZ.TexCoord1.Y = 0.5625;
            visualParameters.PositiveZ.TexCoord2.Y = 0.5625;
            visualParameters.Bottom.TexCoord1.Y = 0.5625;
            visualParameters.Bottom.TexCoord2.Y = 0.5625;

            // The first two lights are dim green with radius 5. They sit 1.5 below the corner
            // height, shine upward, and are offset along X to both sides. For cornerX 3, cornerZ 4
            // and cornerY 2 they sit at X 2.0 and 5.0, Z 4.5, Y 0.5.
            StaticLightCollector.AddStaticLight(
                    new StaticLight
                    {
                        Color = Color.FromArgb(20, 90, 5),
                        Radius = 5,
                        MinimumNormalizedAngleRadiusLight = 0.5,
                        MinimumNormalizedAngleDirectionalLight = 0.6,
                        Position = new Position3D { PositionX = cornerX-1.0, PositionZ = cornerZ+0.5, PositionY = cornerY-1.5 },
                        Direction = new Vector3D { Y = 1 },
                    });

            StaticLightCollector.AddStaticLight(
                    new StaticLight
                    {
                        Color = Color.FromArgb(20, 90, 5),
                        Radius = 5,
                        MinimumNormalizedAngleRadiusLight = 0.5,
                        MinimumNormalizedAngleDirectionalLight = 0.6,
                        Position = new Position3D { PositionX = cornerX + 2.0, PositionZ = cornerZ + 0.5, PositionY = cornerY - 1.5 },
                        Direction = new Vector3D { Y = 1 },
                    });

            // The next two lights are grey with radius 3 and are offset along Z instead. With
            // cornerZ 4 they sit at Z 2.5 and 6.5 and X 3.5, also at cornerY minus 1.5 and shining
            // upward.
            StaticLightCollector.AddStaticLight(
                    new StaticLight
                    {
                        Color = Color.FromArgb(150, 150, 150),
                        Radius = 3,
                        MinimumNormalizedAngleRadiusLight = 0.5,
                        MinimumNormalizedAngleDirectionalLight = 0.8,
                        Position = new Position3D { PositionX = cornerX + 0.5, PositionZ = cornerZ - 1.5, PositionY = cornerY - 1.5 },
                        Direction = new Vector3D { Y = 1 }
                    });

            StaticLightCollector.AddStaticLight(
                new StaticLight
                {
                    Color = Color.FromArgb(150, 150, 150),
                    Radius = 3,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    MinimumNormalizedAngleDirectionalLight = 0.8,
                    Position = new Position3D { PositionX = cornerX + 0.5, PositionZ = cornerZ + 2.5, PositionY = cornerY - 1.5 },
                    Direction = new Vector3D { Y = 1 }
                });

            // The last and widest light sits 0.7 above the corner height at the cell centre and
            // shines downward. It is the only one of the five with a negative Y direction.
            StaticLightCollector.AddStaticLight(
                new StaticLight
                {
                    Color = Color.FromArgb(100, 100, 100),
                    Radius = 6,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    MinimumNormalizedAngleDirectionalLight = 0.6,
                    Position = new Position3D { PositionX = cornerX + 0.5, PositionZ = cornerZ + 0.5, PositionY = cornerY + 0.7 },
                    Direction = new Vector3D { Y = -1 }
                });

            return new List<IElement>
            {
                new ElementImplementation
                {
                    // The sign element itself is raised 0.8 above cornerY and centred in the cell.
                    ElementTheme = ElementTheme.ExitSign,
                    Orientation = Degree.Up,
                    StartPosition = new Position3D
                    {
                        PositionX = cornerX+0.5,
                        PositionY = cornerZ+0.5,
                        PositionZ = cornerY+0.8
                    },
                    Parameters = visualParameters
                }
            };
        }
    }
}
