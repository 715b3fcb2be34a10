/*
 * Builds a small model zip in the temp folder and checks VoxelCubeLoader and
 * CubeToPrototypeConverter against it. The tests cover how image layers become a colour cube, that
 * white pixels stay empty, how many triangles the visible faces give, and where the converter
 * places vertices.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using VoxelModels;
using Xunit;

namespace Tests
{
    public class VoxelModelsTests
    {
        /// <summary>
        /// Writes a zip with two models: "box_h" of two horizontal layers (2 x 1 pixels each, the
        /// second with one white pixel) and "wall" of one vertical cut (1 x 2 pixels, white below).
        /// </summary>
        private static string WriteZip()
        {
            string zipFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zip");
            using (var zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                // The _h suffix marks horizontal layers. The model is expected under the name box,
                // without the suffix.
                AddImage(zip, "voxelmodels/box_h/1.png", new[,] { { Color.Red, Color.Red } });
                AddImage(zip, "voxelmodels/box_h/2.png", new[,] { { Color.Red, Color.White } });
                // Without the suffix, the image is a vertical cut whose top row is the highest
                // layer, so blue fills layer 1 and white leaves layer 0 empty.
                AddImage(zip, "voxelmodels/wall/1.png", new[,] { { Color.Blue }, { Color.White } });
            }
            return zipFile;
        }

        private static void AddImage(ZipArchive zip, string name, Color[,] pixels)
        {
            using (var bitmap = Images.FromPixels(pixels))
            using (var stream = zip.CreateEntry(name).Open())
            {
                bitmap.Save(stream, ImageFormat.Png);
            }
        }

        [Fact]
        public void LoadAllCubesThenConvertBuildsTheVisibleFacesOfEachModel()
        {
            var cubes = VoxelCubeLoader.LoadAllCubes(WriteZip()).ToList();

            // Horizontal layers stack upwards; in a vertical cut the top row is the highest layer.
            var box = cubes.Single(c => c.Name == "box").ColorCube;
            // Two layers of 2 x 1 pixels give 2 layers, Z length 1 and X length 2. The white pixel
            // leaves layer 1 at X 1 empty.
            Assert.Equal(new[] { 2, 1, 2 }, new[] { box.NumberOfLayers, box.LengthZ, box.LengthX });
            Assert.NotNull(box.Get(1, 0, 0));
            Assert.Null(box.Get(1, 0, 1));
            var wall = cubes.Single(c => c.Name == "wall").ColorCube;
            Assert.Equal(new[] { 2, 1, 1 }, new[] { wall.NumberOfLayers, wall.LengthZ, wall.LengthX });
            Assert.NotNull(wall.Get(1, 0, 0));
            Assert.Null(wall.Get(0, 0, 0));

            var prototypes = CubeToPrototypeConverter.Convert(cubes).ToDictionary(p => p.VoxelCube.Name);

            Assert.Equal(new[] { "box", "wall" }, prototypes.Keys.OrderBy(n => n));
            // Three voxels with two shared faces: 18 - 4 faces, two triangles each.
            Assert.Equal(28, prototypes["box"].Polygons.Count());
            // Color.Red's bytes 255, 0, 0 arrive as the floats 1, 0, 0.
            var red = prototypes["box"].Polygons.First().Vertices[0].Color;
            Assert.Equal(new[] { 1f, 0f, 0f }, new[] { red.Red, red.Green, red.Blue });
            // The wall's single voxel shows all six faces, which gives 12 triangles.
            Assert.Equal(12, prototypes["wall"].Polygons.Count());
        }

        [Fact]
        public void ConvertCentresOnXAndZAndPutsEachLayerOneVoxelHigher()
        {
            // One voxel in layer 1 of a two-layer grid, each voxel 1/32 wide. The expected extents
            // run from X 0 to 1/32, start Z at -1/64 so the single Z cell is centred, and run Y
            // from 1/32 to 2/32, one voxel above layer 0.
            var grid = new MultiDimArray(2, 2, 1);
            grid.Add(1, 0, 1, new Render.Contracts.Color3f());
            var polygons = CubeToPrototypeConverter.Convert(new[] { new VoxelCube { ColorCube = grid } }).Single().Polygons;

            var positions = polygons.SelectMany(p => p.Vertices).Select(v => v.Position).ToList();
            Assert.Equal(0f, positions.Min(p => p.X));
            Assert.Equal(1f / 32, positions.Max(p => p.X));
            Assert.Equal(-1f / 64, positions.Min(p => p.Z));
            Assert.Equal(1f / 32, positions.Min(p => p.Y));
            Assert.Equal(2f / 32, positions.Max(p => p.Y));
        }
    }
}
