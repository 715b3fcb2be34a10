/*
 * Sorts level elements into an 8 by 8 grid over the field by their start X and Y. Each non-empty
 * cell is wrapped in one large, heavy floor brick whose SubElements are that cell's elements. The
 * result holds one group element per occupied cell, for use as grouped collision content. Every
 * input element is flagged as generated along the way.
 */
using System.Collections.Generic;
using BaseTypes;
using IOImplementation;
using IOInterface;

namespace LevelParser
{
    public class ElementGrouper
    {
        public List<IElement> GetGroupedList(IEnumerable<IElement> allElements, double lengthOfFieldX, double lengthOfFieldY)
        {
            var groupedList = new List<IElement>();

            // amount of groups in x and y direction
            const int amount = 8;

            // Example: a field 64 long in X gives cells 8 wide, so an element at X 20 lands in
            // column 2. Start positions from 0 up to just below the field length map to indices 0
            // to 7. An X equal to the field length gives index 8, which is outside the array.
            var lengthX = lengthOfFieldX / amount;
            var lengthY = lengthOfFieldY / amount;

            var world = new List<IElement>[amount][];
            for (var i = 0; i < amount; i++)
            {
                world[i] = new List<IElement>[amount];
                for (var j = 0; j < amount; j++) world[i][j] = new List<IElement>();
            }

            foreach (var element in allElements)
            {
                var i = (int)(element.StartPosition.PositionX / lengthX);
                var j = (int)(element.StartPosition.PositionY / lengthY);

                element.IsGenerated = true;

                // vending machines produce too much calculation work
                if (element.ElementTheme != ElementTheme.VendingMachineDown) world[i][j].Add(element);
            }

            for (var i = 0; i < amount; i++)
            {
                for (var j = 0; j < amount; j++)
                {
                    if (world[i][j].Count == 0) continue;
                    groupedList.Add(new ElementImplementation
                    {
                        IsGenerated = true,
                        ElementTheme = ElementTheme.Floor,
                        Orientation = Degree.Up,
                        Parameters = new PhysicalAppearance 
                        {
                            Height = 5,
                            Shape = Shape.Brick,
                            SideLengthX = lengthX,
                            SideLengthY = lengthY,
                            Weight = 100000,
                        },
                        StartPosition = new Position3D
                        {
                            PositionX = (i + 0.5) * lengthX,
                            PositionY = (j + 0.5) * lengthY,
                            PositionZ = 0
                        },
                        SubElements = world[i][j]
                    });
                }
            }

            return groupedList;
        }
    }
}
