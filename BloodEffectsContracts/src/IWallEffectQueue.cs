/*
 * Contract for queuing a wall effect from its sprite parameters, the wall it sits on, all walls
 * and the blood center position.
 */
using BaseTypes;
using System.Collections.Generic;

namespace BloodEffects.Contracts
{
    public interface IWallEffectQueue
    {
        void QueueWallEffect(WallSpriteAnimationParameters wallSpriteAnimationParameters,
            IWorldElement wall, List<IWorldElement> allWalls, Position3D bloodCenterPosition);
    }
}
