// Stand-in for Unity's timeline player (UnityEngine.Playables): no timeline runs here; Play marks
// the director as playing.
namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour
    {
        public bool playing;

        public void Play()
        {
            playing = true;
        }
    }
}
