/*
 * Walks the grid layer by layer, row by row and column by column. Each cell that is not Empty or
 * WindowLight is handed, with its six neighbour types, to TypeToElementConverter, and every
 * returned element is collected into one list. A running height, cornerY, starts at the given
 * value and grows by measureUnit after each layer, so every cell knows the height of its layer.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LevelParser
{
    public class TypeArrayToElementListConverter
    {
        TypeToElementConverter _typeToElementConverter;
        TextureProvider _textureProvider;

        public TypeArrayToElementListConverter(TypeToElementConverter typeToElementConverter, TextureProvider textureProvider)
        {
            _typeToElementConverter = typeToElementConverter;
            _textureProvider = textureProvider;
        }

        /// <summary>
        /// For example, LevelLayerCombiner passes -1 and 1, so layer 0 is converted at cornerY -1
        /// and layer 2 at cornerY 1.
        /// </summary>
        public IEnumerable<IOInterface.IElement> Convert(MultiDimArray mdArray, double cornerY, double measureUnit)
        {
            var eles = new List<IOInterface.IElement>();
            for (var index = 0; index < mdArray.NumberOfLayers; index++)
            {
                for (var y = 0; y < mdArray.LengthY; y++)
                {
                    for (var x = 0; x < mdArray.LengthX; x++)
                    {
                        LevelElementType type = mdArray.Get(index, y, x);

                        switch (type)
                        {
                            // Empty and WindowLight cells build nothing themselves, but they still
                            // show up as neighbour types, which WindowBuilder checks for.
                            case LevelElementType.Empty:
                            case LevelElementType.WindowLight:
                                // Inside a loop, continue skips to the next x rather than leaving
                                // the switch.
                                continue;
                        }
                        // The neighbours go in the order left, top, right, bottom, above, below,
                        // followed by the layer height and then the column x and row y, which the
                        // builders receive as cornerX and cornerZ.
                        eles.AddRange(_typeToElementConverter.Convert(type,
                            mdArray.GetLeft(index,y,x),
                            mdArray.GetTop(index, y, x),
                            mdArray.GetRight(index, y, x),
                            mdArray.GetBottom(index, y, x),
                            mdArray.GetAbove(index, y, x),
                            mdArray.GetBelow(index, y, x),
                            cornerY, x,y));
                    }
                }
                cornerY += measureUnit;
            }
            return eles;
        }
        
    }
}
