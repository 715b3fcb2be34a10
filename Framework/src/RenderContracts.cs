/*
 * Float types the renderer draws from: vertex positions, normals, RGB colours, and polygons made
 * of coloured vertices with one shared normal.
 */
using System.Collections.Generic;

namespace Render.Contracts
{
    public class VertexPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }

    public class Normal
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }

    public class Color3f
    {
        public float Red { get; set; }
        public float Green { get; set; }
        public float Blue { get; set; }
    }

    public class Vertex
    {
        public VertexPosition Position { get; set; }
        public Color3f Color { get; set; }
    }

    public class Polygon
    {
        public List<Vertex> Vertices { get; set; }
        /// <summary>
        /// One normal per polygon. The voxel converter emits two triangles for each visible face,
        /// as VoxelModelsTests count.
        /// </summary>
        public Normal Normal { get; set; }
    }

    public class VertexBufferUnit
    {
    }
}
