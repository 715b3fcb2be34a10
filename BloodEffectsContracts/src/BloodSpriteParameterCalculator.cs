/*
 * Declares the data that describes a blood sprite placed on a wall (its vertices, animation,
 * animation progress, center and normal) and a contract that derives it from a sphere meeting a
 * world element.
 */
using FrameworkContracts;
using BaseTypes;
using IOInterface;

namespace BloodEffects.Contracts
{
    public class WallSpriteAnimationParameters
    {
        public SpriteVertices SpriteVertices { get; set; }
        public Animation Animation { get; set; }
        public double AnimationPercent { get; set; }
        public Position3D SpriteCenterPosition { get; set; }
        public Vector3D Normal { get; set; }
    }

    public interface IBloodSpriteParameterCalculator
    {
        WallSpriteAnimationParameters TryToCreateSprite(IWorldElement intersectedElement, Position3D centerOfSphere,
            double radius);
    }
}
