/*
 * Builds, once, the table from SoundType to ISound that GetDictionary returns. Main and up sounds
 * get fixed-volume wrappers; down and enemy sounds get two-player wrappers whose volume comes from
 * the shared IEar. LoadSounds must run before GetDictionary, which otherwise returns null.
 */
using Sound.Contracts;
using System.Threading;
using System.Collections.Generic;

namespace Sound
{
    public class SoundDictionary : ISoundLoader
    {
        private Dictionary<SoundType, ISound> _sounds;
        private double _volume;
        private IEar _ear;
        /// <summary>
        /// Guards LoadSounds so that later calls return at once and keep the existing instances.
        /// </summary>
        private bool _loaded;

        public SoundDictionary(double volume, IEar ear)
        {
            _volume = volume;
            _ear = ear;
        }

        public void LoadSounds()
        {
            if (_loaded)
            {
                return;
            }
            // The flag is set before building, so a call that throws partway leaves _loaded true
            // and _sounds partly filled.
            _loaded = true;
            // Each SoundType may appear only once, because Dictionary.Add throws on a duplicate
            // key. Pistol.wav, rocket.wav, MG.wav and AtomaticMG.wav each back two separate
            // entries, and each entry has its own players.
            _sounds = new Dictionary<SoundType, ISound>();
            // Вспомогательны звуки
            _sounds.Add(SoundType.SOUND_MAIN_FIST_ON, new MediaPlayerWrapper(@"Content\Sound\Fist.wav", _volume));
            // The 16 entries with 300 ms pauses after 15 of them and 500 ms after the last add
            // 5000 ms. The 9 two-player constructors add another 900 ms, so loading blocks the
            // calling thread for about 5.9 seconds.
            Thread.Sleep(300);
            _sounds.Add(SoundType.SOUND_MAIN_FIST_ON_HIT, new MediaPlayerWrapper(@"Content\Sound\FistHit.wav", _volume));
            Thread.Sleep(300);
            _sounds.Add(SoundType.SOUND_MAIN_PISTOL, new MediaPlayerWrapper(@"Content\Sound\Pistol.wav", _volume));
            Thread.Sleep(300);

            // Звуки оружия
            _sounds.Add(SoundType.SOUND_UP_UZI, new PlayerDoubleMediaPlayer(@"Content\Sound\Uzi.wav", _volume));
            Thread.Sleep(300);

            _sounds.Add(SoundType.SOUND_UP_ROCKET_LAUNCHER, new MediaPlayerWrapper(@"Content\Sound\rocket.wav", _volume));
            Thread.Sleep(300);

            _sounds.Add(SoundType.SOUND_UP_MINIGUN, new MediaPlayerWrapper(@"Content\Sound\MG.wav", _volume));
            Thread.Sleep(300);

            _sounds.Add(SoundType.SOUND_UP_ATOMATIC_MINIGUN, new MediaPlayerWrapper(@"Content\Sound\AtomaticMG.wav", _volume));
            Thread.Sleep(300);
            _sounds.Add(SoundType.SOUND_UP_GRENADE, new MediaPlayerWrapper(@"Content\Sound\grenade.wav", _volume));
            Thread.Sleep(300);
            // From here on, each entry receives the shared _ear, so its volume depends on
            // SetPosition being called before Play.
            _sounds.Add(SoundType.SOUND_DOWN_EXPLODE, new DoubleMediaPlayerWrapper(@"Content\Sound\expl.wav", _volume, _ear));
            Thread.Sleep(300);

            _sounds.Add(SoundType.SOUND_DOWN_PISTOL, new DoubleMediaPlayerWrapper(@"Content\Sound\Pistol.wav", _volume, _ear));
            Thread.Sleep(300);

            _sounds.Add(SoundType.SOUND_DOWN_ROCKET, new DoubleMediaPlayerWrapper(@"Content\Sound\rocket.wav", _volume, _ear));
            Thread.Sleep(300);

            _sounds.Add(SoundType.SOUND_DOWN_MINIGUN, new DoubleMediaPlayerWrapper(@"Content\Sound\MG.wav", _volume, _ear));
            Thread.Sleep(300);
            _sounds.Add(SoundType.SOUND_DOWN_ATOMATIC_MINIGUN, new DoubleMediaPlayerWrapper(@"Content\Sound\AtomaticMG.wav", _volume, _ear));
            Thread.Sleep(300);
            _sounds.Add(SoundType.SOUND_DOWN_UZI, new DoubleMediaPlayerWrapper(@"Content\Sound\UziNinja.wav", _volume, _ear));
            Thread.Sleep(300);

            _sounds.Add(SoundType.SOUND_DOWN_FLAME_THROWER, new DoubleMediaPlayerWrapper(@"Content\Sound\flame.wav", _volume, _ear));
            Thread.Sleep(300);
            // Звуки противников
            _sounds.Add(SoundType.ENEMY_SOUND_RANGED_ATTACK, new DoubleMediaPlayerWrapper(@"Content\Sound\dogbark.wav", _volume, _ear));
            Thread.Sleep(500);
        }

        public IReadOnlyDictionary<SoundType, ISound> GetDictionary()
        {
            // Returns the live dictionary as a read-only view; before LoadSounds it is null.
            return _sounds;
        }
    }
}
