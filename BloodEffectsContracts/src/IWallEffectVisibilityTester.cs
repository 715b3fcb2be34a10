/*
 * Contract that decides whether a sprite's vertices on a wall are visible, given the blood
 * position and the list of all walls.
 */
using BaseTypes;
using FrameworkContracts;
using System.Collections.Generic;

namespace BloodEffects.Contracts
{
    public interface IWallEffectVisibilityTester
    {
        bool WallEffectIsVisible(IWorldElement wall, SpriteVertices spriteVertices, Position3D bloodPosition,
            List<IWorldElement> allWalls);
    }
}
