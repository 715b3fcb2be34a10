/*
 * Carries a profile's skill level and a next level that may be null.
 */
using FrameworkContracts;

namespace Profile.Contracts
{
    public class ProfileInformation
    {
        public int? NextLevel { get; set; }

        public SkillLevel SkillLevel { get; set; }
    }
}
