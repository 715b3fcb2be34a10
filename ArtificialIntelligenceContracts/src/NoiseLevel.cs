namespace ArtificialIntelligence.Contracts
{
    /// <summary>
    /// NoiseLevel
    /// </summary>
    public enum NoiseLevel
    {
        /// <summary>
        /// The silence
        /// </summary>
        Silence,
        /// <summary>
        /// The low
        /// </summary>
        Low,
        /// <summary>
        /// The medium
        /// </summary>
        Medium,
        /// <summary>
        /// The high
        /// </summary>
        High
    }
}
