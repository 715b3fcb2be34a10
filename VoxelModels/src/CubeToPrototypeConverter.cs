/*
 * Turns voxel color grids into triangle lists for rendering. Convert wraps each cube in a
 * prototype and gets its mesh from GeneratePolygons, which walks every cell and, for each filled
 * one, passes the colors of its six neighbours to ConvertColourToPolygon. A face is emitted only
 * where that neighbour is null, so faces between two filled cells are dropped and only the outer
 * shell is built. CreateSide splits each visible face into two triangles.
 */
using Render.Contracts;
using System.Collections.Generic;

namespace VoxelModels
{
    public static class CubeToPrototypeConverter
    {
        /// <summary>
        /// Builds the whole list before returning; an empty input gives an empty list. Each cube
        /// must have a ColorCube, because GeneratePolygons reads its sizes.
        /// </summary>
        public static IEnumerable<VoxelPolygonPrototype> Convert(IEnumerable<VoxelCube> voxelCubes)
        {
            List<VoxelPolygonPrototype> resultList = new List<VoxelPolygonPrototype>();

            foreach (var cube in voxelCubes)
            {
                var protoType = new VoxelPolygonPrototype
                {
                    VoxelCube = cube
                };
                // Every voxel gets an edge length of 1/32, so a grid 32 cells wide spans exactly
                // one unit.
                protoType.Polygons = GeneratePolygons(cube.ColorCube, 1.0 / 32);

                resultList.Add(protoType);
            }
            return resultList;
        }

        private static IEnumerable<Polygon> GeneratePolygons(MultiDimArray cube, double length)
        {
            List<Polygon> polygons = new List<Polygon>();
            // The offsets center the model on the origin in X and Z, while layer 0 sits at Y = 0.
            // Example: LengthX = 32 and length 1/32 give xOffset 0.5, so cell 0 starts at -0.5 and
            // cell 31 spans 0.46875 to 0.5.
            double xOffset = cube.LengthX / 2.0 * length;
            double zOffset = cube.LengthZ / 2.0 * length;
            
            for (int layer = 0; layer < cube.NumberOfLayers; layer++)
            {
                for (int z = 0; z < cube.LengthZ; z++)
                {
                    for (int x = 0; x < cube.LengthX; x++)
                    {
                        Color3f color = cube.Get(layer, z, x);
                        if (color != null)
                        {
                            // Neighbour lookups past the grid edge return null, so cells on the
                            // border always get their outward faces.
                            polygons.AddRange(ConvertColourToPolygon(color, cube.GetPositiveXNeighbour(layer, z, x), cube.GetNegativeXNeighbour(layer, z, x), cube.GetPositiveZNeighbour(layer, z, x), cube.GetNegativeZNeighbour(layer, z, x), cube.GetLayerAbove(layer, z, x), cube.GetLayerBelow(layer, z, x), x * length - xOffset, layer * length, z * length - zOffset, length));                            
                        }
                    }
                }
            }
            return polygons;
        }

        private static IEnumerable<Polygon> ConvertColourToPolygon(Color3f color, Color3f positiveXNeighbour, Color3f negativeXNeighbour, Color3f positiveZNeighbour, Color3f negativeZNeighbour, Color3f layerAbove, Color3f layerBelow, double x, double y, double z, double length)
        {
            List<Polygon> polygons = new List<Polygon>();

            // Corners 0 to 3 form the bottom square at y and corners 4 to 7 the top square at y +
            // length. Both go (x,z), (x+length,z), (x+length,z+length), (x,z+length).
            VertexPosition[] vertices = new VertexPosition[8];
            vertices[0] = new VertexPosition { X = (float)x, Y = (float)y, Z = (float)z };
            vertices[1] = new VertexPosition { X = (float)(x + length), Y = (float)y, Z = (float)z };
            vertices[2] = new VertexPosition { X = (float)(x + length), Y = (float)y, Z = (float)(z + length) };
            vertices[3] = new VertexPosition { X = (float)x, Y = (float)y, Z = (float)(z + length) };
            vertices[4] = new VertexPosition { X = (float)x, Y = (float)(y + length), Z = (float)z };
            vertices[5] = new VertexPosition { X = (float)(x + length), Y = (float)(y + length), Z = (float)z };
            vertices[6] = new VertexPosition { X = (float)(x + length), Y = (float)(y + length), Z = (float)(z + length) };
            vertices[7] = new VertexPosition { X = (float)x, Y = (float)(y + length), Z = (float)(z + length) };

            // Each face takes the four corners on that side of the cell, and their order sets the
            // winding of both triangles.
            if (negativeZNeighbour == null)
            {
                polygons.AddRange(CreateSide(vertices[5], vertices[4], vertices[0], vertices[1], color, new Normal { Z = -1 }));                
            }
            if (positiveZNeighbour == null)
            {
                polygons.AddRange(CreateSide(vertices[7], vertices[6], vertices[2], vertices[3], color, new Normal { Z = 1 }));                
            }
            if (negativeXNeighbour == null)
            {
                polygons.AddRange(CreateSide(vertices[4], vertices[7], vertices[3], vertices[0], color, new Normal { X = -1 }));                
            }
            if (positiveXNeighbour == null)
            {
                polygons.AddRange(CreateSide(vertices[6], vertices[5], vertices[1], vertices[2], color, new Normal { X = 1 }));                
            }
            if (layerAbove == null)
            {
                polygons.AddRange(CreateSide(vertices[4], vertices[5], vertices[6], vertices[7], color, new Normal { Y = 1 }));                
            }
            if (layerBelow == null)
            {
                polygons.AddRange(CreateSide(vertices[3], vertices[2], vertices[1], vertices[0], color, new Normal { Y = -1 }));                
            }

            return polygons;
        }

        /// <summary>
        /// Splits the quad into triangles (1,2,3) and (1,3,4), which share the diagonal from
        /// position1 to position3. Both triangles get the same Normal object.
        /// </summary>
        private static List<Polygon> CreateSide(VertexPosition position1, VertexPosition position2, VertexPosition position3, VertexPosition position4, Color3f color, Normal normal)
        {
            List<Polygon> polygons = new List<Polygon>();
            Polygon polygon1 = CreateTriangle(position1, position2, position3, color);
            polygon1.Normal = normal;
            polygons.Add(polygon1);

            Polygon polygon2 = CreateTriangle(position1, position3, position4, color);
            polygon2.Normal = normal;
            polygons.Add(polygon2);

            return polygons;
        }

        private static Polygon CreateTriangle(VertexPosition position1, VertexPosition position2, VertexPosition position3, Color3f color)
        {
            // Each vertex gets its own new Color3f with the cell's components, so changing one
            // vertex color leaves the other vertices and the grid unchanged.
            Polygon polygon = new Render.Contracts.Polygon
            {
                Vertices = new List<Vertex>()
            };
            polygon.Vertices.Add(new Vertex
            {
                Position = position1,
                Color = new Color3f { Red = color.Red, Green = color.Green, Blue = color.Blue }
            });
            polygon.Vertices.Add(new Vertex
            {
                Position = position2,
                Color = new Color3f { Red = color.Red, Green = color.Green, Blue = color.Blue }
            });
            polygon.Vertices.Add(new Vertex
            {
                Position = position3,
                Color = new Color3f { Red = color.Red, Green = color.Green, Blue = color.Blue }
            });

            return polygon;
        }
    }
}
