/*
 * Contract that creates a blood effect playing an animation at a position.
 */
using BaseTypes;
using IOInterface;

namespace BloodEffects.Contracts
{
    public interface IBloodEffectCreator
    {
        void CreateBloodEffect(Animation bloodAnimation, Position3D position);
    }
}
