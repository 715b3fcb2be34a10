/*
 * The element model the level parser produces and the tests inspect. An element carries a theme,
 * an orientation, a start position, physical parameters, a generated flag and optional
 * sub-elements. ElementImplementation and PhysicalAppearance are plain settable implementations;
 * PhysicalAppearance adds the setters the interface leaves out, which VisualParameters uses when
 * copying values.
 */
using System.Collections.Generic;
using BaseTypes;

namespace IOInterface
{
    /// <summary>
    /// One element of a level, as the level parser builds it.
    /// </summary>
    public interface IElement
    {
        ElementTheme ElementTheme { get; set; }
        Degree Orientation { get; set; }
        /// <summary>
        /// LevelParserTests expect floor elements at PositionZ -1 and read X and Y for placement
        /// within a layer.
        /// </summary>
        Position3D StartPosition { get; set; }
        IPhysicalParameters Parameters { get; set; }
        /// <summary>
        /// LevelParserTests expect this to be true on every element after grouping, even on vending
        /// machine bodies that join no group.
        /// </summary>
        bool IsGenerated { get; set; }
        /// <summary>
        /// A group element lists its members here. The combiner's single group for a small level
        /// holds all elements in their original order.
        /// </summary>
        IList<IElement> SubElements { get; set; }
    }

    public interface IPhysicalParameters
    {
        double Height { get; }
        Shape Shape { get; }
        double SideLengthX { get; }
        double SideLengthY { get; }
        double Weight { get; }
    }

    public enum ElementTheme
    {
        Stone,
        Floor,
        Others,
        StaticGeometry,
        DynamicGeometry,
        DynamicGraphic,
        OpeningDoor,
        IndoorGlas,
        Mirror,
        Medipack,
        ExitSign,
        CeilingLampUpUnder,
        Puzzle,
        VendingMachineMiddle,
        VendingMachineDown,
        Ventidact
    }

    public enum Material
    {
        Plastic,
        Metal
    }

    public class Animation
    {
    }

    public enum Behaviour
    {
    }

    public enum Direction
    {
    }

    public class Vector2D
    {
    }

    public enum BodyPart
    {
    }
}

namespace IOImplementation
{
    using IOInterface;

    public class ElementImplementation : IElement
    {
        public ElementTheme ElementTheme { get; set; }
        public Degree Orientation { get; set; }
        public Position3D StartPosition { get; set; }
        public IPhysicalParameters Parameters { get; set; }
        public bool IsGenerated { get; set; }
        public IList<IElement> SubElements { get; set; }
    }

    public class PhysicalAppearance : IPhysicalParameters
    {
        public double Height { get; set; }
        public Shape Shape { get; set; }
        public double SideLengthX { get; set; }
        public double SideLengthY { get; set; }
        public double Weight { get; set; }
    }
}
