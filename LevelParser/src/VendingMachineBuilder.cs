/*
 * Builds a vending machine in one map cell as two elements at the same position that share one
 * brick shape. The middle part keeps only the PositiveZ face, and the down part keeps the two X
 * faces and the top. Neighbouring walls choose the facing, and a left or right wall also switches
 * both textures and the light colour. It adds one downward light that cannot be switched off
 * through StaticLightCollector, which needs SetList called first.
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
    public class VendingMachineBuilder
    {
        public List<IElement> BuildMachine(LevelElementType typeLeft, LevelElementType typeTop,
            LevelElementType typeRight, LevelElementType typeBottom, double cornerY, int cornerX, int cornerZ)
        {
            var physicalAppearance = new PhysicalAppearance
            {
                Height = 2,
                Shape = Shape.Brick,
                SideLengthX = 1.5,
                SideLengthY = 1,
                Weight = 500
            };

            var visualParameters = new VisualParameters(physicalAppearance)
            {
                TextureFolder = "Content\\Images\\karena.bmp"
            };

            // Faces are nulled or trimmed after construction, so each part draws only its own
            // faces. The X coordinate 0.75 pins those corners three quarters of the way across the
            // bitmap.
            visualParameters.Bottom = null;
            visualParameters.NegativeZ = null;
            visualParameters.PositiveZ.TexCoord2.X = 0.75;
            visualParameters.PositiveZ.TexCoord3.X = 0.75;
            visualParameters.PositiveX = null;
            visualParameters.NegativeX = null;
            visualParameters.Top = null;

            var visualParameters2 = new VisualParameters(physicalAppearance)
            {
                TextureFolder = "Content\\Images\\karena.bmp"
            };

            // This is the down part, which ElementGrouper leaves out of its collision cells.
            visualParameters2.Bottom = null;
            visualParameters2.NegativeZ = null;
            visualParameters2.PositiveZ = null;
            visualParameters2.PositiveX.TexCoord1.X = 0.75;
            visualParameters2.PositiveX.TexCoord4.X = 0.75;
            visualParameters2.NegativeX.TexCoord1.X = 0.75;
            visualParameters2.NegativeX.TexCoord4.X = 0.75;
            visualParameters2.Top.TexCoord1.X = 0.75;
            visualParameters2.Top.TexCoord4.X = 0.75;

            var degree = Degree.Up;
            var c = Color.FromArgb(80, 120, 180);

            // The checks run left, right, bottom, and later matches overwrite the facing. A bottom
            // wall sets Down but keeps any texture and colour an earlier left or right check
            // chose, so walls left and below give Down with the warm colour and disco texture.
            if (typeLeft == LevelElementType.Wall)
            {
                degree = Degree.Right;
                visualParameters.TextureFolder = "Content\\Images\\disco.bmp";
                visualParameters2.TextureFolder = "Content\\Images\\disco.bmp";
                c = Color.FromArgb(180, 120, 80);
            }
            if (typeRight == LevelElementType.Wall)
            {
                degree = Degree.Left;
                visualParameters.TextureFolder = "Content\\Images\\disco.bmp";
                visualParameters2.TextureFolder = "Content\\Images\\disco.bmp";
                c = Color.FromArgb(180, 120, 80);
            }
            if (typeBottom == LevelElementType.Wall)
            {
                degree = Degree.Down;
            }

            // The facing decides where the light sits. Up or Down offsets it 0.5 in X and 1.0 in
            // Z; Left or Right offsets it 1.0 in X and 0.5 in Z; the height is always 2.5 above
            // cornerY. Example: cornerX 3, cornerZ 4, cornerY 0 with a left wall gives X 4.0, Z
            // 4.5, Y 2.5.
            var staticLight = new StaticLight
            {
                Color = c,
                Radius = 4,
                MinimumNormalizedAngleDirectionalLight = 0.6,
                MinimumNormalizedAngleRadiusLight = 0.5,
                AmbientLightFactor = 0,
                CanBeSwitchedOff = false,
                Position = (degree == Degree.Up || degree == Degree.Down)
                            ? new Position3D { PositionX = cornerX + 0.5, PositionZ = cornerZ + 1.0, PositionY = cornerY + 2.5 }
                            : new Position3D { PositionX = cornerX + 1.0, PositionZ = cornerZ + 0.5, PositionY = cornerY + 2.5 },
                Direction = new Vector3D { Y = -1 }
            };

            StaticLightCollector.AddStaticLight(staticLight);

            return new List<IElement>
            {
                new ElementImplementation
                {
                    // Both parts use the cell centre and cornerY as height, with the map Z stored
                    // in PositionY.
                    ElementTheme = ElementTheme.VendingMachineMiddle,
                    Orientation = degree,
                    StartPosition = new Position3D
                    {
                        PositionX = cornerX+0.5,
                        PositionY = cornerZ+0.5,
                        PositionZ = cornerY
                    },
                    Parameters = visualParameters
                },
                new ElementImplementation
                {
                    ElementTheme = ElementTheme.VendingMachineDown,
                    Orientation = degree,
                    StartPosition = new Position3D
                    {
                        PositionX = cornerX + 0.5,
                        PositionY = cornerZ + 0.5,
                        PositionZ = cornerY
                    },
                    Parameters = visualParameters2
                }
            };
        }
    }
}
