/*
 * Builds the pieces that line one grid cell of a ventiduct from the types of its four neighbouring
 * cells. BuildVentiductEnding always adds a thin floor and ceiling slab. A neighbour that is a
 * Wall adds a thin panel facing into the cell, and a neighbour that is Empty or WindowLight adds
 * an animated ending panel instead; any other neighbour type adds nothing on that side. Each
 * helper creates its own PhysicalAppearance and VisualParameters and keeps only the faces meant to
 * be seen, by setting the rest to null.
 */
using BaseTypes;
using IOImplementation;
using IOInterface;
using SaveGames;
using System.Collections.Generic;

namespace LevelParser
{
    public class VentiductEndingBuilder
    {
        public List<IElement> BuildVentiductEnding(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight, LevelElementType typeBottom, double cornerY, int cornerX, int cornerZ)
        {
            List<IElement> elementList = new List<IElement>();
            // The floor, the ceiling and all wall panels share this one interior texture path.
            string textureInside = "Content\\Images\\grey3.bmp";
            // The floor and ceiling are added unconditionally, so the list holds between two and
            // six elements. Each side adds a wall panel, an ending or nothing, and never both,
            // because the conditions exclude each other.
            elementList.Add(Floor(cornerY, cornerX, cornerZ, textureInside));
            elementList.Add(Ceiling(cornerY, cornerX, cornerZ, textureInside));
            // The checks run left, right, top, bottom rather than in parameter order, and this
            // fixes the order of elements in the returned list.
            if (typeLeft == LevelElementType.Wall)
            {
                elementList.Add(Left(cornerY, cornerX, cornerZ, textureInside));
            }
            if (typeRight == LevelElementType.Wall)
            {
                elementList.Add(Right(cornerY, cornerX, cornerZ, textureInside));
            }
            if (typeTop == LevelElementType.Wall)
            {
                elementList.Add(Top(cornerY, cornerX, cornerZ, textureInside));
            }
            if (typeBottom == LevelElementType.Wall)
            {
                elementList.Add(Bottom(cornerY, cornerX, cornerZ, textureInside));
            }
            // Ending panels point TextureFolder at an animation folder instead of a single image,
            // to match the IsAnimation flag their helpers set.
            string textureOutside = "Content\\Animations\\Ventiduct";
            // The wall panel sits just outside the cell edge, and the ending just inside it.
            if (typeLeft == LevelElementType.Empty || typeLeft == LevelElementType.WindowLight)
            {
                elementList.Add(LeftEnding(cornerY, cornerX, cornerZ, textureOutside));
            }
            if (typeRight == LevelElementType.Empty || typeRight == LevelElementType.WindowLight)
            {
                elementList.Add(RightEnding(cornerY, cornerX, cornerZ, textureOutside));
            }
            if (typeTop == LevelElementType.Empty || typeTop == LevelElementType.WindowLight)
            {
                elementList.Add(TopEnding(cornerY, cornerX, cornerZ, textureOutside));
            }
            if (typeBottom == LevelElementType.Empty || typeBottom == LevelElementType.WindowLight)
            {
                elementList.Add(BottomEnding(cornerY, cornerX, cornerZ, textureOutside));
            }
            return elementList;
        }

        /// <summary>
        /// A 1 by 1 slab of height 0.1 that keeps only its Top face. It sits at the centre of the
        /// cell in X and Z. Its PositionZ of cornerY - 0.1 is its own height below cornerY, the
        /// level the side panels are placed at.
        /// </summary>
        private IElement Floor(double cornerY, int cornerX, int cornerZ, string texture)
        {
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
                Bottom = null,
                NegativeX = null,
                PositiveX = null,
                NegativeZ = null,
                PositiveZ = null,
                PyramidPolygons = true
            };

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
        /// Same 0.1-high slab as Floor, but it keeps only its Bottom face. It is placed at cornerY
        /// + 1, the height of the side panels above cornerY.
        /// </summary>
        private IElement Ceiling(double cornerY, int cornerX, int cornerZ, string texture)
        {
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
        /// A 0.1-thick panel along the cell's low-X edge that keeps only PositiveX, the face toward
        /// the cell. The slabs use cornerX + 0.5 for unit width, so PositionX is the centre. The
        /// centre cornerX - 0.05 puts this panel half its thickness outside the edge: for cornerX 4
        /// it spans 3.9 to 4.0.
        /// </summary>
        private IElement Left(double cornerY, int cornerX, int cornerZ, string texture)
        {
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
                NegativeX = null,
                NegativeZ = null,
                PositiveZ = null,
                Top = null,
                PyramidPolygons = true
            };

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
        /// The same panel on the high-X edge, keeping only NegativeX. Its centre cornerX + 1 + 0.05
        /// gives a span of 5.0 to 5.1 for cornerX 4.
        /// </summary>
        private IElement Right(double cornerY, int cornerX, int cornerZ, string texture)
        {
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
        /// A panel on the low-Z edge. Its thin side is SideLengthY, and its offset goes on
        /// PositionY, which carries the grid Z coordinate. Only PositiveZ, the face toward the
        /// cell, is kept.
        /// </summary>
        private IElement Top(double cornerY, int cornerX, int cornerZ, string texture)
        {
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
        /// A panel on the high-Z edge at cornerZ + 1 + 0.05, keeping only NegativeZ. For cornerZ 2
        /// it spans 3.0 to 3.1.
        /// </summary>
        private IElement Bottom(double cornerY, int cornerX, int cornerZ, string texture)
        {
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

        /// <summary>
        /// An animated ending on the low-X edge, 0.05 thick (half a wall panel) and themed
        /// Ventidact instead of Others. It keeps both X faces and does not set PyramidPolygons. Its
        /// centre cornerX + 0.025 places it inside the cell, from cornerX to cornerX + 0.05.
        /// </summary>
        private IElement LeftEnding(double cornerY, int cornerX, int cornerZ, string texture)
        {
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Paraboloid,
                SideLengthX = 0.05,
                SideLengthY = 1,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                NegativeZ = null,
                PositiveZ = null,
                Top = null,
                IsAnimation = true
            };

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Ventidact,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.025,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY
                },
                Parameters = parameters
            };
        }

        /// <summary>
        /// The high-X counterpart. Its centre cornerX + 1 - 0.025 gives a span of cornerX + 0.95 to
        /// cornerX + 1, so it stays inside the cell instead of reaching into the neighbour.
        /// </summary>
        private IElement RightEnding(double cornerY, int cornerX, int cornerZ, string texture)
        {
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Paraboloid,
                SideLengthX = 0.05,
                SideLengthY = 1,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                NegativeZ = null,
                PositiveZ = null,
                Top = null,
                IsAnimation = true
            };

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Ventidact,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 1 - 0.025,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY
                },
                Parameters = parameters
            };
        }

        /// <summary>
        /// The low-Z counterpart. The 0.05 thickness moves to SideLengthY and the offset to
        /// PositionY, and the two Z faces are kept instead of the X faces.
        /// </summary>
        private IElement TopEnding(double cornerY, int cornerX, int cornerZ, string texture)
        {
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Paraboloid,
                SideLengthX = 1,
                SideLengthY = 0.05,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                NegativeX = null,
                PositiveX = null,
                Top = null,
                IsAnimation = true
            };

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Ventidact,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ + 0.025,
                    PositionZ = cornerY
                },
                Parameters = parameters
            };
        }

        /// <summary>
        /// The high-Z counterpart at cornerZ + 1 - 0.025, which spans 2.95 to 3.0 for cornerZ 2.
        /// </summary>
        private IElement BottomEnding(double cornerY, int cornerX, int cornerZ, string texture)
        {
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Paraboloid,
                SideLengthX = 1,
                SideLengthY = 0.05,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = texture,
                Bottom = null,
                NegativeX = null,
                PositiveX = null,
                Top = null,
                IsAnimation = true
            };

            return new ElementImplementation
            {
                ElementTheme = ElementTheme.Ventidact,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ + 1 - 0.025,
                    PositionZ = cornerY
                },
                Parameters = parameters
            };
        }
    }
}
