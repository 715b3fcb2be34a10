/*
 * Declares how profile information is loaded, with no arguments needed.
 */
namespace Profile.Contracts
{
    public interface IProfileLoader
    {
        ProfileInformation LoadProfile();
    }
}
