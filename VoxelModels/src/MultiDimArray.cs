/*
 * Stores a dense grid of colors indexed by layer, then z, then x, where null marks an empty cell.
 * Add writes with no bounds check. Get and the six neighbour helpers return null for any index
 * outside the grid, so callers can probe past the edges.
 */
using Render.Contracts;

namespace VoxelModels
{
    public class MultiDimArray
    {
        //layers draufsicht z x
        private Color3f[][][] levelArrayLayers;

        public int NumberOfLayers { get; internal set; }
        public int LengthZ { get; internal set; }
        public int LengthX { get; internal set; }

        public MultiDimArray(int numberOfLayers, int lengthX, int lengthZ)
        {
            levelArrayLayers = new Color3f[numberOfLayers][][];
            for (int layer = 0; layer < numberOfLayers; layer++)
            {
                levelArrayLayers[layer] = new Color3f[lengthZ][];
                for (int z = 0; z < lengthZ; z++)
                {
                    levelArrayLayers[layer][z] = new Color3f[lengthX];
                }
            }            
            this.NumberOfLayers = numberOfLayers;
            this.LengthX = lengthX;
            this.LengthZ = lengthZ;
        }

        /// <summary>
        /// An index outside the grid throws IndexOutOfRangeException; passing null empties a cell.
        /// </summary>
        public void Add(int layer, int z, int x, Color3f type)
        {
            levelArrayLayers[layer][z][x] = type;
        }

        /// <summary>
        /// Checking against layer 0 and row 0 is enough because the constructor gives every layer
        /// and every row the same length. Example: with LengthX = 4, both Get(0, 0, 4) and Get(0,
        /// 0, -1) return null.
        /// </summary>
        public Color3f Get(int layer, int z, int x)
        {
            if (layer < 0 || z < 0 || x < 0)
            {
                return null;
            }
            if (layer >= levelArrayLayers.Length)
            {
                return null;
            }
            if (z >= levelArrayLayers[0].Length)
            {
                return null;
            }
            if (x >= levelArrayLayers[0][0].Length)
            {
                return null;
            }
            return levelArrayLayers[layer][z][x];
        }

        /// <summary>
        /// Each neighbour helper shifts one index by one and defers to Get, so a neighbour off the
        /// grid reads as empty.
        /// </summary>
        public Color3f GetNegativeXNeighbour(int layer, int z, int x)
        {
            x--;
            return Get(layer, z, x);
        }

        public Color3f GetPositiveXNeighbour(int layer, int z, int x)
        {
            x++;
            return Get(layer, z, x);
        }

        public Color3f GetNegativeZNeighbour(int layer, int z, int x)
        {
            z--;
            return Get(layer, z, x);
        }

        public Color3f GetPositiveZNeighbour(int layer, int z, int x)
        {
            z++;
            return Get(layer, z, x);
        }

        public Color3f GetLayerAbove(int layer, int z, int x)
        {
            layer++;
            return Get(layer, z, x);
        }

        public Color3f GetLayerBelow(int layer, int z, int x)
        {
            layer--;
            return Get(layer, z, x);
        }
    }
}
