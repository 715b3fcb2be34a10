/*
 * Supplies per-level light presets chosen by a level number. An instance bound to one level gives
 * a window light and a ceiling lamp light, and a static method takes the level as an argument and
 * gives an arbitrary light. Each call builds a new StaticLight, so a caller can change the result
 * without affecting other lights. In every method, levels without their own branch fall through to
 * a default preset.
 */
using System.Drawing;
using BaseTypes;
using FrameworkContracts.Light;

namespace LevelParser
{
    public class LightByLevelIdPovider
    {
        /// <summary>
        /// Set at construction; it picks the branch in both instance methods.
        /// </summary>
        private int _levelId;

        public LightByLevelIdPovider(int levelId)
        {
            _levelId = levelId;
        }

        /// <summary>
        /// Returns the colour, radius, angle limits and ambient factor for a window light but sets
        /// no Position or Direction. Levels 3, 5, 10, 18 and 20 have their own presets.
        /// </summary>
        public StaticLight GetStaticWindowLight()
        {
            // This first test is a separate if, but each branch returns, so the chain behaves as
            // one if/else sequence.
            if (_levelId == 3)
            {
                return new StaticLight
                {
                    Color = Color.FromArgb(210, 210, 220),
                    Radius = 6,
                    MinimumNormalizedAngleDirectionalLight = 0.8,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.4
                };
            }
            // Level 5 is the only window preset with an ambient factor of 0.
            if (_levelId == 5)
            {
                return new StaticLight
                {
                    Color = Color.FromArgb(200, 170, 120),
                    Radius = 6,
                    MinimumNormalizedAngleDirectionalLight = 0.9,
                    MinimumNormalizedAngleRadiusLight = 0.75,
                    AmbientLightFactor = 0
                };
            }
            else if (_levelId == 10)
            {
                // Level 10 has the widest window light, radius 16, with a bluish tint and an
                // ambient factor of 0.3.
                return new StaticLight
                {
                    Color = Color.FromArgb(130, 150, 190),
                    Radius = 16,
                    MinimumNormalizedAngleDirectionalLight = 0.9,
                    MinimumNormalizedAngleRadiusLight = 0.8,
                    AmbientLightFactor = 0.3
                };
            }
            else if (_levelId == 18)
            {
                // Level 18 matches level 10 apart from a bluer colour and a radius of 10.
                return new StaticLight
                {
                    Color = Color.FromArgb(100, 130, 190),
                    Radius = 10,
                    MinimumNormalizedAngleDirectionalLight = 0.9,
                    MinimumNormalizedAngleRadiusLight = 0.8,
                    AmbientLightFactor = 0.3
                };
            }
            else if (_levelId == 20)
            {
                return new StaticLight
                {
                    Color = Color.FromArgb(220, 190, 130),
                    Radius = 6,
                    MinimumNormalizedAngleDirectionalLight = 0.8,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.2
                };
            }
            else
            {
                // Default for every other level: white, radius 12, ambient factor 0.15.
                return new StaticLight
                {
                    Color = Color.FromArgb(255, 255, 255),
                    Radius = 12,
                    MinimumNormalizedAngleDirectionalLight = 0.75,
                    MinimumNormalizedAngleRadiusLight = 0.75,
                    AmbientLightFactor = 0.15
                };
            }
        }

        /// <summary>
        /// Builds a switchable downward light at the centre of the cell in X and Z and 0.9 above
        /// cornery. For example, corner (3, 2, 4) gives X 3.5, Y 2.9, Z 4.5. Only the colour,
        /// radius, directional angle limit and ambient factor change by level. Levels 11 to 15 and
        /// 17 have their own values.
        /// </summary>
        public StaticLight GetCeilingLamp(double cornerx, double cornery, double cornerz)
        {
            if (_levelId == 11)
            {
                return new StaticLight
                {
                    Color = Color.FromArgb(180, 180, 200),
                    Radius = 8,
                    MinimumNormalizedAngleDirectionalLight = 0.5,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.2,
                    CanBeSwitchedOff = true,
                    Position = new Position3D { PositionX = cornerx + 0.5, PositionZ = cornerz + 0.5, PositionY = cornery + 0.9 },
                    Direction = new Vector3D { Y = -1 }
                };
            }
            if (_levelId == 12)
            {
                // Levels 12 and 13 return identical settings.
                return new StaticLight
                {
                    Color = Color.FromArgb(220, 230, 240),
                    Radius = 8,
                    MinimumNormalizedAngleDirectionalLight = 0.5,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.4,
                    CanBeSwitchedOff = true,
                    Position = new Position3D { PositionX = cornerx + 0.5, PositionZ = cornerz + 0.5, PositionY = cornery + 0.9 },
                    Direction = new Vector3D { Y = -1 }
                };
            }
            else if (_levelId == 13)
            {
                return new StaticLight
                {
                    Color = Color.FromArgb(220, 230, 240),
                    Radius = 8,
                    MinimumNormalizedAngleDirectionalLight = 0.5,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.4,
                    CanBeSwitchedOff = true,
                    Position = new Position3D { PositionX = cornerx + 0.5, PositionZ = cornerz + 0.5, PositionY = cornery + 0.9 },
                    Direction = new Vector3D { Y = -1 }
                };
            }
            else if (_levelId == 14)
            {
                return new StaticLight
                {
                    Color = Color.FromArgb(230, 235, 250),
                    Radius = 6,
                    MinimumNormalizedAngleDirectionalLight = 0.75,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.25,
                    CanBeSwitchedOff = true,
                    Position = new Position3D { PositionX = cornerx + 0.5, PositionZ = cornerz + 0.5, PositionY = cornery + 0.9 },
                    Direction = new Vector3D { Y = -1 }
                };
            }
            else if (_levelId == 15)
            {
                // Level 15 has the smallest ceiling lamp radius, 5.
                return new StaticLight
                {
                    Color = Color.FromArgb(210, 220, 240),
                    Radius = 5,
                    MinimumNormalizedAngleDirectionalLight = 0.75,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.4,
                    CanBeSwitchedOff = true,
                    Position = new Position3D { PositionX = cornerx + 0.5, PositionZ = cornerz + 0.5, PositionY = cornery + 0.9 },
                    Direction = new Vector3D { Y = -1 }
                };
            }
            else if (_levelId == 17)
            {
                return new StaticLight
                {
                    Color = Color.FromArgb(210, 230, 250),
                    Radius = 8,
                    MinimumNormalizedAngleDirectionalLight = 0.75,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.25,
                    CanBeSwitchedOff = true,
                    Position = new Position3D { PositionX = cornerx + 0.5, PositionZ = cornerz + 0.5, PositionY = cornery + 0.9 },
                    Direction = new Vector3D { Y = -1 }
                };
            }
            else
            {
                // Fallback for every level not matched above: warm yellow-white, radius 8, ambient
                // factor 0.15.
                return new StaticLight
                {
                    Color = Color.FromArgb(255, 255, 200),
                    Radius = 8,
                    MinimumNormalizedAngleDirectionalLight = 0.6,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    AmbientLightFactor = 0.15,
                    CanBeSwitchedOff = true,
                    Position = new Position3D { PositionX = cornerx + 0.5, PositionZ = cornerz + 0.5, PositionY = cornery + 0.9 },
                    Direction = new Vector3D { Y = -1 }
                };
            }
        }

        /// <summary>
        /// This method is static, so it takes the level number directly instead of using _levelId.
        /// The returned light has no Color or Position set. Only the radius, angle limits, ambient
        /// factor and Direction are chosen here. The branches are independent ifs that each return,
        /// so the first matching level wins.
        /// </summary>
        public static StaticLight GetArbitraryLight(int levelId)
        {
            if (levelId == 1)
            {
                // The direction (0, -0.77, 0.77) points equally down and along +Z, a 45 degree
                // slant.
                return new StaticLight
                {
                    Radius = 8,
                    MinimumNormalizedAngleRadiusLight = 0.75,
                    MinimumNormalizedAngleDirectionalLight = 0.9,
                    AmbientLightFactor = 0.1,
                    Direction = new Vector3D { Y = -0.77, Z = 0.77 },
                };
            }
            if (levelId == 4)
            {
                // Level 4 uses radius 1 with an ambient factor of 0.4 and a straight downward
                // direction.
                return new StaticLight
                {
                    Radius = 1,
                    MinimumNormalizedAngleRadiusLight = 0.5,
                    MinimumNormalizedAngleDirectionalLight = 0.6,
                    AmbientLightFactor = 0.4,
                    Direction = new Vector3D { Y = -1 },
                };
            }
            // Levels 5 and 21 share a preset whose ambient factor is 1, the highest in this
            // method, with a radius of only 1.
            if (levelId == 5 || levelId == 21)
            {
                return new StaticLight
                {
                    Radius = 1,
                    MinimumNormalizedAngleRadiusLight = 0.6,
                    MinimumNormalizedAngleDirectionalLight = 0.6,
                    AmbientLightFactor = 1,
                    Direction = new Vector3D { Y = -0.77, Z = 0.77 },
                };
            }
            if (levelId == 6)
            {
                // Level 6 points straight down like the default but uses radius 8 and slightly
                // higher angle limits.
                return new StaticLight
                {
                    Radius = 8,
                    MinimumNormalizedAngleRadiusLight = 0.6,
                    MinimumNormalizedAngleDirectionalLight = 0.75,
                    AmbientLightFactor = 0.2,
                    Direction = new Vector3D { Y = -1, Z = 0 },
                };
            }
            if (levelId == 11)
            {
                return new StaticLight
                {
                    Radius = 1,
                    MinimumNormalizedAngleRadiusLight = 0.6,
                    MinimumNormalizedAngleDirectionalLight = 0.75,
                    AmbientLightFactor = 0.2,
                    Direction = new Vector3D { Y = -0.77, Z = 0.77 },
                };
            }
            if (levelId == 13)
            {
                return new StaticLight
                {
                    Radius = 12,
                    MinimumNormalizedAngleRadiusLight = 0.6,
                    MinimumNormalizedAngleDirectionalLight = 0.75,
                    AmbientLightFactor = 0.2,
                    Direction = new Vector3D { Y = -0.77, Z = 0.77 },
                };
            }

            // Default for all other levels: straight down, radius 9, ambient factor 0.2.
            return new StaticLight
            {
                Radius = 9,
                MinimumNormalizedAngleRadiusLight = 0.5,
                MinimumNormalizedAngleDirectionalLight = 0.7,
                AmbientLightFactor = 0.2,
                Direction = new Vector3D { Y = -1, Z = 0 },
            };
        }
    }
}
