/*
 * Listener(100, 0.8) at (10, 5, 10): ground distance 25 gives 0.6, distance 50 gives 0.4, and
 * beyond 100 gives 0.
 */
using Sound;
using Sound.Contracts;
using Xunit;

namespace Tests
{
    public class SoundTests
    {
        [Fact]
        public void ListenerVolumeFallsWithDistanceOnTheGroundAndStopsAtZero()
        {
            IEar ear = new Listener(100, 0.8);
            ear.SetPosition(10, 5, 10);

            Assert.Equal(0.8, ear.GetVolume(10, 10), 6);
            Assert.Equal(0.6, ear.GetVolume(10, 35), 6);
            Assert.Equal(0.4, ear.GetVolume(40, 50), 6);
            Assert.Equal(0, ear.GetVolume(500, 10), 6);
        }
    }
}
