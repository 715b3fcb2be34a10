/*
 * Tests the level parser from PNG layers down to single builders. The end-to-end test writes layer
 * images into the temporary working folder, runs LevelLayerCombiner and checks the elements, the
 * collision group and the static lights it returns. The other tests call the colour mapper,
 * grouper, array converter and the individual builders directly, passing neighbour types and
 * coordinates. Builders report lights through the static StaticLightCollector list, so tests that
 * count lights first install a fresh list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BaseTypes;
using FrameworkContracts.Light;
using IOImplementation;
using IOInterface;
using LevelParser;
using SaveGames;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shared collection stops these tests running in parallel with other working-folder tests.
    /// The WorkingFolder base constructor moves each test instance into a new empty temporary
    /// folder, so relative paths and the static light list belong to one test at a time.
    /// </summary>
    [Collection(WorkingFolder.Name)]
    public class LevelParserTests : WorkingFolder
    {
        private static readonly Color Wall = Color.FromArgb(0, 0, 0);
        private static readonly Color Window = Color.FromArgb(34, 177, 76);
        private static readonly Color WindowLight = Color.FromArgb(237, 28, 36);
        private static readonly Color FixBox = Color.FromArgb(136, 0, 21);
        private static readonly Color ExitSign = Color.FromArgb(181, 230, 29);
        /// <summary>
        /// Unlisted matches no mapped colour, so the parser turns it into a light of that colour,
        /// as ColoursMapByExactRgbAndEveryOtherColourIsALight checks.
        /// </summary>
        private static readonly Color Unlisted = Color.FromArgb(10, 20, 30);

        /// <summary>
        /// Writes pixels[row, column] to LevelData/Definitions/Level{levelId}/{layer}.png relative
        /// to the working folder. For example, level 1, layer 2 becomes
        /// LevelData/Definitions/Level1/2.png, which GetElements(1) then reads.
        /// </summary>
        private static void WriteLayer(int levelId, int layer, Color[,] pixels)
        {
            string folder = "LevelData/Definitions/Level" + levelId;
            Directory.CreateDirectory(folder);
            using (var bitmap = Images.FromPixels(pixels))
            {
                bitmap.Save(folder + "/" + layer + ".png", ImageFormat.Png);
            }
        }

        private static List<StaticLight> CollectLights()
        {
            var lights = new List<StaticLight>();
            StaticLightCollector.SetList(lights);
            return lights;
        }

        [Fact]
        public void GetElementsTurnsTheLayersOfTheWorkingFolderIntoElementsGroupsAndLights()
        {
            // Layer 1 is the lowest, so its 2 x 3 walls become the six floor elements at PositionZ
            // -1 asserted below.
            WriteLayer(1, 1, new[,] { { Wall, Wall, Wall }, { Wall, Wall, Wall } });
            WriteLayer(1, 2, new[,] { { Wall, Window, WindowLight }, { FixBox, ExitSign, Unlisted } });

            var content = new LevelLayerCombiner().GetElements(1);

            var elements = content.AllElements.ToList();
            Assert.Equal(6, elements.Count(e => e.ElementTheme == ElementTheme.Floor && e.StartPosition.PositionZ == -1));
            Assert.Contains(elements, e => e.ElementTheme == ElementTheme.Stone && e.StartPosition.PositionX == 0.5 && e.StartPosition.PositionY == 1.5);
            Assert.Contains(elements, e => e.ElementTheme == ElementTheme.ExitSign);
            Assert.Contains(elements, e => e.ElementTheme == ElementTheme.StaticGeometry);
            Assert.Contains(elements, e => e.ElementTheme == ElementTheme.Others);

            // The whole 3 x 2 level forms one collision group. Its SubElements equal the element
            // list in the same order, and grouping marks every element as generated.
            var group = Assert.Single(content.GroupedCollisionElements);
            Assert.Equal(elements, group.SubElements);
            Assert.All(elements, e => Assert.True(e.IsGenerated));

            // One window light, five exit sign lights and the light of the unlisted colour.
            Assert.Equal(7, content.StaticLights.Count);
            // The unlisted pixel sits in row 1, column 2 of layer 2. Its light is expected at X
            // 2.5, Y 0.9 and Z 1.5, with radius 8.
            var light = content.StaticLights.Single(l => l.Color.ToArgb() == Unlisted.ToArgb());
            Assert.Equal(new[] { 2.5, 0.9, 1.5 }, new[] { light.Position.PositionX, light.Position.PositionY, light.Position.PositionZ });
            Assert.Equal(8, light.Radius);
        }

        [Fact]
        public void ColoursMapByExactRgbAndEveryOtherColourIsALight()
        {
            var mapper = new ColorToTypeMapper();

            // Alpha plays no part, since fully transparent black still maps to Wall. White maps to
            // Empty, and a colour one step away from black matches nothing and becomes
            // ArbitraryLight.
            Assert.Equal(LevelElementType.Wall, mapper.MapType(Color.FromArgb(0, 0, 0, 0)));
            Assert.Equal(LevelElementType.Empty, mapper.MapType(Color.White));
            Assert.Equal(LevelElementType.SecuritySystem, mapper.MapType(Color.FromArgb(185, 122, 87)));
            Assert.Equal(LevelElementType.ArbitraryLight, mapper.MapType(Color.FromArgb(1, 0, 0)));
        }

        [Fact]
        public void GrouperWrapsEachTileInOneBrickAndLeavesVendingMachineBodiesOut()
        {
            var near = new ElementImplementation { StartPosition = new Position3D { PositionX = 1, PositionY = 1 } };
            var far = new ElementImplementation { StartPosition = new Position3D { PositionX = 9.5, PositionY = 31 } };
            var body = new ElementImplementation { ElementTheme = ElementTheme.VendingMachineDown, StartPosition = new Position3D { PositionX = 2, PositionY = 2 } };

            // near and far land in separate groups, in input order. The VendingMachineDown body
            // joins neither group but is still marked generated.
            var groups = new ElementGrouper().GetGroupedList(new[] { near, far, body }, 32, 32);

            Assert.Equal(2, groups.Count);
            Assert.Equal(new[] { near }, groups[0].SubElements);
            Assert.Equal(new[] { far }, groups[1].SubElements);
            // The far element at (9.5, 31) gives its group a start of (10, 30).
            Assert.Equal(new[] { 10.0, 30.0 }, new[] { groups[1].StartPosition.PositionX, groups[1].StartPosition.PositionY });
            Assert.True(body.IsGenerated);
        }

        [Fact]
        public void TheLowestLayerIsFloorAndAWallHidesTheFacesTowardsSolidNeighbours()
        {
            // Three layers, each with walls at the same two cells, (0, 0) and (0, 1).
            var grid = new MultiDimArray(3, 2, 1);
            for (int layer = 0; layer < 3; layer++)
            {
                grid.Add(layer, 0, 0, LevelElementType.Wall);
                grid.Add(layer, 0, 1, LevelElementType.Wall);
            }
            var textures = new TextureProvider(1);

            // The eight expected elements are made up as follows: two floor bricks in layer 0 and
            // two walls in layer 1. Layer 2, with nothing above it, gives two elements per wall:
            // the sides first, then a cap.
            var elements = new TypeArrayToElementListConverter(new TypeToElementConverter(textures, new LightByLevelIdPovider(1)), textures)
                .Convert(grid, -1, 1).ToList();

            Assert.Equal(8, elements.Count);
            Assert.All(elements, e => Assert.Equal(Shape.Brick, e.Parameters.Shape));
            Assert.Equal(ElementTheme.Floor, elements[0].ElementTheme);
            Assert.Equal(-1, elements[0].StartPosition.PositionZ);
            // elements[2] is the first wall of layer 1. Its outward NegativeX face is kept, while
            // PositiveX (against the other wall) and Top (under layer 2) are null and so are not
            // drawn.
            var closed = (VisualParameters)elements[2].Parameters;
            Assert.Equal(@"Content\Images\kellermoos.bmp", closed.TextureFolder);
            Assert.NotNull(closed.NegativeX);
            Assert.Null(closed.PositiveX);
            Assert.Null(closed.Top);
            // Under an open top the wall splits into its sides and a cap.
            Assert.Equal(new[] { ElementTheme.Others, ElementTheme.Floor }, elements.Skip(4).Take(2).Select(e => e.ElementTheme).ToArray());
            Assert.Null(((VisualParameters)elements[4].Parameters).Top);
            Assert.NotNull(((VisualParameters)elements[5].Parameters).Top);
        }

        [Fact]
        public void AVentiductOpensOnlyTowardsItsOwnEmptyOrLitWindowNeighbours()
        {
            var w = LevelElementType.Wall;
            var l = LevelElementType.WindowLight;

            // With a window light in the first neighbour position the ventidact is expected at X
            // 4.025. With one in the fourth position it is expected at Y 2.975.
            var leftWindow = new VentiductEndingBuilder().BuildVentiductEnding(l, w, w, w, 0, 4, 2);
            Assert.Equal(4.025, Assert.Single(leftWindow, x => x.ElementTheme == ElementTheme.Ventidact).StartPosition.PositionX, 6);

            var bottomWindow = new VentiductEndingBuilder().BuildVentiductEnding(w, w, w, l, 0, 4, 2);
            Assert.Equal(2.975, Assert.Single(bottomWindow, x => x.ElementTheme == ElementTheme.Ventidact).StartPosition.PositionY, 6);

            // The shell takes six neighbour types. With the window light fourth, it yields exactly
            // one element, at Y 3.05.
            var shell = new VentiductBuilder().BuildVentiduct(w, w, w, l, w, w, 0, 4, 2);
            Assert.Equal(3.05, Assert.Single(shell).StartPosition.PositionY, 6);
        }

        [Fact]
        public void ADoubleDoorMirrorsTheTextureOfOneLeaf()
        {
            var e = LevelElementType.Empty;
            // A ClosedDoor as the first neighbour makes a double door: orientation Degree360,
            // height 2, and a NegativeZ side whose X values run 1, 0, 0, 1, the default after
            // Side.Flip. A door with no other door beside it keeps Degree90 and an unflipped side.
            var door = new DoorBuilder().BuildDoor(LevelElementType.ClosedDoor, e, e, e, 0, 1, 1);
            var single = new DoorBuilder().BuildDoor(e, e, e, e, 0, 1, 1);

            Assert.Equal(Degree.Degree360, door.Orientation);
            var side = ((VisualParameters)door.Parameters).NegativeZ;
            Assert.Equal(new[] { 1.0, 0.0, 0.0, 1.0 }, new[] { side.TexCoord1.X, side.TexCoord2.X, side.TexCoord3.X, side.TexCoord4.X });
            Assert.Equal(2.0, door.Parameters.Height);
            Assert.Equal(Degree.Degree90, single.Orientation);
            Assert.Equal(0.0, ((VisualParameters)single.Parameters).NegativeZ.TexCoord1.X);
        }

        [Fact]
        public void WindowLightNeighboursEachAddALightInTheirCell()
        {
            var lights = CollectLights();
            var e = LevelElementType.Empty;
            var l = LevelElementType.WindowLight;

            // Window lights in the first and fourth neighbour positions each add one light,
            // appended in that order. The first is at (2.5, 0.5, 4.5) and the second one unit
            // further along Z.
            var window = new WindowBuilder().BuildWindow(l, e, e, l, 0, 3, 4, new LightByLevelIdPovider(1));

            Assert.Equal(2, lights.Count);
            Assert.Equal(new[] { 2.5, 0.5, 4.5 }, new[] { lights[0].Position.PositionX, lights[0].Position.PositionY, lights[0].Position.PositionZ });
            Assert.Equal(5.5, lights[1].Position.PositionZ);
            Assert.Equal(Degree.Degree90, window.Orientation);
        }

        [Fact]
        public void WallMountedPartsFaceAwayFromTheWall()
        {
            var lights = CollectLights();
            var e = LevelElementType.Empty;
            var w = LevelElementType.Wall;

            // With a wall in the first position, the switch stands at X 2.92 and its light at X
            // 4.5, with its direction along negative X.
            var lightSwitch = Assert.Single(new LightSwitchBuilder().BuildLightSwitch(w, e, e, e, 0, 3, 0));
            Assert.Equal(2.92, lightSwitch.StartPosition.PositionX, 6);
            Assert.Equal(4.5, lights.Single().Position.PositionX);
            Assert.Equal(-1, lights.Single().Direction.X);

            // Walls in the third and fourth positions turn the camera North. A wall in the first
            // position alone yields two elements.
            var camera = Assert.Single(new SecuritySystemBuilder().BuildSecuritySystem(e, e, w, w, 0, 0, 0));
            Assert.Equal(Degree.North, camera.Orientation);
            Assert.Equal(2, new SecuritySystemBuilder().BuildSecuritySystem(w, e, e, e, 0, 0, 0).Count);

            // Walls in the first and fourth positions give orientation Down and a start of (0.1,
            // 0.9).
            var medipack = Assert.Single(new MedipackBuilder().BuildMedipack(w, e, e, w, 0, 0, 0));
            Assert.Equal(Degree.Down, medipack.Orientation);
            Assert.Equal(new[] { 0.1, 0.9 }, new[] { medipack.StartPosition.PositionX, medipack.StartPosition.PositionY });
        }
    }
}
