/*
 * Shared static sink for lights. SetList installs the caller's list and AddStaticLight appends to
 * that same list, so SetList must run first.
 */
using System.Collections.Generic;
using FrameworkContracts.Light;

namespace LevelParser
{
    public static class StaticLightCollector
    {
        private static List<StaticLight> _staticLights;

        public static void SetList(List<StaticLight> staticLights)
        {
            _staticLights = staticLights;
        }

        public static void AddStaticLight(StaticLight staticLight)
        {
            _staticLights.Add(staticLight);
        }
    }
}
