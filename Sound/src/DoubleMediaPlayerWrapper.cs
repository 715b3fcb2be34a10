/*
 * Plays one sound file through two players, and each SetPosition call switches to the other player
 * and sets its volume from the listener distance. Because both players open muted, Play should
 * follow SetPosition, and the player left behind keeps sounding while the other takes over.
 */
using Sound.Contracts;
using System;
using System.Threading;
using System.Windows.Media;

namespace Sound
{
    public class DoubleMediaPlayerWrapper : ISound
    {
        /// <summary>
        /// Both players hold the same file. _index starts at 0 and selects the player that
        /// SetPosition chose last.
        /// </summary>
        private MediaPlayer[] _players;
        private int _index;
        private IEar _ear;
        private double _volume;

        public DoubleMediaPlayerWrapper(string soundFileName, double volume, IEar ear)
        {
            _volume = volume;
            _players = new MediaPlayer[2];
            _players[0] = new MediaPlayer();
            _players[0].Volume = 0;
            _players[0].Open(new Uri(soundFileName, UriKind.Relative));

            Thread.Sleep(100);

            _players[1] = new MediaPlayer();
            _players[1].Volume = 0;
            _players[1].Open(new Uri(soundFileName, UriKind.Relative));

            _ear = ear;
        }

        void ISound.Play()
        {
            // Rewinds so that a replay starts at the beginning. Until SetPosition has run once,
            // player 0 still has the volume 0 that the constructor gave it.
            _players[_index].Position = TimeSpan.Zero;
            _players[_index].Play();
        }

        void ISound.SetPosition(float x, float y, float z)
        {

            // Flips 0 to 1 and 1 to 0 before setting the volume, so the player being set up is
            // never the one last played. The y coordinate is not used.
            _index = _index != 0 ? 0 : 1;
            // For example, an ear volume of 0.5 and a _volume of 0.8 give a volume of 0.4.
            _players[_index].Volume = _ear.GetVolume(x, z) * _volume;
        }

        void ISound.Stop()
        {
            // Stops only the current player, so the other one may still be sounding.
            _players[_index].Stop();
        }
    }
}
