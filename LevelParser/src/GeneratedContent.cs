/*
 * Holds a level's generated output: all elements, the grouped collision elements and the collected
 * static lights.
 */
using System.Collections.Generic;
using FrameworkContracts.Light;
using IOInterface;

namespace LevelParser
{
    public class GeneratedContent
    {
        public IEnumerable<IElement> AllElements { get; set; }
        public IEnumerable<IElement> GroupedCollisionElements { get; set; }
        public List<StaticLight> StaticLights { get; set; }
    }
}
