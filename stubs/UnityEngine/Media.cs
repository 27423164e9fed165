// Stands in for the Unity engine: what a player sees and hears, written as lines of text.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            if (enabled)
            {
                Console.WriteLine(FormattableString.Invariant($"sound: {clip.name} at volume {AudioListener.volume}"));
            }
        }
    }

    public static class AudioListener
    {
        static float level = 1;

        public static float volume
        {
            get { return level; }
            set { Engine.Change(ref level, value, FormattableString.Invariant($"volume: {value}")); }
        }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
            Console.WriteLine(this.name + " animator: " + name);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float fieldOfView;
    }

    public class SpriteRenderer : Component
    {
        Sprite shown;

        public Sprite sprite
        {
            get { return shown; }
            // Setting null throws here, because the log line reads the sprite's name, whereas
            // Unity accepts a null sprite.
            set { Engine.Change(ref shown, value, name + " sprite: " + value.name); }
        }
    }
}
