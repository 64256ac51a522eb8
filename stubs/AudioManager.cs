// Stand-in for the DigitalRuby sound manager, not a sound player: it is there in every scene and
// prints what it would play.
using System;

namespace DigitalRuby.SoundManagerNamespace
{
    public class AudioManager : UnityEngine.Object
    {
        public static readonly AudioManager Instance = new AudioManager();
        public void PlayMusic(string name) => Console.WriteLine("AudioManager PlayMusic " + name);
        public void PlaySound(string name) => Console.WriteLine("AudioManager PlaySound " + name);
    }
}
