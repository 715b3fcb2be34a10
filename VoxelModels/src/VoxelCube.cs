/*
 * Pairs a voxel color grid with the model name it was loaded under.
 */
namespace VoxelModels
{
    public class VoxelCube
    {
        public MultiDimArray ColorCube { get; set; }

        public string Name {get;set;}
    }
}
