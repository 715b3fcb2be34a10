/*
 * Groups save slots in one array, which stays null until assigned.
 */
using FrameworkContracts.SaveSlots;

namespace Profile.Contracts
{
    public class SaveFile
    {
        public SaveSlot[] Slots { get; set; }
    }
}
