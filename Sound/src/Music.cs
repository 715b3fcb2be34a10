/*
 * Loops a music track on one player. The end-of-media handler calls Play again, which rewinds and
 * restarts the track at the stored volume.
 */
using Sound.Contracts;
using System;
using System.Windows.Media;

namespace Sound
{
    public class Music : IMusic
    {
        private MediaPlayer _soundPlayer;

        private double _volume;

        public Music(string fileName, double volume)
        {
            _volume = volume;
            _soundPlayer = new MediaPlayer();
            _soundPlayer.Volume = 0;
            _soundPlayer.Open(new Uri(fileName, UriKind.Relative));
            // Because the handler is attached here, every track that finishes restarts, including
            // tracks opened later through OpenTrack.
            _soundPlayer.MediaEnded += MusicIsOver;
        }

        /// <summary>
        /// Does not start playback. Play must be called after the new file is opened.
        /// </summary>
        public void OpenTrack(string fileName)
        {
            _soundPlayer.Close();
            _soundPlayer.Open(new Uri(fileName, UriKind.Relative));
        }

        private void MusicIsOver(object sender, EventArgs e)
        {
            Play();
        }

        public void Stop()
        {
            // Pauses instead of stopping. Play still rewinds to zero, so resuming starts the track
            // from the beginning.
            _soundPlayer.Pause();
        }

        public void Play()
        {
            _soundPlayer.Position = TimeSpan.Zero;
            _soundPlayer.Volume = _volume;
            _soundPlayer.Play();
        }
    }
}
