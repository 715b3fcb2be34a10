/*
 * Contract that picks a blood animation from a squared flight distance.
 */
using IOInterface;

namespace BloodEffects.Contracts
{
    public interface IBloodAnimationSizeMapper
    {
        Animation MapAnimation(double squareFlightDistance);
    }
}
