/*
 * Builds one medipack element for a map cell. It turns and shifts the element against a
 * neighbouring wall, based on the types of the cells to its left, right and below. It uses a fixed
 * bitmap, and the listed face corners are pinned to horizontal texture coordinates near the middle
 * of the image. It registers no lights.
 */
using System.Collections.Generic;
using BaseTypes;
using IOImplementation;
using IOInterface;
using SaveGames;

namespace LevelParser
{
    public class MedipackBuilder
    {
        public List<IElement> BuildMedipack(LevelElementType typeLeft, LevelElementType typeTop,
            LevelElementType typeRight, LevelElementType typeBottom, double cornerY, int cornerX, int cornerZ)
        {
            var physicalAppearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Brick,
                SideLengthX = 1,
                SideLengthY = 0.2,
                Weight = 500
            };

            var visualParameters = new VisualParameters(physicalAppearance)
            {
                TextureFolder = "Content\\Images\\medipack.bmp"
            };

            visualParameters.PositiveZ.TexCoord2.X = 0.515;
            visualParameters.PositiveZ.TexCoord3.X = 0.515;
            visualParameters.NegativeZ.TexCoord1.X = 0.500;
            visualParameters.NegativeZ.TexCoord4.X = 0.500;
            visualParameters.PositiveX.TexCoord1.X = 0.500;
            visualParameters.PositiveX.TexCoord4.X = 0.500;
            visualParameters.NegativeX.TexCoord1.X = 0.500;
            visualParameters.NegativeX.TexCoord4.X = 0.500;
            visualParameters.Top.TexCoord1.X = 0.500;
            visualParameters.Top.TexCoord4.X = 0.500;
            visualParameters.Bottom.TexCoord1.X = 0.500;
            visualParameters.Bottom.TexCoord4.X = 0.500;

            // The default Up facing puts the medipack at X 0.5, Z 0.1 within the cell, near the
            // cell's low-Z edge.
            var degree = Degree.Up;
            var posX = 0.5;
            var posZ = 0.1;

            // The checks run in the order left, right, bottom, and later hits overwrite earlier
            // ones, so with walls both left and right the right wall wins. The bottom check
            // changes only posZ. Walls left and below therefore give Down at X 0.1, Z 0.9; for
            // example, corner X 3, Z 4 yields X 3.1, PositionY 4.9.
            if (typeLeft == LevelElementType.Wall)
            {
                degree = Degree.Right;
                posX = 0.1;
                posZ = 0.5;
            }
            if (typeRight == LevelElementType.Wall)
            {
                degree = Degree.Left;
                posX = 0.9;
                posZ = 0.5;
            }
            if (typeBottom == LevelElementType.Wall)
            {
                degree = Degree.Down;
                posZ = 0.9;
            }

            return new List<IElement>
            {
                new ElementImplementation
                {
                    ElementTheme = ElementTheme.Medipack,
                    Orientation = degree,
                    StartPosition = new Position3D
                    {
                        PositionX = cornerX + posX,
                        PositionY = cornerZ + posZ,
                        PositionZ = cornerY
                    },
                    Parameters = visualParameters
                }
            };
        }
    }
}
