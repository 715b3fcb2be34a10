/*
 * Plays a non-positional sound through two players that share one file. Each Play switches to the
 * other player and starts it at full _volume without stopping the previous one, so consecutive
 * plays can overlap.
 */
using System;
using System.Threading;
using Sound.Contracts;
using System.Windows.Media;

namespace Sound
{
    // Этот класс открывает 2 плейера, и чтобы они не издавали звук одновременно, они чередуются
    public class PlayerDoubleMediaPlayer : ISound
    {
        private MediaPlayer[] _players;
        /// <summary>
        /// Starts at 0, so the first Play uses player 1.
        /// </summary>
        private int _index;
        private double _volume;

        public PlayerDoubleMediaPlayer(string soundFileName, double volume)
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
        }

        void ISound.Play()
        {
            // With _index at 1 this call plays player 0, and the next call plays player 1.
            _index = _index != 0 ? 0 : 1;

            _players[_index].Position = TimeSpan.Zero;
            // Set on every play because both players were opened at volume 0.
            _players[_index].Volume = _volume;
            _players[_index].Play();
        }

        /// <summary>
        /// The position is ignored; the volume is fixed.
        /// </summary>
        void ISound.SetPosition(float x, float y, float z)
        {
        }

        void ISound.Stop()
        {
            // Stops only the player used by the last Play.
            _players[_index].Stop();
        }
    }
}
