/*
 * Wraps a single muted player for a non-positional sound. Each Play stops the player, rewinds it
 * and replays the file at the fixed volume.
 */
using Sound.Contracts;
using System;
using System.Windows.Media;

namespace Sound
{
    public class MediaPlayerWrapper : ISound
    {
        private MediaPlayer _player;
        private double _volume;

        public MediaPlayerWrapper(string soundFileName, double volume)
        {
            _volume = volume;
            _player = new MediaPlayer();
            _player.Volume = 0;
            _player.Open(new Uri(soundFileName, UriKind.Relative));

        }

        void ISound.Play()
        {
            // Stopping first means a new Play cuts off and restarts a sound that is still playing,
            // rather than letting it continue.
            _player.Stop();
            _player.Position = TimeSpan.Zero;
            _player.Volume = _volume;
            _player.Play();
        }

        /// <summary>
        /// The position is ignored, so the volume stays at the value given to the constructor.
        /// </summary>
        void ISound.SetPosition(float x, float y, float z)
        {

        }

        void ISound.Stop()
        {
            _player.Stop();
        }
    }
}
