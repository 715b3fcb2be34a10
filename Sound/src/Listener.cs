/*
 * Stores a listener position and turns the horizontal distance to a sound into a volume. The
 * volume falls linearly from _volume at the listener to zero at _maxDistance.
 */
using Sound.Contracts;
using System;

namespace Sound
{
    public class Listener : IEar
    {
        private double _x;
        private double _y;
        private double _z;

        private double _maxDistance;
        private double _volume;

        public Listener(double maxDistance, double volume)
        {
            _maxDistance = maxDistance;
            _volume = volume;
        }

        void IEar.SetPosition(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        double IEar.GetVolume(double positionX, double positionZ)
        {

            // Uses only the x and z axes. The y value stored by SetPosition plays no part.
            double range = Math.Sqrt(((positionX - _x) * (positionX - _x)) + ((positionZ - _z) * (positionZ - _z)));
            // Clamping keeps the result at zero or above. With _maxDistance 100 and _volume 1, a
            // range of 25 gives 0.75 and a range of 150 gives 0. A _maxDistance of 0 yields NaN.
            if (range > _maxDistance)
            {
                range = _maxDistance;
            }
            return (1 - range / _maxDistance) * _volume;
        }
    }
}
