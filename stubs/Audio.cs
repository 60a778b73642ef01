// Stand-in for Unity's audio (AudioSource, AudioClip): nothing is heard; a sound or a music track
// that starts is printed, and a source plays for its clip's length.
namespace UnityEngine
{
    /// <summary>A blank placeholder clip with a name and a length.</summary>
    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        double until;

        public bool isPlaying { get { return Engine.clock < until; } }

        public void Play()
        {
            Engine.Show((loop ? "music " : "sound ") + clip.name);
            until = loop ? double.MaxValue : Engine.clock + clip.length;
        }

        public void PlayOneShot(AudioClip c)
        {
            Engine.Show("sound " + c.name);
            until = System.Math.Max(until, Engine.clock + c.length);
        }

        public void Stop()
        {
            until = 0;
        }
    }
}
