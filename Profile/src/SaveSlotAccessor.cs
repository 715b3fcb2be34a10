using FrameworkContracts.SaveSlots;
using System.IO;
using Newtonsoft.Json;
using Profile.Contracts;


namespace Profile
{
    /// <summary>
    /// All slots live in one JSON file, and every store rewrites the whole file.
    /// </summary>
    public static class SaveSlotAccessor
    {
        /// <summary>
        /// The path is relative, so it resolves against the process's current working directory.
        /// </summary>
        private const string SAVE_SLOT_PATH = "Profile/SaveSlots.json";

        public static SaveSlot LoadSaveSlot(int id)
        {
            string json = File.ReadAllText(SAVE_SLOT_PATH);
            var saveFile = JsonConvert.DeserializeObject<SaveFile>(json);
            // Ids are 1-based; id 0, a negative id, an id past the end, or a file with no slots
            // yields null.
            if (id >= 1 && null != saveFile.Slots && saveFile.Slots.Length >= id)
            {
                return saveFile.Slots[id - 1];
            }
            else return null;

        }
        public static SaveFile LoadSaveSlots()
        {

            string json = File.ReadAllText(SAVE_SLOT_PATH);
            return JsonConvert.DeserializeObject<SaveFile>(json);

        }
        public static void StoreSaveSlot(int id, SaveSlot saveSlot)
        {
            //criteria:
            //- only 20 save slots
            //- all save slots in one Savefile
            //- the file has to exist
            if (id < 1 || id > 20)
                return;
            if (!File.Exists(SAVE_SLOT_PATH))
                return;
            string json = File.ReadAllText(SAVE_SLOT_PATH);
            var saveFile = JsonConvert.DeserializeObject<SaveFile>(json);
            // A file with fewer slots than the id is filled up to twenty slots, keeping the stored
            // ones, so ids 1 to 20 can be written.
            if (null == saveFile.Slots || saveFile.Slots.Length < id)
            {
                SaveSlot[] storedSlots = saveFile.Slots ?? new SaveSlot[0];
                saveFile.Slots = new SaveSlot[20];
                for (int i = 0; i < 20; i++)
                {
                    saveFile.Slots[i] = i < storedSlots.Length ? storedSlots[i] : new SaveSlot
                    {
                        Empty = true
                    };
                }
            }
            // The 1-based id maps to index id - 1, so id 20 writes index 19.
            saveFile.Slots[id - 1] = saveSlot;
            File.WriteAllText(SAVE_SLOT_PATH, JsonConvert.SerializeObject(saveFile));

        }
    }
}
