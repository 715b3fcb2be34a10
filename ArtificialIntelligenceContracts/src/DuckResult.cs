using BaseTypes;
using IOInterface;

namespace ArtificialIntelligence.Contracts
{
    /// <summary>
    /// DuckResult
    /// </summary>
    public class DuckResult
    {
        /// <summary>
        /// Gets the behaviour.
        /// </summary>
        /// <value>The behaviour.</value>
        public Behaviour Behaviour { get; set; }

        /// <summary>
        /// Gets the percent.
        /// </summary>
        /// <value>The percent.</value>
        public double Percent { get; set; }
    }
}
