/*
 * Contract that computes sprite vertices on an intersected element around a center position for a
 * full side length.
 */
using BaseTypes;
using FrameworkContracts;

namespace BloodEffects.Contracts
{
    public interface IWallSpriteCalculator
    {
        SpriteVertices CalculateVertices(IWorldElement intersectedElement, Position3D spriteCenterPosition, 
            double fullSideLength);
    }
}
