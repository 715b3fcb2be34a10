/*
 * Turns one pixel colour of a level bitmap into a level element type by comparing its red, green
 * and blue values against a fixed table. Each test needs an exact match on all three channels and
 * ignores alpha.
 */
using System.Drawing;

namespace LevelParser
{
    public class ColorToTypeMapper
    {
        // Colors and element types:
        // 136 0 21 - Fix Box
        // 237 28 36 - Window Light
        // 127 127 127 - Ventiduct
        // 255 127 39 - Closed Door
        // 255 242 0 - Opening Door
        // 34 177 76 - Window
        // 0 0 0 - Wall
        // 195 195 195 - Ventiduct Ending
        // 255 255 255 - Empty
        // 163 73 164 - Ceiling Lamp
        // 181 230 29 - Exit Sign
        // 200 191 231 - Light Switch
        // 112 146 190 - Mirror
        // 153 217 234 - Indoor Glass
        // 0 162 232 - Vending Machine
        // 63 72 204 - Medipack
        // 185 122 87 - Security System
        public LevelElementType MapType(Color color)
        {
            // Tests run top to bottom and return on the first hit. All listed colours are
            // distinct, so the order of the tests does not change the result.
            if (color.R == 136 && color.G == 0 && color.B == 21) return LevelElementType.FixBox;
            if (color.R == 237 && color.G == 28 && color.B == 36) return LevelElementType.WindowLight;
            if (color.R == 127 && color.G == 127 && color.B == 127) return LevelElementType.Ventiduct;
            if (color.R == 255 && color.G == 127 && color.B == 39) return LevelElementType.ClosedDoor;
            if (color.R == 255 && color.G == 242 && color.B == 0) return LevelElementType.OpeningDoor;
            if (color.R == 34 && color.G == 177 && color.B == 76) return LevelElementType.Window;
            if (color.R == 0 && color.G == 0 && color.B == 0) return LevelElementType.Wall;
            if (color.R == 195 && color.G == 195 && color.B == 195) return LevelElementType.VentiductEnding;
            if (color.R == 255 && color.G == 255 && color.B == 255) return LevelElementType.Empty;
            if (color.R == 163 && color.G == 73 && color.B == 164) return LevelElementType.CeilingLamp;
            if (color.R == 181 && color.G == 230 && color.B == 29) return LevelElementType.ExitSign;
            if (color.R == 200 && color.G == 191 && color.B == 231) return LevelElementType.LightSwitch;
            if (color.R == 112 && color.G == 146 && color.B == 190) return LevelElementType.Mirror;
            if (color.R == 153 && color.G == 217 && color.B == 234) return LevelElementType.IndoorGlas;
            if (color.R == 0 && color.G == 162 && color.B == 232) return LevelElementType.VendingMachine;
            if (color.R == 63 && color.G == 72 && color.B == 204) return LevelElementType.Medipack;
            if (color.R == 185 && color.G == 122 && color.B == 87) return LevelElementType.SecuritySystem;

            // Any colour not in the table, even one that is a single unit off a listed colour,
            // becomes an arbitrary light rather than Empty or an error.
            return LevelElementType.ArbitraryLight;
        }
    }
}
