/*
 * Loads a level from a folder of PNG images, one image per vertical layer, maps every pixel colour
 * to a LevelElementType, and turns the resulting grid into scene elements. GetElements hands a new
 * list to StaticLightCollector before any pixels are read or elements built, and returns that list
 * as StaticLights. Pixel reading adds arbitrary lights and element building may add window lights,
 * so the list must be set first. The element list is also passed to ElementGrouper with 64.0 and
 * 64.0 to fill GroupedCollisionElements.
 */
using FrameworkContracts.Light;
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using IOInterface;

namespace LevelParser
{
    public class LevelLayerCombiner
    {
        /// <summary>
        /// Passed as both the start height and the per-layer step, so Convert places layer 0 at
        /// height -1, layer 1 at 0, layer 2 at 1 and so on.
        /// </summary>
        const int MeasureUnit = 1;

        /// <summary>
        /// Get all elements to visualize that are stored in PNG-files.
        /// </summary>
        /// <param name="levelId">The level id.</param>
        /// <returns>A enumerable of all elements ot visualize.</returns>
        public GeneratedContent GetElements(int levelId)
        {
            // Only the number of files found here is used later; the images themselves are opened
            // by index-based names.
            var layerFiles = Directory.GetFiles(@"LevelData/Definitions/Level"+ levelId);
            var staticLights = new List<StaticLight>();
            StaticLightCollector.SetList(staticLights);
            var mdArray = FillArraysByFiles(layerFiles, levelId);
            var textureProvider = new TextureProvider(levelId);
            var lightByLevelIdPovider = new LightByLevelIdPovider(levelId);
            var elementGrouper = new ElementGrouper();

            // TextureProvider and LightByLevelIdPovider are built for this level id before
            // conversion so that each element can pick its textures and lights.
            var eleList = new TypeArrayToElementListConverter(new TypeToElementConverter(textureProvider, lightByLevelIdPovider),textureProvider)
                .Convert(mdArray, -MeasureUnit, MeasureUnit);

            return new GeneratedContent()
            {
                AllElements = eleList,
                GroupedCollisionElements = elementGrouper.GetGroupedList(eleList, 64.0, 64.0),
                StaticLights = staticLights
            };
        }

        /// <summary>
        /// Opens 1.png, 2.png and onward, one per entry in files, so the count of files alone
        /// decides which images are read. The array size comes from the first image, and a later
        /// image larger than it makes Add throw.
        /// </summary>
        private MultiDimArray FillArraysByFiles(string[] files,int levelId)
        {
            var mapper = new ColorToTypeMapper();
            MultiDimArray mdArray = null;
            var index = 0;
            foreach (var file in files)
            {
                var bitimg = new Bitmap(@"LevelData/Definitions/Level" + levelId + @"/" + (index + 1) + ".png");
                try
                {
                    if (mdArray == null)
                    {
                        // Layer count is the number of files, and width and height come from the
                        // first image only.
                        mdArray = new MultiDimArray(files.Length, bitimg.Width, bitimg.Height);
                    }

                    for (int y = 0; y < bitimg.Height; y++)
                    {
                        for (int x = 0; x < bitimg.Width; x++)
                        {
                            // Pixels are read column by column within each row, and row y of the
                            // image becomes grid row y.
                            Color c = bitimg.GetPixel(x, y);
                            var type = mapper.MapType(c);

                            // ArbitraryLight pixels are stored as Empty, so no element is built
                            // there and only a light is recorded below.
                            mdArray.Add(index, y, x, (type == LevelElementType.ArbitraryLight) ? LevelElementType.Empty : (type));

                            if (type == LevelElementType.ArbitraryLight)
                            {
                                var l = LightByLevelIdPovider.GetArbitraryLight(levelId);
                                l.Color = c;
                                // Pixel column maps to X, pixel row to Z and the layer index to Y;
                                // for example, pixel (3, 5) on layer 2 gives a light at (3.5, 1.9,
                                // 5.5).
                                l.Position = new BaseTypes.Position3D()
                                {
                                    PositionX = x+0.5,
                                    PositionZ = y+0.5,
                                    PositionY = index-0.1 //-0.1 damit sie unter einer Decke sind
                                };
                                StaticLightCollector.AddStaticLight(l);
                            }
                        }
                    }
                }
                finally
                {
                    // Disposing in finally releases the image handle even if mapping or Add throws
                    // part-way through.
                    if (bitimg != null)
                        bitimg.Dispose();
                }
                // The index counts files processed and selects both the next image name and the
                // grid layer.
                index++;
            }
            return mdArray;
        }


    }
}
