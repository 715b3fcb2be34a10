/*
 * Contract that turns a sphere, given its center and radius, meeting a world element into a list
 * of rendering elements.
 */
using BaseTypes;
using FrameworkContracts;
using System.Collections.Generic;

namespace BloodEffects.Contracts
{
    public interface ISphereIntersectionSpriteCreator
    {
        List<IRenderingElement> CreateSprite(IWorldElement intersectedElement, Position3D centerOfSphere, double radius);
    }
}
