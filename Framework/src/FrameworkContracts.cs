/*
 * Shared contracts for the level and rendering parts: a textured side with four corner
 * coordinates, a static light description, a save slot flag, and empty marker types.
 */
using System.Drawing;
using BaseTypes;

namespace FrameworkContracts
{
    /// <summary>
    /// One face of an element with the texture coordinates of its four corners.
    /// </summary>
    public interface ISide
    {
        /// <summary>
        /// The interface offers only getters. Corners change through the coordinates' own X and Y
        /// setters, which is how Side.Flip mirrors a side.
        /// </summary>
        ITextureCoordinate TexCoord1 { get; }
        ITextureCoordinate TexCoord2 { get; }
        ITextureCoordinate TexCoord3 { get; }
        ITextureCoordinate TexCoord4 { get; }

        /// <summary>
        /// Mirrors the texture from left to right.
        /// </summary>
        void Flip();
    }

    public interface ITextureCoordinate
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public enum SkillLevel
    {
    }

    public class SpriteVertices
    {
    }

    public interface IRenderingElement
    {
    }
}

namespace FrameworkContracts.Light
{
    public class StaticLight
    {
        public Color Color { get; set; }
        public double Radius { get; set; }
        public double MinimumNormalizedAngleDirectionalLight { get; set; }
        public double MinimumNormalizedAngleRadiusLight { get; set; }
        public double AmbientLightFactor { get; set; }
        public bool CanBeSwitchedOff { get; set; }
        /// <summary>
        /// Position3D is a class, so a light shares the position object it was given with whoever
        /// else holds it.
        /// </summary>
        public Position3D Position { get; set; }
        public Vector3D Direction { get; set; }
    }
}

namespace FrameworkContracts.SaveSlots
{
    public class SaveSlot
    {
        public bool Empty { get; set; }
    }
}
