using BaseContracts;
using BaseTypes;
using IOInterface;

namespace ArtificialIntelligence.Contracts
{
    /// <summary>
    /// Input given to IBehaviourStrategy.GetInstruction describing where the character currently
    /// stands and faces. Both properties are publicly settable with no checks, so the caller must
    /// fill them before the call.
    /// </summary>
    public class BehaviourParameters
    {
        /// <summary>
        /// Gets the orientation.
        /// </summary>
        /// <value>The orientation.</value>
        public Degree Orientation { get; set; }

        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <value>The position.</value>
        public Position3D Position { get; set; }
    }
}
