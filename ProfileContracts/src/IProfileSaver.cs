/*
 * Declares how given profile information is saved, returning no result.
 */
namespace Profile.Contracts
{
    public interface IProfileSaver
    {
        void SaveProfile(ProfileInformation profileInformation);
    }
}
