using BaseTypes;
using IOInterface;

namespace ArtificialIntelligence.Contracts
{
    /// <summary>
    /// RotationResult
    /// </summary>
    public class RotationResult
    {
        /// <summary>
        /// Gets the orientation.
        /// </summary>
        /// <value>The orientation.</value>
        public Degree Orientation { get; set; }

        /// <summary>
        /// Gets the behaviour.
        /// </summary>
        /// <value>The behaviour.</value>
        public Behaviour Behaviour { get; set; }
    }
}
