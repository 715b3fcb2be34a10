/*
 * Builds one thin ceiling lamp element for a map cell and registers two static lights for it in
 * StaticLightCollector, so the shared list must already be set through SetList. The downward light
 * depends on the level and comes from the passed LightByLevelIdPovider. A fixed warm upward light
 * is added next to it. Lights use Y as height, while the element stores the map Z in PositionY and
 * the height in PositionZ.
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
    public class CeilingLampBuilder
    {
        public List<IElement> BuildLamp(double cornerY, int cornerX, int cornerZ, string texture,
            LightByLevelIdPovider lightByLevelIdPovider)
        {
            var physicalAppearance = new PhysicalAppearance
            {
                Height = 0.05,
                Shape = Shape.Brick,
                SideLengthX = 0.05,
                SideLengthY = 1,
                Weight = 100
            };

            var visualParameters = new VisualParameters(physicalAppearance)
            {

                TextureFolder = texture,
                IsAnimation = true,
                Top = null
            };

            // The arguments are passed in X, Y, Z order, unlike BuildLamp's own Y, X, Z parameter
            // order.
            StaticLightCollector.AddStaticLight(lightByLevelIdPovider.GetCeilingLamp(cornerX, cornerY, cornerZ));


            // Example: cornerX 3, cornerY 2, cornerZ 4 puts this upward light at X 3.5, Y 1.8, Z
            // 4.5, while the lamp element sits at PositionZ 2.95.
            StaticLightCollector.AddStaticLight(
                new StaticLight
                {
                    Color = Color.FromArgb(255, 255, 200),
                    Radius = 1.5,
                    MinimumNormalizedAngleDirectionalLight = 0.75,
                    MinimumNormalizedAngleRadiusLight = 0.75,
                    AmbientLightFactor = 0,
                    CanBeSwitchedOff = true,
                    Position = new Position3D { PositionX = cornerX+0.5, PositionZ = cornerZ+0.5, PositionY = cornerY - 0.2 },
                    Direction = new Vector3D { Y = 1 }
                });

            return new List<IElement>
            {
                new ElementImplementation
                {
                    ElementTheme = ElementTheme.CeilingLampUpUnder,
                    Orientation = Degree.Up,
                    StartPosition = new Position3D
                    {
                        PositionX = cornerX+0.5,
                        PositionY = cornerZ+0.5,
                        PositionZ = cornerY+0.95
                    },
                    Parameters = visualParameters
                },
            };
        }
    }
}
