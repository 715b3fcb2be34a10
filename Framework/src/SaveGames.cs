/*
 * Render-side parameters of a level element. VisualParameters copies the five physical values from
 * any IPhysicalParameters and adds six sides, texture names, material and flags. Side starts with
 * the whole texture spread over its corners, and Flip mirrors it left to right by swapping X
 * values.
 */
using FrameworkContracts;
using IOImplementation;
using IOInterface;

namespace SaveGames
{
    /// <summary>
    /// The physical values of an element with the six textured sides that the renderer draws. A
    /// side set to null is not drawn.
    /// </summary>
    public class VisualParameters : PhysicalAppearance
    {
        /// <summary>
        /// Copies the values rather than keeping the source, so later changes to physicalParameters
        /// do not reach this object. A null argument throws a NullReferenceException on the first
        /// read.
        /// </summary>
        public VisualParameters(IPhysicalParameters physicalParameters)
        {
            Height = physicalParameters.Height;
            Shape = physicalParameters.Shape;
            SideLengthX = physicalParameters.SideLengthX;
            SideLengthY = physicalParameters.SideLengthY;
            Weight = physicalParameters.Weight;
            // Each face gets its own Side, so flipping one face cannot mirror another. Builders
            // later set faces to null where a solid neighbour hides them.
            Top = new Side();
            Bottom = new Side();
            NegativeX = new Side();
            PositiveX = new Side();
            NegativeZ = new Side();
            PositiveZ = new Side();
        }

        public ISide Top { get; set; }
        public ISide Bottom { get; set; }
        public ISide NegativeX { get; set; }
        public ISide PositiveX { get; set; }
        public ISide NegativeZ { get; set; }
        public ISide PositiveZ { get; set; }
        public string TextureFolder { get; set; }
        public string SecondaryTexture { get; set; }
        public Material Material { get; set; }
        public bool IsAnimation { get; set; }
        public bool PyramidPolygons { get; set; }
    }

    /// <summary>
    /// A side with the whole texture on it, each corner its own coordinate object.
    /// </summary>
    public class Side : ISide
    {
        /// <summary>
        /// Property initialisers run per instance, so every Side owns four separate coordinate
        /// objects.
        /// </summary>
        public ITextureCoordinate TexCoord1 { get; } = new TextureCoordinate { X = 0, Y = 0 };
        public ITextureCoordinate TexCoord2 { get; } = new TextureCoordinate { X = 1, Y = 0 };
        public ITextureCoordinate TexCoord3 { get; } = new TextureCoordinate { X = 1, Y = 1 };
        public ITextureCoordinate TexCoord4 { get; } = new TextureCoordinate { X = 0, Y = 1 };

        /// <summary>
        /// Swaps X between corners 1 and 2 and between 4 and 3, leaving Y alone. The default X
        /// values 0, 1, 1, 0 become 1, 0, 0, 1, and a second call restores them.
        /// </summary>
        public void Flip()
        {
            double x1 = TexCoord1.X;
            TexCoord1.X = TexCoord2.X;
            TexCoord2.X = x1;
            double x4 = TexCoord4.X;
            TexCoord4.X = TexCoord3.X;
            TexCoord3.X = x4;
        }
    }

    public class TextureCoordinate : ITextureCoordinate
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
