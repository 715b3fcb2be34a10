/*
 * Builds one floor slab that covers a rectangle of grid cells. The slab is a brick with its four
 * sides and bottom removed, so only the top face stays. BuildFloor takes the textures and material
 * from the given EffectUnit. It then passes the top face to Scale, which offsets and divides its
 * texture coordinates by the corner and the unit's scale factor, and places the element at the
 * rectangle's centre.
 */
using BaseTypes;
using FrameworkContracts;
using IOImplementation;
using IOInterface;
using SaveGames;
using System.Collections.Generic;

namespace LevelParser
{
    public class FloorBuilder
    {
        /// <summary>
        /// Grid X and Z go to PositionX and PositionY, and the height cornerY goes to PositionZ.
        /// For cornerX 3 and lengthX 4, the centre is 3 + 4 * 0.5 = 5.
        /// </summary>
        public List<IElement> BuildFloor(double cornerY, int cornerX, int cornerZ, int lengthX, int lengthZ, EffectUnit effectUnit)
        {
            IPhysicalParameters appearance = new PhysicalAppearance
            {
                Height = 1.0,
                Shape = Shape.Brick,
                SideLengthX = lengthX,
                SideLengthY = lengthZ,
                Weight = 100
            };
            VisualParameters parameters = new VisualParameters(appearance)
            {
                TextureFolder = effectUnit.Texture,
                SecondaryTexture = effectUnit.SecondaryTexture,
                Material = effectUnit.Material,
                NegativeX = null,
                PositiveX = null,
                NegativeZ = null,
                PositiveZ = null,
                Bottom = null
            };
            Scale(parameters.Top, cornerX, cornerZ, effectUnit.ScaleFactor, effectUnit.ScaleFactor);

            return new List<IElement>
            {
                new ElementImplementation
                {
                    ElementTheme = ElementTheme.Floor,
                    Orientation = Degree.Middle,
                    StartPosition = new Position3D
                    {
                        PositionX = cornerX + lengthX * 0.5,
                        PositionY = cornerZ + lengthZ * 0.5,
                        PositionZ = cornerY
                    },
                    Parameters = parameters
                }
            };
        }

        /// <summary>
        /// Adds the corner before dividing, so with corner 3 and scale 2 a coordinate of 0 becomes
        /// 1.5 and one of 1 becomes 2. The side is used without a null check, and BuildFloor is its
        /// only caller and never clears Top.
        /// </summary>
        private void Scale(ISide side, double cornerX, double cornerZ, double scaleX, double scaleY)
        {
            List<ITextureCoordinate> coordinates = new List<ITextureCoordinate>();
            coordinates.Add(side.TexCoord1);
            coordinates.Add(side.TexCoord2);
            coordinates.Add(side.TexCoord3);
            coordinates.Add(side.TexCoord4);
            foreach (ITextureCoordinate t in coordinates)
            {
                t.X += cornerX;
                t.Y += cornerZ;
                t.X /= scaleX;
                t.Y /= scaleY;
            }
        }
    }
}
