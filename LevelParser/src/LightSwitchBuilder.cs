/*
 * Builds the scene elements for a light-switch cell. BuildLightSwitch checks which sides of a grid
 * cell are walls and pushes a small animated cube against that wall. As a side effect it also
 * registers a matching static light in the shared StaticLightCollector. The class also holds
 * helpers that each build one thin textured slab for a cell (floor, ceiling, side panels and
 * thinner end pieces), sized in unit cells, with the sides they do not keep set to null. For
 * elements, grid Z feeds PositionY and the cornerY height feeds PositionZ, while the light uses
 * the opposite pairing.
 */
using BaseTypes;
using FrameworkContracts;
using FrameworkContracts.Light;
using IOImplementation;
using IOInterface;
using SaveGames;
using System.Collections.Generic;
using System.Drawing;


namespace LevelParser
{
    public class LightSwitchBuilder
    {
        /// <summary>
        /// Returns a one-element list holding the switch. Each call also adds one light to
        /// StaticLightCollector, so building the same cell twice registers two lights. The four
        /// side types are checked independently, and only LevelElementType.Wall has any effect.
        /// </summary>
        public List<IElement> BuildLightSwitch(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight, LevelElementType typeBottom,
                  double cornerY, int cornerX, int cornerZ)
        {

            // A 0.25 cube whose texture folder is treated as an animation; this same parameter
            // object is handed to the returned element.
            VisualParameters parameter = new VisualParameters(new PhysicalAppearance() { Height = 0.25, Shape = Shape.Cube, SideLengthX = 0.25, SideLengthY = 0.25, Weight = 100 });
            parameter.TextureFolder = @"Content\Animations\LightSwitch";
            parameter.IsAnimation = true;

            // Offsets from the cell centre that push the switch against a wall. They stay 0 when
            // no side is a wall, which leaves the switch centred.
            double correcturX = 0;
            double correcturY = 0;


            // The light starts at the cell centre with cornerY in PositionY and cornerZ in
            // PositionZ, the reverse of the element built below, which puts cornerZ in PositionY.
            StaticLight light = new StaticLight() { Color = Color.FromArgb(255, 240, 250, 150), Radius = 1.5, MinimumNormalizedAngleDirectionalLight = 0.9, MinimumNormalizedAngleRadiusLight = 0.8, AmbientLightFactor = 0 };
            light.Position = new Position3D() { PositionX = cornerX + 0.5, PositionY = cornerY + 0.5, PositionZ = cornerZ + 0.5 };

            // For each wall side, the switch moves 0.58 toward that wall, which is 0.08 past the
            // cell edge at 0.5. The light steps one unit away from the wall and points back at it.
            // Example with only a left wall and cornerX = 3: switch X = 3.5 - 0.58 = 2.92, light X
            // = 4.5, direction (-1, 0, 0).
            if (typeLeft == LevelElementType.Wall)
            {
                correcturX = -0.5 - 0.08;
                light.Position.PositionX += 1;
                light.Direction = new Vector3D() { X = -1, Y = 0, Z = 0 };
            }
            // The checks run left, right, top, bottom and do not exclude each other. With walls
            // both left and right, correcturX ends at +0.58, the light's X shifts cancel (+1 - 1),
            // and the direction is (1, 0, 0). With walls on both axes, the last matching side sets
            // Direction.
            if (typeRight == LevelElementType.Wall)
            {
                correcturX = 0.5 + 0.08;
                light.Position.PositionX -= 1;
                light.Direction = new Vector3D() { X = 1, Y = 0, Z = 0 };
            }
            // Top and bottom walls act on the grid Z axis: the light moves in PositionZ, while the
            // switch's offset goes into its PositionY below.
            if (typeTop == LevelElementType.Wall)
            {
                correcturY = -0.5 - 0.08;
                light.Position.PositionZ += 1;
                light.Direction = new Vector3D() { X = 0, Y = 0, Z = -1 };
            }
            if (typeBottom == LevelElementType.Wall)
            {
                correcturY = 0.5 + 0.08;
                light.Position.PositionZ -= 1;
                light.Direction = new Vector3D() { X = 0, Y = 0, Z = 1 };
            }
            // The light is registered before the list is returned, so it exists even if the caller
            // drops the list. When no side is a wall, Direction is never assigned here.
            StaticLightCollector.AddStaticLight(light);
            // The switch keeps Orientation North whatever the wall side; only its position
            // changes. cornerY becomes PositionZ without any offset.
            return new List<IElement>()
            {
                new ElementImplementation {ElementTheme = ElementTheme.Puzzle, Orientation = Degree.North, StartPosition = new Position3D{PositionX = cornerX + 0.5 + correcturX, PositionY = cornerZ +0.5+correcturY , PositionZ = cornerY  }, Parameters = parameter }
            };
        }


        /// <summary>
        /// Builds a 1x1 slab 0.1 thick for the cell, with every side except Top set to null. It is
        /// centred on the cell in X and Y, and its PositionZ is cornerY - 0.1, one thickness below
        /// the cell height.
        /// </summary>
        private IElement Floor(double cornerY, int cornerX, int cornerZ, string texture)
        {

            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 0.1,
                Shape = Shape.Cube,
                SideLengthX = 1,
                SideLengthY = 1,
                Weight = 100
            });
            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.NegativeX = null;
            parameters.PositiveX = null;
            parameters.NegativeZ = null;
            parameters.PositiveZ = null;
            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ + 0.5, PositionZ = cornerY - 0.1 },
                Parameters = parameters
            };
        }

        /// <summary>
        /// The same slab as Floor, but only Bottom is kept and PositionZ is cornerY + 1, one unit
        /// above the floor height.
        /// </summary>
        private IElement Ceiling(double cornerY, int cornerX, int cornerZ, string texture)
        {

            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 0.1,
                Shape = Shape.Cube,
                SideLengthX = 1,
                SideLengthY = 1,
                Weight = 100
            });
            parameters.TextureFolder = texture;
            parameters.NegativeX = null;
            parameters.PositiveX = null;
            parameters.NegativeZ = null;
            parameters.PositiveZ = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ + 0.5, PositionZ = cornerY + 1 },
                Parameters = parameters
            };



        }

        /// <summary>
        /// A panel 0.1 thick in X, 1 long and 1 high, with only PositiveX left non-null. Its X is
        /// cornerX - 0.05, so with cornerX = 3 it sits at 2.95, half its thickness outside the
        /// cell's lower X edge.
        /// </summary>
        private IElement Left(double cornerY, int cornerX, int cornerZ, string texture)
        {

            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 0.1,
                SideLengthY = 1,
                Weight = 100
            });

            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.NegativeX = null;
            parameters.NegativeZ = null;
            parameters.PositiveZ = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX - (0.1 / 2.0), PositionY = cornerZ + 0.5, PositionZ = cornerY },
                Parameters = parameters
            };
        }

        /// <summary>
        /// Mirror of Left: only NegativeX stays non-null, and X is cornerX + 1.05, half the
        /// thickness past the cell's upper X edge (4.05 for cornerX = 3).
        /// </summary>
        private IElement Right(double cornerY, int cornerX, int cornerZ, string texture)
        {

            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 0.1,
                SideLengthY = 1,
                Weight = 100
            });

            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.PositiveX = null;
            parameters.NegativeZ = null;
            parameters.PositiveZ = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 1 + (0.1 / 2), PositionY = cornerZ + 0.5, PositionZ = cornerY },
                Parameters = parameters
            };



        }

        /// <summary>
        /// A panel thin along SideLengthY (0.1) at PositionY = cornerZ - 0.05, just outside the
        /// cell's lower Z edge. Only PositiveZ stays non-null, so the thin Y dimension pairs with
        /// the Z sides.
        /// </summary>
        private IElement Top(double cornerY, int cornerX, int cornerZ, string texture)
        {
            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 1,
                SideLengthY = 0.1,
                Weight = 100
            });
            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.NegativeX = null;
            parameters.PositiveX = null;
            parameters.NegativeZ = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ - (0.1 / 2), PositionZ = cornerY },
                Parameters = parameters
            };

        }

        /// <summary>
        /// Mirror of Top at PositionY = cornerZ + 1.05, keeping only NegativeZ.
        /// </summary>
        private IElement Bottom(double cornerY, int cornerX, int cornerZ, string texture)
        {
            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 1,
                SideLengthY = 0.1,
                Weight = 100
            });
            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.NegativeX = null;
            parameters.PositiveX = null;
            parameters.PositiveZ = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ + 1 + (0.1 / 2), PositionZ = cornerY },
                Parameters = parameters
            };

        }

        /// <summary>
        /// A half-thickness (0.05) piece that, unlike Left, lies inside the cell: X = cornerX + 0.5
        /// - (0.5 - 0.025) = cornerX + 0.025, touching the lower X edge. Both X faces are kept; the
        /// Z faces, Top and Bottom are set to null.
        /// </summary>
        private IElement LeftEnding(double cornerY, int cornerX, int cornerZ, string texture)
        {
            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 0.05,
                SideLengthY = 1,
                Weight = 100
            });
            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.NegativeZ = null;
            parameters.PositiveZ = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5 - (0.5 - 0.05 / 2), PositionY = cornerZ + 0.5, PositionZ = cornerY },
                Parameters = parameters
            };
        }

        /// <summary>
        /// Lies inside the cell at X = cornerX + 0.975, flush with the upper X edge, and keeps the
        /// same faces as LeftEnding.
        /// </summary>
        private IElement RightEnding(double cornerY, int cornerX, int cornerZ, string texture)
        {
            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 0.05,
                SideLengthY = 1,
                Weight = 100
            });
            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.NegativeZ = null;
            parameters.PositiveZ = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5 + (0.5 - 0.05 / 2), PositionY = cornerZ + 0.5, PositionZ = cornerY },
                Parameters = parameters
            };

        }

        /// <summary>
        /// Thin along SideLengthY at PositionY = cornerZ + 0.025. It keeps NegativeZ and PositiveZ
        /// and sets the X faces, Top and Bottom to null.
        /// </summary>
        private IElement TopEnding(double cornerY, int cornerX, int cornerZ, string texture)
        {

            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 1,
                SideLengthY = 0.05,
                Weight = 100
            });
            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.NegativeX = null;
            parameters.PositiveX = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ + 0.5 - (0.5 - 0.05 / 2), PositionZ = cornerY },
                Parameters = parameters
            };
        }

        /// <summary>
        /// Counterpart of TopEnding at PositionY = cornerZ + 0.975, flush with the cell's upper Z
        /// edge.
        /// </summary>
        private IElement BottomEnding(double cornerY, int cornerX, int cornerZ, string texture)
        {

            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 1,
                SideLengthY = 0.05,
                Weight = 100
            });
            parameters.TextureFolder = texture;
            parameters.Bottom = null;
            parameters.NegativeX = null;
            parameters.PositiveX = null;
            parameters.Top = null;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ + 0.5 + (0.5 - 0.05 / 2), PositionZ = cornerY },
                Parameters = parameters
            };


        }

    }
}
