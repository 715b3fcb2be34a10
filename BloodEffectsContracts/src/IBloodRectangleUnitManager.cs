/*
 * Defines a blood rectangle unit, made of a texture id, its polygons and vertex buffer data, and a
 * manager contract that accepts such units.
 */
using Render.Contracts;
using System.Collections.Generic;

namespace BloodEffects.Contracts
{
    public class BloodRectangleUnit
    {
        public int TextureId { get; set; }
        public IEnumerable<Polygon> Polygons { get; set; }
        public VertexBufferUnit VertexBufferUnit { get; set; }
    }

    public interface IBloodRectangleUnitManager
    {
        void AddUnit(BloodRectangleUnit bloodRectangleUnit);
    }
}
