/*
 * Lists the cell kinds a level grid can hold; Empty is the enum's default value, so freshly
 * allocated grid cells read as Empty.
 */
namespace LevelParser
{
    public enum LevelElementType
    {
        Empty,
        Wall,
        Ventiduct,
        VentiductEnding,
        FixBox,
        ClosedDoor,
        OpeningDoor,
        Window,
        WindowLight,
        ArbitraryLight,
        CeilingLamp,
        ExitSign,
        LightSwitch,
        Mirror,
        IndoorGlas,
        VendingMachine,
        Medipack,
        SecuritySystem
    }
}
