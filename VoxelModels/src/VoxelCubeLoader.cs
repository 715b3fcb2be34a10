/*
 * Loads voxel models from a zip archive in which each directory of PNG images is one model. A
 * first pass counts the PNGs in each directory. A second pass opens 1.png up to that count in
 * order, sizes the model's grid from the first image and fills the grid from every image through
 * AddBitmapToCube. Directories whose path contains "_h" hold horizontal slices, one image per
 * layer; the others hold vertical slices, one image per z row.
 */
using System.Collections.Generic;
using System.IO.Compression;
using Render.Contracts;
using System.Drawing;

namespace VoxelModels
{
    public class VoxelCubeLoader
    {
        public static IEnumerable<VoxelCube> LoadAllCubes(string zipFile)
        {
            List<VoxelCube> voxelCubes = new List<VoxelCube>();

            using (var zip = ZipFile.OpenRead(zipFile))
            {
                Dictionary<string, int> models = new Dictionary<string, int>();
                foreach (var entry in zip.Entries)
                {
                    //every pictrue file is a part of a voxel model
                    if (entry.Name.EndsWith(".png"))
                    {                        
                        // Strips the separator and the file name, so voxelmodels/tree/3.png counts
                        // toward voxelmodels/tree.
                        string path = entry.FullName.Substring(0, entry.FullName.Length - 1 - entry.Name.Length);
                        if (models.ContainsKey(path))
                        {
                            models[path] += 1;
                        }
                        else
                        {
                            models.Add(path, 1);
                        }                        
                    }
                }

                foreach (var path in models.Keys)
                {
                    // Drops the first 12 characters, the length of "voxelmodels/", and removes
                    // every "_h", so voxelmodels/tree_h becomes tree.
                    VoxelCube voxelCube = new VoxelCube { Name = path.Substring("voxelmodels/".Length).Replace("_h", "") };
                    voxelCubes.Add(voxelCube);
                    bool horizontalBitmap = path.Contains("_h");
                    
                    for (int i = 1; i <= models[path] ; i++)
                    {
                        // Images must be numbered from 1 up to the count with no gaps. GetEntry
                        // returns null for a name that isn't there, and calling Open on that null
                        // throws.
                        string fileName = path + "/" + i.ToString("d") + ".png";
                        using (var stream = zip.GetEntry(fileName).Open())
                        using (Bitmap image = new Bitmap(stream))
                        {
                            if (i == 1)
                            {
                                //first iamge so we have to create the color cube
                                if (horizontalBitmap)
                                {
                                    // The grid size comes from the first image only, so later
                                    // images must match it. In horizontal mode width is X, height
                                    // is Z and the image count is the number of layers. In
                                    // vertical mode height is the number of layers and the image
                                    // count is Z.
                                    voxelCube.ColorCube = new MultiDimArray(models[path], image.Width, image.Height);
                                }
                                else
                                {
                                    voxelCube.ColorCube = new MultiDimArray(image.Height, image.Width, models[path]);
                                }
                            }
                            //find the z value
                            int z = i - 1;
                            AddBitmapToCube(voxelCube, image, z, horizontalBitmap);
                        }
                    }
                    
                }
            }          
            return voxelCubes;
        }

        /// <summary>
        /// Image columns fill X. Rows fill Z in a horizontal layer and the layers of a vertical cut.
        /// </summary>
        private static void AddBitmapToCube(VoxelCube voxelCube, Bitmap bitmap, int z, bool horizontalBitmap)
        {
            for (int row = 0; row < bitmap.Height; row++)
            {
                for (int column = 0; column < bitmap.Width; column++)
                {
                    Color pixel = bitmap.GetPixel(column, row);
                    // Only pure white has an HSL brightness of 1, so white pixels stay empty and
                    // every other color becomes a voxel. Channels are scaled from 0..255 to 0..1,
                    // so R = 255 gives 1.0.
                    if (pixel.GetBrightness()<1)
                    {
                        if (horizontalBitmap)
                        {
                            voxelCube.ColorCube.Add(z, row, column, new Color3f { Red = pixel.R / 255.0f, Green = pixel.G / 255.0f, Blue = pixel.B / 255.0f });
                        }
                        else
                        {
                            // Image row 0 is the top of the picture, so rows are flipped. In an
                            // image 16 pixels high, row 0 goes to layer 15 and row 15 to layer 0.
                            voxelCube.ColorCube.Add(bitmap.Height - 1 - row, z, column, new Color3f { Red = pixel.R / 255.0f, Green = pixel.G / 255.0f, Blue = pixel.B / 255.0f });
                        }
                    }
                }
            }
        }
    }
}
