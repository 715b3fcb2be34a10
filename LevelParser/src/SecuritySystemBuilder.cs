/*
 * Builds the elements for a security-system cell: a camera when two adjacent sides of the cell are
 * walls, otherwise a monitor plus a frame. BuildSecuritySystem picks the case and delegates to
 * Camera, Monitor and Frame, each of which returns one element built from a VisualParameters cube.
 * Monitor and Frame reshape texture coordinates on the sides that VisualParameters provides, and
 * RotateCorners cycles a side's four corners.
 */
using BaseTypes;
using FrameworkContracts;
using IOImplementation;
using IOInterface;
using SaveGames;
using System.Collections.Generic;

namespace LevelParser
{
    public class SecuritySystemBuilder
    {
        /// <summary>
        /// Corner pairs are tested in a fixed order and the first match wins, so a cell walled on
        /// left, top and right gets one South-facing camera. Opposite walls alone, such as left and
        /// right, fall through to the monitor case, which returns two elements instead of one.
        /// </summary>
        public List<IElement> BuildSecuritySystem(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight, LevelElementType typeBottom,
                 double cornerY, int cornerX, int cornerZ)
        {
            List<IElement> list = new List<IElement>();
            if (typeLeft == LevelElementType.Wall && typeTop == LevelElementType.Wall)
            {
                list.Add(Camera(cornerY, cornerX, cornerZ, Degree.South));
            }
            else if (typeLeft == LevelElementType.Wall && typeBottom == LevelElementType.Wall)
            {
                list.Add(Camera(cornerY, cornerX, cornerZ, Degree.East));
            }
            else if (typeRight == LevelElementType.Wall && typeTop == LevelElementType.Wall)
            {
                list.Add(Camera(cornerY, cornerX, cornerZ, Degree.West));
            }
            else if (typeRight == LevelElementType.Wall && typeBottom == LevelElementType.Wall)
            {
                list.Add(Camera(cornerY, cornerX, cornerZ, Degree.North));
            }
            else
            {
                // Monitor is added before Frame, so it is at index 0 of the returned list.
                list.Add(Monitor(cornerY, cornerX, cornerZ));
                list.Add(Frame(cornerY, cornerX, cornerZ));
            }
            return list;
        }


        /// <summary>
        /// A full 1x1x1 cube with all sides kept, themed DynamicGeometry and oriented by the
        /// caller. Its PositionZ is cornerY - 0.1, the same offset LightSwitchBuilder.Floor uses.
        /// </summary>
        private IElement Camera(double cornerY, int cornerX, int cornerZ, Degree degree)
        {
            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 1,
                Shape = Shape.Cube,
                SideLengthX = 1,
                SideLengthY = 1,
                Weight = 100
            });

            parameters.TextureFolder = @"Content\Images\fernseher.png";

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.DynamicGeometry,
                Orientation = degree,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ + 0.5, PositionZ = cornerY - 0.1 },
                Parameters = parameters
            };
        }

        /// <summary>
        /// A box 0.8 wide, 1 deep and 0.61 high with only PositiveZ kept. PositionY is cornerZ +
        /// 0.49 and PositionZ is cornerY + 1.24.
        /// </summary>
        private IElement Monitor(double cornerY, int cornerX, int cornerZ)
        {
            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 0.61,
                Shape = Shape.Cube,
                SideLengthX = 0.8,
                SideLengthY = 1,
                Weight = 100
            });
            parameters.TextureFolder = @"Content\Images\blue.bmp";
            parameters.Bottom = null;
            parameters.NegativeX = null;
            parameters.PositiveX = null;
            parameters.NegativeZ = null;
            parameters.Top = null;
            // Two clockwise quarter turns rotate the PositiveZ texture by half a turn: corner 1
            // ends up with corner 3's old coordinates and corner 2 with corner 4's. This relies on
            // VisualParameters having created PositiveZ, the one side not set to null above.
            RotateCorners(parameters.PositiveZ, true);
            RotateCorners(parameters.PositiveZ, true);


            return new ElementImplementation
            {
                ElementTheme = ElementTheme.DynamicGraphic,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ + 0.49, PositionZ = cornerY + 1.24 },
                Parameters = parameters
            };
        }

        /// <summary>
        /// Cycles a side's four texture coordinates in place by one position. Clockwise moves 4→1,
        /// 3→4, 2→3 and the old 1→2; otherwise it moves 2→1, 3→2, 4→3 and the old 1→4. Corner 1 is
        /// saved first because it is overwritten before its value is needed again. side must not be
        /// null.
        /// </summary>
        private void RotateCorners(ISide side, bool clockwise)
        {
            double x = side.TexCoord1.X;
            double y = side.TexCoord1.Y;
            if (clockwise)
            {


                side.TexCoord1.X = side.TexCoord4.X;
                side.TexCoord1.Y = side.TexCoord4.Y;
                side.TexCoord4.X = side.TexCoord3.X;
                side.TexCoord4.Y = side.TexCoord3.Y;
                side.TexCoord3.X = side.TexCoord2.X;
                side.TexCoord3.Y = side.TexCoord2.Y;
                side.TexCoord2.X = x;
                side.TexCoord2.Y = y;
            }
            else
            {
                side.TexCoord1.X = side.TexCoord2.X;
                side.TexCoord1.Y = side.TexCoord2.Y;
                side.TexCoord2.X = side.TexCoord3.X;
                side.TexCoord2.Y = side.TexCoord3.Y;
                side.TexCoord3.X = side.TexCoord4.X;
                side.TexCoord3.Y = side.TexCoord4.Y;
                side.TexCoord4.X = x;
                side.TexCoord4.Y = y;
            }

        }

        /// <summary>
        /// A box 2 high and 1x1 at the cell centre with Bottom removed. The other five sides keep
        /// fernseher.png but have some corners pinned to 0.5.
        /// </summary>
        private IElement Frame(double cornerY, int cornerX, int cornerZ)
        {
            VisualParameters parameters = new VisualParameters(new PhysicalAppearance()
            {
                Height = 2,
                Shape = Shape.Cube,
                SideLengthX = 1,
                SideLengthY = 1,
                Weight = 100
            });
            parameters.TextureFolder = @"Content\Images\fernseher.png";

            parameters.Bottom = null;

            // On each vertical side, two corners get X = 0.5, so that side's mapping meets the
            // middle of the image's width. PositiveZ pins corners 2 and 3, while NegativeZ,
            // PositiveX and NegativeX pin corners 1 and 4.
            parameters.PositiveZ.TexCoord2.X = 0.5;
            parameters.PositiveZ.TexCoord3.X = 0.5;

            parameters.NegativeZ.TexCoord1.X = 0.5;
            parameters.NegativeZ.TexCoord4.X = 0.5;

            parameters.PositiveX.TexCoord1.X = 0.5;
            parameters.PositiveX.TexCoord4.X = 0.5;

            parameters.NegativeX.TexCoord1.X = 0.5;
            parameters.NegativeX.TexCoord4.X = 0.5;

            // Top pins X on corners 1 and 4 and Y on corners 3 and 4, so corner 4 lands at (0.5,
            // 0.5).
            parameters.Top.TexCoord1.X = 0.5;
            parameters.Top.TexCoord4.X = 0.5;
            parameters.Top.TexCoord3.Y = 0.5;
            parameters.Top.TexCoord4.Y = 0.5;

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.StaticGeometry,
                Orientation = Degree.North,
                StartPosition = new Position3D { PositionX = cornerX + 0.5, PositionY = cornerZ + 0.5, PositionZ = cornerY },
                Parameters = parameters
            };
        }
    }
}
