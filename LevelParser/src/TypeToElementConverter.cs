/*
 * Maps one level cell, given its element type, the types of its six neighbours and its corner
 * coordinates, to the scene elements that draw it. Convert switches on the type: most types go
 * straight to a dedicated builder, while door, window, indoor glass and mirror results get their
 * texture, animation flag and theme set after building. The TextureProvider and
 * LightByLevelIdPovider passed to the constructor are shared by every call. FixBox, and any type
 * without its own case, becomes a single box centred in its cell.
 */
using IOImplementation;
using IOInterface;
using SaveGames;
using System;
using System.Collections.Generic;

namespace LevelParser
{
    public class TypeToElementConverter
    {
        /// <summary>
        /// Asked for a texture each time a floor, wall, door, window or box is converted.
        /// </summary>
        TextureProvider _textureProvider;
        /// <summary>
        /// Passed on to the lamp, window and indoor glass builders.
        /// </summary>
        private readonly LightByLevelIdPovider _lightByLevelIdPovider;
        public TypeToElementConverter(TextureProvider textureProvider, LightByLevelIdPovider lightByLevelIdPovider)
        {
            _textureProvider = textureProvider;
            _lightByLevelIdPovider = lightByLevelIdPovider;
        }

        /// <summary>
        /// Returns a list because some builders produce several elements. Types without their own
        /// case fall through to a 1 x 1 x 1 box centred in its cell.
        /// </summary>
        internal List<IElement> Convert(LevelElementType type, LevelElementType typeLeft, LevelElementType typeTop,
            LevelElementType typeRight, LevelElementType typeBottom,LevelElementType typeAbove, LevelElementType typeBelow, 
            double cornerY, int cornerX, int cornerZ)
        {
            var visualParams = new SaveGames.VisualParameters(
                new IOImplementation.PhysicalAppearance()
                {
                    Height = 1.0,
                    Shape = BaseTypes.Shape.Rectangled2,
                    SideLengthX = 1,
                    SideLengthY = 1,
                    Weight = 100.0
                });
            // The default theme and texture apply only to types that reach the generic box at the
            // end. FixBox is the only case shown that does, and it takes its texture and material
            // from the provider.
            var elementTheme = ElementTheme.Stone;
            // This path is kept only by types that reach the generic box without a case of their
            // own; FixBox replaces it.
            visualParams.TextureFolder= @"Content\Images\finale.png";
            switch (type)
            {
                // Builder results like this one are returned as they are, with no texture or theme
                // applied here.
                case LevelElementType.VendingMachine:
                    return new VendingMachineBuilder().BuildMachine(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ);
                case LevelElementType.Medipack:
                    return new MedipackBuilder().BuildMedipack(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ);
                case LevelElementType.CeilingLamp:
                    // The lamp ignores the neighbour types and takes only its position, an
                    // animation folder and the light provider.
                    return new CeilingLampBuilder().BuildLamp(cornerY, cornerX, cornerZ, @"Content\Animations\Lamp", _lightByLevelIdPovider);
                case LevelElementType.ExitSign:
                    return new ExitSignBuilder().BuildSign(cornerY, cornerX, cornerZ, @"Content\Images\exitsign.bmp");
                case LevelElementType.Wall:
                    // Walls in the lowest layer (height -1) become floor tiles. The -0.9 threshold
                    // leaves room for floating-point rounding.
                    if (cornerY < -0.9)
                    {
                        return new FloorBuilder().BuildFloor(cornerY, cornerX, cornerZ, 1, 1, _textureProvider.GetFloorTexture());
                    }
                    // Unlike most builders, the wall builder also receives the neighbours above
                    // and below, plus separate wall and ceiling textures.
                    return new WallBuilder().BuildWall(typeLeft, typeTop, typeRight, typeBottom, typeAbove, typeBelow, 
                    cornerY, cornerX, cornerZ,_textureProvider.GetWallTexture(), _textureProvider.GetWallCeilingTexture());
                case LevelElementType.VentiductEnding:
                    return new VentiductEndingBuilder().BuildVentiductEnding(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ);
                case LevelElementType.SecuritySystem:
                    return new SecuritySystemBuilder().BuildSecuritySystem(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ);
                case LevelElementType.LightSwitch:
                    return new LightSwitchBuilder().BuildLightSwitch(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ);
                // The only case that ends in break, so FixBox reaches the generic box below with
                // texture, secondary texture and material from the provider.
                case LevelElementType.FixBox:
                    elementTheme = ElementTheme.Stone;
                    var box = _textureProvider.getBox();
                    visualParams.TextureFolder = box.Texture;
                    visualParams.SecondaryTexture = box.SecondaryTexture;
                    visualParams.Material = box.Material;
                    break;
                case LevelElementType.ClosedDoor:
                    // The cast assumes the builder put a VisualParameters in Parameters. Closed
                    // and opening doors are built the same way and differ only in texture and
                    // theme: Stone here, OpeningDoor below.
                    var result = new DoorBuilder().BuildDoor(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ);
                    ((VisualParameters)(result.Parameters)).TextureFolder = _textureProvider.GetClosedDoorTexture();
                    result.ElementTheme = ElementTheme.Stone; 
                    return new List<IElement>() { result };
                 case LevelElementType.OpeningDoor:
                    var result2 = new DoorBuilder().BuildDoor(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ);
                    ((VisualParameters)(result2.Parameters)).TextureFolder = _textureProvider.GetDoorTexture();
                    result2.ElementTheme = ElementTheme.OpeningDoor;
                    return new List<IElement>() { result2 };
                case LevelElementType.Ventiduct:
                    return new VentiductBuilder().BuildVentiduct(typeLeft, typeTop, typeRight, typeBottom, typeAbove, typeBelow, cornerY, cornerX, cornerZ);
                case LevelElementType.Window:
                    var result3 = new WindowBuilder().BuildWindow(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ, _lightByLevelIdPovider);
                    // The provider supplies texture, animation flag and theme together, so the
                    // provider alone decides how a window looks.
                    var theme = _textureProvider.GetWindowTexture();
                    ((VisualParameters)(result3.Parameters)).TextureFolder = theme.Texture;
                    ((VisualParameters)(result3.Parameters)).IsAnimation = theme.IsAnimation;
                    result3.ElementTheme = theme.Theme;
                    return new List<IElement>() { result3 };
                case LevelElementType.IndoorGlas:
                    // Indoor glass and mirrors use fixed animation folders instead of asking the
                    // texture provider.
                    var result4 = new IndoorGlasBuilder().BuildGlas(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ, _lightByLevelIdPovider);
                    ((VisualParameters)(result4.Parameters)).TextureFolder = @"Content\Animations\GlasWindow";
                    ((VisualParameters)(result4.Parameters)).IsAnimation = true;
                    result4.ElementTheme = ElementTheme.IndoorGlas;
                    return new List<IElement>() { result4 };
                case LevelElementType.Mirror:
                    var result5 = new MirrorBuilder().BuildMirror(typeLeft, typeTop, typeRight, typeBottom, cornerY, cornerX, cornerZ);
                    ((VisualParameters)(result5.Parameters)).TextureFolder = @"Content\Animations\Mirror";
                    ((VisualParameters)(result5.Parameters)).IsAnimation = true;
                    result5.ElementTheme = ElementTheme.Mirror;
                    return new List<IElement>() { result5 };
            }
            // The generic box is centred horizontally, and height goes to PositionZ while cornerZ
            // goes to PositionY. For example, cornerX 3, cornerZ 7 and cornerY 0 give X 3.5, Y
            // 7.5, Z 0.
            return new List<IElement>()
            {
            new ElementImplementation
            {
                ElementTheme=elementTheme,
                Orientation = BaseTypes.Degree.Degree90,
                StartPosition = new BaseTypes.Position3D {PositionX=cornerX+0.5,PositionY=cornerZ+0.5,PositionZ=cornerY},
                Parameters=visualParams
            }
            };
        }


    }
}
