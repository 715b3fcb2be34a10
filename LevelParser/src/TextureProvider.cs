/*
 * Chooses the image files and surface settings for a level's floor, walls, ceiling, windows, doors
 * and boxes from the level id given at construction. Each getter switches on that id and returns
 * either a path string or a newly created EffectUnit or ThemeTextureUnit, so changing one result
 * does not affect later calls. Ids not named in a switch get the value set before it or returned
 * after it.
 */
using IOInterface;

namespace LevelParser
{
    public class TextureProvider
    {
        /// <summary>
        /// Set once in the constructor and read by every getter. There is no range check, so any
        /// int is accepted.
        /// </summary>
        private int _levelId;


        public TextureProvider(int levelId)
        {
            _levelId = levelId;
        }

        /// <summary>
        /// ScaleFactor starts at 5 and changes only in cases that assign 2, so levels 1, 2–4, 6, 12
        /// and 14 keep 5. Every id from 1 to 21 has a case. Any other id gets a unit with no
        /// Texture or SecondaryTexture, the default Material and ScaleFactor 5.
        /// </summary>
        public EffectUnit GetFloorTexture()
        {
            EffectUnit floorEffectUnit = new EffectUnit();

            floorEffectUnit.ScaleFactor = 5;

            switch (_levelId)
            {
                case 1:
                    floorEffectUnit.Texture = @"Content\Images\kellermoosfloor.bmp";
                    break;
                case 2:
                case 3:
                case 4:
                case 14:
                    floorEffectUnit.Texture = @"Content\Images\grey2.bmp";
                    break;
                // Example: level 11 yields grey1.bmp with floor3bumpmap.bmp as the second image,
                // Plastic, and ScaleFactor 2.
                case 5:
                case 11:
                case 17:
                case 20:
                case 21:
                    floorEffectUnit.Material = Material.Plastic;
                    floorEffectUnit.Texture = @"Content\Images\grey1.bmp";
                    floorEffectUnit.SecondaryTexture = @"Content\Images\floor3bumpmap.bmp";
                    floorEffectUnit.ScaleFactor = 2;
                    break;
                case 6:
                case 12:
                    floorEffectUnit.Material = Material.Metal;
                    floorEffectUnit.Texture = @"Content\Images\fliese.bmp";
                    floorEffectUnit.SecondaryTexture = @"Content\Images\flieseeffect.bmp";
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                case 16:
                case 18:
                    floorEffectUnit.Texture = @"Content\Images\orange.bmp";
                    floorEffectUnit.SecondaryTexture = @"Content\Images\woodbumpmap.bmp";
                    floorEffectUnit.Material = Material.Plastic;
                    floorEffectUnit.ScaleFactor = 2;
                    break;
                case 13:
                    floorEffectUnit.Texture = @"Content\Images\floorgrey.bmp";
                    floorEffectUnit.SecondaryTexture = @"Content\Images\floorbumpmap.bmp";
                    floorEffectUnit.Material = Material.Plastic;
                    floorEffectUnit.ScaleFactor = 2;
                    break;
                case 15:
                    floorEffectUnit.Material = Material.Metal;
                    floorEffectUnit.Texture = @"Content\Images\hshfloor.bmp";
                    floorEffectUnit.SecondaryTexture = @"Content\Images\hsheffect.bmp";
                    floorEffectUnit.ScaleFactor = 2;
                    break;
                case 19:
                    floorEffectUnit.Material = Material.Metal;
                    floorEffectUnit.Texture = @"Content\Images\grey1.bmp";
                    floorEffectUnit.SecondaryTexture = @"Content\Images\hsheffect.bmp";
                    floorEffectUnit.ScaleFactor = 2;
                    break;

            }
            return floorEffectUnit;
        }


        /// <summary>
        /// Starts from gardenwall.bmp with ScaleFactor 3. Every id from 1 to 21 has a case, so
        /// gardenwall.bmp is returned only for other ids. Only levels 7–10 (scale 2) and 14 (scale
        /// 1) change the scale; the remaining cases keep 3.
        /// </summary>
        public EffectUnit GetWallTexture()
        {
            EffectUnit wallEffectUnit = new EffectUnit();

            wallEffectUnit.Texture = @"Content\Images\gardenwall.bmp";
            wallEffectUnit.ScaleFactor = 3;

            switch (_levelId)
            {
                case 1:
                    wallEffectUnit.Texture = @"Content\Images\kellermoos.bmp";
                    break;
                case 2:
                case 5:
                case 11:
                case 20:
                case 21:
                    wallEffectUnit.Texture = @"Content\Images\wallgreyflat.bmp";
                    wallEffectUnit.SecondaryTexture = @"Content\Images\wallbumpmap.bmp";
                    wallEffectUnit.Material = Material.Plastic;
                    break;
                case 13:
                case 17:
                case 18:
                    wallEffectUnit.Texture = @"Content\Images\wallredflat.bmp";
                    wallEffectUnit.SecondaryTexture = @"Content\Images\wallbumpmap.bmp";
                    wallEffectUnit.Material = Material.Plastic;
                    break;
                // Levels 3 and 4 have separate cases with the same result.
                case 3:
                    wallEffectUnit.Texture = @"Content\Images\keller.bmp";
                    break;
                case 4:
                    wallEffectUnit.Texture = @"Content\Images\keller.bmp";
                    break;
                case 6:
                    wallEffectUnit.Texture = @"Content\Images\grey3.bmp";
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                    wallEffectUnit.Texture = @"Content\Images\backstein.bmp";
                    wallEffectUnit.SecondaryTexture = @"Content\Images\backsteinbumpmap.bmp";
                    wallEffectUnit.Material = Material.Plastic;
                    wallEffectUnit.ScaleFactor = 2;
                    break;
                case 12:
                    wallEffectUnit.Texture = @"Content\Images\white.bmp";
                    break;
                case 14:
                    wallEffectUnit.Texture = @"Content\Images\ziegelmauer.bmp";
                    wallEffectUnit.SecondaryTexture = @"Content\Images\ziegelmauerbumpmap.bmp";
                    wallEffectUnit.Material = Material.Plastic;
                    wallEffectUnit.ScaleFactor = 1;
                    break;
                case 15:
                case 16:
                    wallEffectUnit.Texture = @"Content\Images\hshwall.bmp";
                    break;
                case 19:
                    wallEffectUnit.Texture = @"Content\Images\grey1.bmp";
                    break;


            }


            return wallEffectUnit;
        }

        /// <summary>
        /// Returns a path string, not an EffectUnit. Levels 5, 11, 14, 17, 18 and 21, and any id
        /// outside the switch, fall through to beton.bmp under Content\EnvironmentThemes, a
        /// different folder from the other results.
        /// </summary>
        internal string GetWallCeilingTexture()
        {

            switch (_levelId)
            {
                case 1:
                    return @"Content\Images\kellermoosfloor.bmp";
                case 2:
                case 3:
                case 4:
                    return @"Content\Images\grey2.bmp";
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 12:
                case 13:
                case 16:
                    return @"Content\Images\grey2.bmp";
                case 15:
                    return @"Content\Images\white.bmp";
                case 19:
                    return @"Content\Images\grey1.bmp";
                case 20:
                    return @"Content\Images\grey1.bmp";
            }



            return @"Content\EnvironmentThemes\Floors\beton.bmp";
        }


        /// <summary>
        /// The same for every level; IsAnimation stays false.
        /// </summary>
        public ThemeTextureUnit GetWindowTexture()
        {
            return new ThemeTextureUnit()
            {
                Texture = @"Content\Images\gitter.png",
                Theme = ElementTheme.StaticGeometry
            };
        }

        /// <summary>
        /// Returns the same path as GetDoorTexture for every id: hshdoor.bmp for level 15 and
        /// metaldoor.png for all others.
        /// </summary>
        internal string GetClosedDoorTexture()
        {
            if (_levelId == 15)
            {
                return @"Content\Images\hshdoor.bmp";
            }
            return @"Content\Images\metaldoor.png";
        }

        internal string GetDoorTexture()
        {
            if (_levelId == 15)
            {
                return @"Content\Images\hshdoor.bmp";
            }
            return @"Content\Images\metaldoor.png";
        }


        /// <summary>
        /// Only level 4 gets a different Texture; both branches use the same second image and
        /// Plastic. ScaleFactor is never set here, so it stays 0.
        /// </summary>
        internal EffectUnit getBox()
        {
            EffectUnit effectUnit = new EffectUnit();

            if (_levelId == 4)
            {
                effectUnit.Texture = @"Content\Images\bananenkiste.bmp";
                effectUnit.SecondaryTexture = @"Content\Images\kistebumpmap.bmp";
                effectUnit.Material = Material.Plastic;
            }
            else
            {
                effectUnit.Texture = @"Content\Images\brown.bmp";
                effectUnit.SecondaryTexture = @"Content\Images\kistebumpmap.bmp";
                effectUnit.Material = Material.Plastic;
            }
            return effectUnit;
        }
    }

    /// <summary>
    /// Pairs a texture path with the element theme it is meant for; IsAnimation is false unless a
    /// caller sets it.
    /// </summary>
    public class ThemeTextureUnit
    {
        public ElementTheme Theme { get; set; }
        public string Texture { get; set; }
        public bool IsAnimation { get; set; }
    }

    /// <summary>
    /// Surface description returned by the floor, wall and box getters: a primary image, an
    /// optional second image, a Material and a ScaleFactor. Properties a getter does not set keep
    /// their defaults: null strings and a scale of 0.
    /// </summary>
    public class EffectUnit
    {
        public string Texture { get; set; }
        public string SecondaryTexture { get; set; }
        public Material Material { get; set; }
        public double ScaleFactor { get; set; }
    }
}
