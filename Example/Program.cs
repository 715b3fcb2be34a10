/*
 * Runs the level parser, voxel loader, math helpers, save slots and listener once each and prints
 * what they return. Main parses args[0] as a level id and builds the level content, printing
 * element counts per theme, the group count and the static light count. It then loads every voxel
 * model from the zip named by args[1], turns the models into triangle prototypes and prints each
 * model's triangle count. The first triangle of the first model feeds the math calls, slot 1 is
 * stored and read back, and a listener reports volumes at three distances. A missing or
 * non-numeric args[0] throws before any output, and a missing args[1] throws after the level
 * counts.
 */
using System;
using System.Linq;
using BaseTypes;
using FrameworkContracts.SaveSlots;
using LevelParser;
using Math.Contracts;
using Profile;
using Render.Contracts;
using Sound;
using Sound.Contracts;
using VoxelModels;

namespace Example
{
    /// <summary>
    /// Runs each part's job the way the game does: Example.exe levelId voxelZip, started in the
    /// output folder, where the shipped level and save file lie.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var content = new LevelLayerCombiner().GetElements(int.Parse(args[0]));
            foreach (var theme in content.AllElements.GroupBy(e => e.ElementTheme))
            {
                Console.WriteLine($"{theme.Key}: {theme.Count()}");
            }
            Console.WriteLine($"Grouped elements: {content.GroupedCollisionElements.Count()}");
            Console.WriteLine($"Static lights: {content.StaticLights.Count}");

            var prototypes = CubeToPrototypeConverter.Convert(VoxelCubeLoader.LoadAllCubes(args[1])).ToList();
            foreach (var prototype in prototypes)
            {
                Console.WriteLine($"Model {prototype.VoxelCube.Name}: {prototype.Polygons.Count()} triangles");
            }

            // Throws if the zip yields no models or the first model has no polygons. The corners
            // are taken in vertex order, and that order fixes the sign of the computed normal.
            var triangle = prototypes[0].Polygons.First();
            var corners = triangle.Vertices.Select(v => v.Position).ToList();
            ICrossProductCalculator crossProductCalculator = new Math.CrossProductCalculator();
            // MathTests show that this returns the unit cross product of (corners[1] - corners[0])
            // and (corners[2] - corners[0]), negated. Printing it beside the stored normal
            // therefore shows whether both follow the same winding.
            Normal normal = crossProductCalculator.CalCulateNormal(corners[0], corners[1], corners[2]);
            Console.WriteLine($"Calculated normal {Format(normal)}, triangle normal {Format(triangle.Normal)}");
            IObtuseAngleTester obtuseAngleTester = new Math.ObtuseAngleTester();
            // Per MathTests, a right angle already counts as over 90 degrees, so perpendicular
            // normals print True.
            Console.WriteLine($"Angle over 90 degree: {obtuseAngleTester.AngleIsOver90Degree(ToArray(normal), ToArray(triangle.Normal))}");
            IAngleCalculator angleCalculator = new Math.AngleCalculator();
            // The light sits one unit above the first corner along Y. MathTests show the factor is
            // then 1 for a normal pointing up, 0.5 for one lying sideways and 0 for one pointing
            // down.
            var light = new Position3D { PositionX = corners[0].X, PositionY = corners[0].Y + 1, PositionZ = corners[0].Z };
            Console.WriteLine($"Light factor: {angleCalculator.GetLightAngleFactorFrom0To180Degree(corners[0], light, triangle.Normal)}");

            // The slot lives in Profile/SaveSlots.json relative to the working folder.
            // SaveSlotTests show that nothing is written when that file is absent.
            SaveSlotAccessor.StoreSaveSlot(1, new SaveSlot { Empty = false });
            Console.WriteLine($"Save slot 1 empty: {SaveSlotAccessor.LoadSaveSlot(1).Empty}");

            // By the falloff SoundTests check, the first argument is the maximum distance and the
            // second the maximum volume, and only X and Z count. The three volumes printed are
            // therefore 1, 0.5 and 0.
            IEar ear = new Listener(10, 1);
            ear.SetPosition(0, 0, 0);
            Console.WriteLine($"Volume at the ear: {ear.GetVolume(0, 0)}, half the maximum distance away: {ear.GetVolume(5, 0)}, past it: {ear.GetVolume(20, 0)}");
        }

        private static string Format(Normal normal)
        {
            return $"({normal.X}, {normal.Y}, {normal.Z})";
        }

        /// <summary>
        /// Widens the float components to double, in X, Y, Z order, because IObtuseAngleTester
        /// takes double arrays.
        /// </summary>
        private static double[] ToArray(Normal normal)
        {
            return new double[] { normal.X, normal.Y, normal.Z };
        }
    }
}
