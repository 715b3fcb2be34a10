/*
 * Tests SaveSlotAccessor against a copy of the shipped SaveSlots.json, placed under Profile in
 * each test's fresh temporary working folder.
 */
using System;
using System.IO;
using System.Linq;
using FrameworkContracts.SaveSlots;
using Profile;
using Xunit;

namespace Tests
{
    [Collection(WorkingFolder.Name)]
    public class SaveSlotTests : WorkingFolder
    {
        private static void CopyShippedSaveFile()
        {
            Directory.CreateDirectory("Profile");
            // Copies from the test output folder. File.Copy throws if the target exists, which the
            // new folder each test gets rules out.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profile", "SaveSlots.json"), "Profile/SaveSlots.json");
        }

        [Fact]
        public void AStoredSlotLoadsBackAndTheFirstStoreFillsTwentySlots()
        {
            CopyShippedSaveFile();

            // Storing slot 20 into the shipped file fills it to 20 slots, with only that one not
            // empty.
            SaveSlotAccessor.StoreSaveSlot(20, new SaveSlot { Empty = false });

            Assert.False(SaveSlotAccessor.LoadSaveSlot(20).Empty);
            var slots = SaveSlotAccessor.LoadSaveSlots().Slots;
            Assert.Equal(20, slots.Length);
            Assert.Equal(19, slots.Count(s => s.Empty));
        }

        [Fact]
        public void IdsOutsideOneToTwentyAreNeitherStoredNorLoaded()
        {
            CopyShippedSaveFile();

            // Ids 0 and 21 are rejected, so the file still holds no slots and loading slot 1
            // returns null.
            SaveSlotAccessor.StoreSaveSlot(0, new SaveSlot());
            SaveSlotAccessor.StoreSaveSlot(21, new SaveSlot());
            Assert.Empty(SaveSlotAccessor.LoadSaveSlots().Slots);
            Assert.Null(SaveSlotAccessor.LoadSaveSlot(1));

            SaveSlotAccessor.StoreSaveSlot(1, new SaveSlot());
            Assert.Null(SaveSlotAccessor.LoadSaveSlot(0));
            Assert.Null(SaveSlotAccessor.LoadSaveSlot(21));
        }

        [Fact]
        public void WithoutASaveFileNothingIsWritten()
        {
            // The folder exists but holds no save file, and a store must not create one.
            Directory.CreateDirectory("Profile");

            SaveSlotAccessor.StoreSaveSlot(1, new SaveSlot());

            Assert.False(File.Exists("Profile/SaveSlots.json"));
        }
    }
}
