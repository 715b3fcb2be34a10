/*
 * Contract that builds a blood rectangle unit from wall sprite animation parameters.
 */
using FrameworkContracts;

namespace BloodEffects.Contracts
{
    public interface IBloodAnimationSpriteFactory
    {
        BloodRectangleUnit CreateBloodSprite(WallSpriteAnimationParameters wallSpriteAnimationParameters);
    }
}
