/*
 * Turns one solid grid cell into wall elements, using the types of its four horizontal neighbours
 * and of the cells above and below. BuildWall starts from a unit brick and drops each face for
 * which IsInvisible returns true. It shifts and scales the texture coordinates of the remaining
 * faces through ScaleWallSide and ScaleFloorAndCeiling. It then returns either a single element or
 * two elements at the same spot, one for the sides and one for top and bottom, so each group can
 * take its own texture.
 */
using BaseTypes;
using FrameworkContracts;
using IOImplementation;
using IOInterface;
using SaveGames;
using System.Collections.Generic;

namespace LevelParser
{
    public class WallBuilder
    {
        /// <summary>
        /// Returns false for the twelve listed neighbour types and true for every other type, Wall
        /// included. BuildWall removes a face when this returns true, so a face survives only
        /// toward one of the listed types.
        /// </summary>
        private bool IsInvisible(LevelElementType type)
        {
            if (type == LevelElementType.Empty || type == LevelElementType.Window || type == LevelElementType.WindowLight || type == LevelElementType.ExitSign || type == LevelElementType.CeilingLamp || type == LevelElementType.ClosedDoor || type == LevelElementType.OpeningDoor || type == LevelElementType.IndoorGlas || type == LevelElementType.LightSwitch || type == LevelElementType.Medipack || type == LevelElementType.SecuritySystem || type == LevelElementType.Mirror)
            {
                return false;
            }
            return true;
        }

        public List<IElement> BuildWall(LevelElementType typeLeft, LevelElementType typeTop, LevelElementType typeRight, LevelElementType typeBottom, LevelElementType above, LevelElementType below, double cornerY, int cornerX, int cornerZ, EffectUnit wallEffect, string textureTopBottom)
        {
            List<IElement> elements = new List<IElement>();
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1,
                Shape = Shape.Brick,
                SideLengthX = 1,
                SideLengthY = 1,
                Weight = 100
            };

            VisualParameters parameters = new VisualParameters(appearance);
            // Left and right map to the X faces, top and bottom to the Z faces, and above and
            // below to Top and Bottom.
            if (IsInvisible(typeLeft))
            {
                parameters.NegativeX = null;
            }
            if (IsInvisible(typeRight))
            {
                parameters.PositiveX = null;
            }
            if (IsInvisible(typeTop))
            {
                parameters.NegativeZ = null;
            }
            if (IsInvisible(typeBottom))
            {
                parameters.PositiveZ = null;
            }
            if (IsInvisible(above))
            {
                parameters.Top = null;
            }
            if (IsInvisible(below))
            {
                parameters.Bottom = null;
            }
            // Faces that are already null are skipped inside the scaling helpers. Opposite wall
            // faces get the horizontal corner with opposite signs. The X faces use cornerZ and the
            // Z faces use cornerX, the coordinate that runs along each face.
            double scaleFactor = wallEffect.ScaleFactor;
            ScaleFloorAndCeiling(parameters.Bottom, cornerX, cornerZ, scaleFactor, scaleFactor);
            ScaleFloorAndCeiling(parameters.Top, cornerX, cornerZ, scaleFactor, scaleFactor);
            ScaleWallSide(parameters.NegativeZ, -cornerX, cornerY, scaleFactor, scaleFactor); //North
            ScaleWallSide(parameters.PositiveZ, cornerX, cornerY, scaleFactor, scaleFactor);  //South
            ScaleWallSide(parameters.NegativeX, cornerZ, cornerY, scaleFactor, scaleFactor);  //West
            ScaleWallSide(parameters.PositiveX, -cornerZ, cornerY, scaleFactor, scaleFactor); //East

            // One element with the wall's textures is enough when neither Top nor Bottom is
            // visible, or when Top is hidden and the cell is at ground level (cornerY below 0.01).
            // In the second case a visible Bottom also takes the wall texture.
            if ((parameters.Top == null && parameters.Bottom == null) || (parameters.Top == null && cornerY < 0.01))
            {
                parameters.TextureFolder = wallEffect.Texture;
                parameters.SecondaryTexture = wallEffect.SecondaryTexture;
                parameters.Material = wallEffect.Material;
                elements.Add(new ElementImplementation
                {
                    ElementTheme = ElementTheme.Others,
                    Orientation = Degree.Middle,
                    StartPosition = new Position3D
                    {
                        PositionX = cornerX + 0.5,
                        PositionY = cornerZ + 0.5,
                        PositionZ = cornerY
                    },
                    Parameters = parameters
                });
                return elements;
            }
            // At least one of Top and Bottom is visible here, since the branch above returns when
            // both are hidden. With no sides left, only textureTopBottom is set, and
            // SecondaryTexture and Material are not.
            if (parameters.NegativeX == null && parameters.NegativeZ == null && parameters.PositiveX == null && parameters.PositiveZ == null)
            {
                parameters.TextureFolder = textureTopBottom;
                elements.Add(new ElementImplementation
                {
                    ElementTheme = ElementTheme.Others,
                    Orientation = Degree.Middle,
                    StartPosition = new Position3D
                    {
                        PositionX = cornerX + 0.5,
                        PositionY = cornerZ + 0.5,
                        PositionZ = cornerY
                    },
                    Parameters = parameters
                });
                return elements;
            }

            // Otherwise the cell is split into two elements that share the same position and
            // appearance. This first one reuses the four already scaled side faces with the wall
            // textures.
            VisualParameters sidesOnly = new VisualParameters(appearance);
            sidesOnly.TextureFolder = wallEffect.Texture;
            sidesOnly.SecondaryTexture = wallEffect.SecondaryTexture;
            sidesOnly.Material = wallEffect.Material;
            sidesOnly.NegativeX = parameters.NegativeX;
            sidesOnly.PositiveX = parameters.PositiveX;
            sidesOnly.NegativeZ = parameters.NegativeZ;
            sidesOnly.PositiveZ = parameters.PositiveZ;
            sidesOnly.Top = null;
            sidesOnly.Bottom = null;
            elements.Add(new ElementImplementation
            {
                ElementTheme = ElementTheme.Others,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY
                },
                Parameters = sidesOnly
            });
            // The second element carries Top and Bottom with textureTopBottom. It is the only
            // element here themed Floor.
            VisualParameters topBottomOnly = new VisualParameters(appearance);
            topBottomOnly.TextureFolder = textureTopBottom;
            topBottomOnly.NegativeX = null;
            topBottomOnly.PositiveX = null;
            topBottomOnly.NegativeZ = null;
            topBottomOnly.PositiveZ = null;
            topBottomOnly.Top = parameters.Top;
            topBottomOnly.Bottom = parameters.Bottom;
            elements.Add(new ElementImplementation
            {
                ElementTheme = ElementTheme.Floor,
                Orientation = Degree.Middle,
                StartPosition = new Position3D
                {
                    PositionX = cornerX + 0.5,
                    PositionY = cornerZ + 0.5,
                    PositionZ = cornerY
                },
                Parameters = topBottomOnly
            });
            return elements;

        }

        /// <summary>
        /// Offsets a vertical face's coordinates by its horizontal corner and by the height wrapped
        /// into one texture repeat, then divides both axes by the scale.
        /// </summary>
        private void ScaleWallSide(ISide side, int cornerX, double cornerY, double scaleX, double scaleY)
        {
            if (side == null)
            {
                return;
            }
            List<ITextureCoordinate> coordinates = new List<ITextureCoordinate>
            {
                side.TexCoord1,
                side.TexCoord2,
                side.TexCoord3,
                side.TexCoord4
            };
            // Subtracts the scale until cornerY is no greater than it: cornerY 5 with scale 2
            // gives 1, while a cornerY already at or below the scale is left unchanged. Y then
            // shifts by 2 - 1 - 1 = 0.
            while (scaleY < cornerY)
            {
                cornerY -= scaleY;
            }
            foreach (ITextureCoordinate t in coordinates)
            {
                t.X += cornerX;
                t.Y += scaleY - cornerY;
                t.Y -= 1.0;
                t.X /= scaleX;
                t.Y /= scaleY;
            }
        }

        /// <summary>
        /// Same scheme for horizontal faces, but without the extra 1.0. For cornerZ 5 and scale 2
        /// the wrap gives 1, so Y shifts by 1 before dividing by 2.
        /// </summary>
        private void ScaleFloorAndCeiling(ISide side, double cornerX, double cornerZ, double scaleX, double scaleY)
        {
            if (side == null)
            {
                return;
            }
            List<ITextureCoordinate> coordinates = new List<ITextureCoordinate>
            {
                side.TexCoord1,
                side.TexCoord2,
                side.TexCoord3,
                side.TexCoord4
            };
            while (scaleY < cornerZ)
            {
                cornerZ -= scaleY;
            }
            foreach (ITextureCoordinate t in coordinates)
            {
                t.X += cornerX;
                t.Y += scaleY - cornerZ;
                t.X /= scaleX;
                t.Y /= scaleY;
            }
        }
    }
}
