/*
 * Sound contracts: positional sounds, a listener that turns distance into volume, music tracks,
 * and a loader that exposes its sounds keyed by SoundType.
 */
using System.Collections.Generic;

namespace Sound.Contracts
{
    public interface ISound
    {
        void Play();

        void SetPosition(float x, float y, float z);

        void Stop();
    }

    /// <summary>
    /// The listener: positional sounds take their volume from the distance to it.
    /// </summary>
    public interface IEar
    {
        void SetPosition(double x, double y, double z);

        /// <summary>
        /// Takes only X and Z, so height plays no part. SoundTests place the ear at Y 5 and still
        /// get full volume at the same X and Z.
        /// </summary>
        double GetVolume(double positionX, double positionZ);
    }

    public interface IMusic
    {
        void OpenTrack(string fileName);

        void Play();

        void Stop();
    }

    public interface ISoundLoader
    {
        void LoadSounds();

        IReadOnlyDictionary<SoundType, ISound> GetDictionary();
    }

    public enum SoundType
    {
        SOUND_MAIN_FIST_ON,
        SOUND_MAIN_FIST_ON_HIT,
        SOUND_MAIN_PISTOL,
        SOUND_UP_UZI,
        SOUND_UP_ROCKET_LAUNCHER,
        SOUND_UP_MINIGUN,
        SOUND_UP_ATOMATIC_MINIGUN,
        SOUND_UP_GRENADE,
        SOUND_DOWN_EXPLODE,
        SOUND_DOWN_PISTOL,
        SOUND_DOWN_ROCKET,
        SOUND_DOWN_MINIGUN,
        SOUND_DOWN_ATOMATIC_MINIGUN,
        SOUND_DOWN_UZI,
        SOUND_DOWN_FLAME_THROWER,
        ENEMY_SOUND_RANGED_ATTACK
    }
}
