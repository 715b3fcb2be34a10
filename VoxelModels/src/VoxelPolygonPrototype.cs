/*
 * Holds a loaded voxel model together with the triangles built from it.
 */
using Render.Contracts;
using System.Collections.Generic;

namespace VoxelModels
{
    public class VoxelPolygonPrototype
    {
        public IEnumerable<Polygon> Polygons { get; set; }
        public VoxelCube VoxelCube { get; set; }        
    }
}
