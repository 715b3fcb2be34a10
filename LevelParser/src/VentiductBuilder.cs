/*
 * Turns one duct cell into separate thin panels, at most six, one for each neighbour that passes
 * its check. BuildVentiduct runs six independent checks and calls one private factory per face,
 * passing along the cell's coordinates and the one texture path. Each factory builds new
 * appearance, visual and element objects and clears five of the six faces, keeping only the one
 * that points into the cell. Grid column cornerX becomes PositionX, grid row cornerZ becomes
 * PositionY and the height cornerY becomes PositionZ. Unlike FloorBuilder, these panels have no
 * texture coordinates shifted or scaled.
 */
using BaseTypes;
using IOImplementation;
using IOInterface;
using SaveGames;
using System.Collections.Generic;

namespace LevelParser
{
    /// <summary>
    /// Builds the shell of an inner duct cell. A face is added only toward open neighbours, and the
    /// faces of the shell are turned inward.
    /// </summary>
    public class VentiductBuilder
    {
        /// <summary>
        /// above and below control floor and ceiling. The four side types control the walls. The
        /// result can be empty when no condition holds.
        /// </summary>
        public List<IElement> BuildVentiduct(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight, LevelElementType typeBottom, LevelElementType above, LevelElementType below, double cornerY, int cornerX, int cornerZ)
        {
            // Entries are appended in the order floor, ceiling, left, right, top, bottom, and each
            // failed check skips its entry. A face therefore has no fixed index in the list.
            List<IElement> elementList = new List<IElement>();
            // One flat texture is shared by every face of the shell.
            string texture = "Content\\Images\\grey3.bmp";
            // Only Empty and WindowLight count as open, so any other neighbour type, walls
            // included, adds nothing on that side. Example: below Wall and above Empty yields just
            // a ceiling.
            if (below == LevelElementType.Empty || below == LevelElementType.WindowLight)
            {
                elementList.Add(Floor(cornerY, cornerX, cornerZ, texture));
            }
            if (above == LevelElementType.Empty || above == LevelElementType.WindowLight)
            {
                elementList.Add(Ceiling(cornerY, cornerX, cornerZ, texture));
            }
            if (typeLeft == LevelElementType.Empty || typeLeft == LevelElementType.WindowLight)
            {
                elementList.Add(Left(cornerY, cornerX, cornerZ, texture));
            }
            if (typeRight == LevelElementType.Empty || typeRight == LevelElementType.WindowLight)
            {
                elementList.Add(Right(cornerY, cornerX, cornerZ, texture));
            }
            // typeTop is tested after typeRight, so a top panel follows the right one in the list
            // even though typeTop comes second among the parameters.
            if (typeTop == LevelElementType.Empty || typeTop == LevelElementType.WindowLight)
            {
                // Top closes the edge of the cell with the smaller row index, at cornerZ - 0.05.
                elementList.Add(Top(cornerY, cornerX, cornerZ, texture));
            }
            if (typeBottom == LevelElementType.Empty || typeBottom == LevelElementType.WindowLight)
            {
                // Bottom closes the edge with the larger row index, at cornerZ + 1.05.
                elementList.Add(Bottom(cornerY, cornerX, cornerZ, texture));
            }
            // A new list is made on each call, so the caller owns it and nothing is kept between
            // calls.
            return elementList;
        }

        /// <summary>
        /// The same geometry as the ending builder's floor: the slab sits 0.1 under cornerY with
        /// only its top face.
        /// </summary>
        private IElement Floor(double cornerY, int cornerX, int cornerZ, string texture)
        {
            // A full 1x1 cell in plan but only 0.1 thick. Weight is 100, the same as every other
            // piece built here.
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 0.1,
                Shape = Shape.Paraboloid,
                SideLengthX = 1,
                SideLengthY = 1,
                Weight = 100
            };

            // Top is not assigned, so it keeps whatever the VisualParameters constructor gives it.
            // The other five faces are cleared.
            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                NegativeX = null,
                PositiveX = null,
                NegativeZ = null,
                PositiveZ = null,
                PyramidPolygons = true
            };

            // Centred in the cell in plan: cornerX 2 and cornerZ 3 give (2.5, 3.5). Every duct
            // piece here uses ElementTheme.Others, while FloorBuilder uses the Floor theme.
            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Others,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY - 0.1
                },
                Parameters = parameters
            };
        }

        /// <summary>
        /// The ceiling slab sits at cornerY + 1, directly above the duct height. Only the downward
        /// face remains.
        /// </summary>
        private IElement Ceiling(double cornerY, int cornerX, int cornerZ, string texture)
        {
            // The same size as Floor. Only the vertical position and the kept face differ.
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 0.1,
                Shape = Shape.Paraboloid,
                SideLengthX = 1,
                SideLengthY = 1,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                NegativeX = null,
                PositiveX = null,
                NegativeZ = null,
                PositiveZ = null,
                Top = null,
                PyramidPolygons = true
            };

            // With cornerY 0 the floor is placed at -0.1, this ceiling at 1 and the side panels at
            // 0.
            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Others,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY + 1
                },
                Parameters = parameters
            };
        }

        /// <summary>
        /// The panel lies just outside the left cell edge, with its centre at cornerX - 0.05. Only
        /// the face toward the cell interior is kept.
        /// </summary>
        private IElement Left(double cornerY, int cornerX, int cornerZ, string texture)
        {
            // SideLengthX 0.1 makes this a thin panel across X. Height 1 and SideLengthY 1 cover
            // the whole height and row length of the cell.
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Paraboloid,
                SideLengthX = 0.1,
                SideLengthY = 1,
                Weight = 100
            };

            // Top and Bottom are cleared as well, so the panel shows no caps where it meets the
            // floor and ceiling.
            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                NegativeX = null,
                NegativeZ = null,
                PositiveZ = null,
                Top = null,
                PyramidPolygons = true
            };

            // Example: cornerX 4 gives a centre of 3.95. The 0.1-wide panel then spans 3.9 to 4.0
            // and ends exactly at the cell edge.
            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Others,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX - 0.05,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY
                },
                Parameters = parameters
            };
        }

        /// <summary>
        /// The panel lies just outside the right edge, with its centre at cornerX + 1.05.
        /// </summary>
        private IElement Right(double cornerY, int cornerX, int cornerZ, string texture)
        {
            // The same shape as Left. Only the position and the kept face change.
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Paraboloid,
                SideLengthX = 0.1,
                SideLengthY = 1,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                PositiveX = null,
                NegativeZ = null,
                PositiveZ = null,
                Top = null,
                PyramidPolygons = true
            };

            // Example: cornerX 4 gives 5.05, so the panel spans 5.0 to 5.1, just past the far cell
            // edge at cornerX + 1.
            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Others,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 1 + 0.05,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY
                },
                Parameters = parameters
            };
        }

        /// <summary>
        /// Centred at cornerZ - 0.05, outside the cell. Only PositiveZ faces in.
        /// </summary>
        private IElement Top(double cornerY, int cornerX, int cornerZ, string texture)
        {
            // Here the thin axis is SideLengthY, because this panel closes a row edge along
            // PositionY, not an X edge.
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Paraboloid,
                SideLengthX = 1,
                SideLengthY = 0.1,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                NegativeX = null,
                PositiveX = null,
                NegativeZ = null,
                Top = null,
                PyramidPolygons = true
            };

            // Example: cornerZ 3 gives 2.95, so the panel spans 2.9 to 3.0. The X centre stays in
            // the middle of the cell.
            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Others,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ - 0.05,
                    PositionZ = cornerY
                },
                Parameters = parameters
            };
        }

        /// <summary>
        /// Centred at cornerZ + 1.05. Only NegativeZ faces in.
        /// </summary>
        private IElement Bottom(double cornerY, int cornerX, int cornerZ, string texture)
        {
            // The same 1 by 0.1 footprint as Top.
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Paraboloid,
                SideLengthX = 1,
                SideLengthY = 0.1,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                NegativeX = null,
                PositiveX = null,
                PositiveZ = null,
                Top = null,
                PyramidPolygons = true
            };

            // Example: cornerZ 3 gives 4.05, so the panel spans 4.0 to 4.1. Together with Top,
            // this leaves the cell interior from 3.0 to 4.0 free.
            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Others,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ + 1 + 0.05,
                    PositionZ = cornerY
                },
                Parameters = parameters
            };
        }
    }
}
