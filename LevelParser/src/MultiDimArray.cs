/*
 * Stores the level grid as jagged arrays indexed by layer, row and column, filled by Add while the
 * images are read and then queried by Get and six neighbour helpers. Get returns Empty for any
 * coordinate outside the grid, so callers can ask for neighbours of edge cells without checking
 * bounds. The sizes are fixed at construction and every layer and row share the same lengths.
 */
namespace LevelParser
{
    public class MultiDimArray
    {
        /// <summary>
        /// The index order is layer, then y (image row), then x (image column).
        /// </summary>
        private LevelElementType[][][] levelArrayLayers;

        public int NumberOfLayers { get; internal set; }
        public int LengthY { get; internal set; }
        public int LengthX { get; internal set; }

        /// <summary>
        /// The arguments are given as width then height, but the storage is allocated rows first.
        /// New cells hold Empty, the enum default.
        /// </summary>
        public MultiDimArray(int numberOfLayers, int lengthX, int lengthY)
        {
            levelArrayLayers = new LevelElementType[numberOfLayers][][];
            for (var z = 0; z < numberOfLayers; z++)
            {
                levelArrayLayers[z] = new LevelElementType[lengthY][];
                for (var y = 0; y < lengthY; y++)
                {
                    levelArrayLayers[z][y] = new LevelElementType[lengthX];
                }
            }
            NumberOfLayers = numberOfLayers;
            LengthX = lengthX;
            LengthY = lengthY;
        }

        /// <summary>
        /// Adds an entry to the specified position while the array is filled.
        /// </summary>
        /// <param name="layer">The layer.</param>
        /// <param name="y">The height.</param>
        /// <param name="x">The with.</param>
        /// <param name="type">The type.</param>
        public void Add(int layer, int y, int x, LevelElementType type)
        {
            // Unlike Get, Add does no bounds check, so an out-of-range coordinate throws
            // IndexOutOfRangeException.
            levelArrayLayers[layer][y][x]=type;
        }

        /// <summary>
        /// Gets the entry at the specified position.
        /// </summary>
        /// <param name="layer">The layer.</param>
        /// <param name="y">The height.</param>
        /// <param name="x">The with.</param>
        /// <returns></returns>
        public LevelElementType Get(int layer, int y, int x)
        {
            // Negative coordinates come from neighbour lookups at the first layer, row or column
            // and read as Empty.
            if (layer < 0 || y < 0 || x < 0)
            {
                return LevelElementType.Empty;
            }

            if (layer >=  levelArrayLayers.Length)
            {
                return LevelElementType.Empty;
            }
            // The row and column limits are taken from layer 0 and row 0, which is valid because
            // the constructor gives every layer and row the same length.
            if (y >= levelArrayLayers[0].Length)
            {
                return LevelElementType.Empty;
            }
            if (x >= levelArrayLayers[0][0].Length)
            {
                return LevelElementType.Empty;
            }
            return levelArrayLayers[layer][y][x];
        }

        /// <summary>
        /// Each helper shifts one coordinate by one before calling Get; left and right move x, top
        /// and bottom move y, and above and below move the layer. For example, GetAbove on the last
        /// layer returns Empty.
        /// </summary>
        public LevelElementType GetLeft(int layer, int y, int x)
        {
            x--;
            return Get(layer, y,x);
        }
        public LevelElementType GetRight(int layer, int y, int x)
        {
            x++;
            return Get(layer, y, x);
        }
        public LevelElementType GetTop(int layer, int y, int x)
        {
            y--;
            return Get(layer, y, x);
        }
        public LevelElementType GetBottom(int layer, int y, int x)
        {
            y++;
            return Get(layer, y, x);
        }
        public LevelElementType GetAbove(int layer, int y, int x)
        {
            layer++;
            return Get(layer, y, x);
        }
        public LevelElementType GetBelow(int layer, int y, int x)
        {
            layer--;
            return Get(layer, y, x);
        }
    }
}
