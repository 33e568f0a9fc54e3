/*
 * Wraps the media player: it loads a song by content path and plays, stops or pauses it, and can
 * switch tracks by fading out the current one. fadeOut only arms the fade. Update must then be
 * called each frame with the elapsed time. When the volume reaches zero, Update loads and starts
 * the queued song and restores the stored volume.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Virus
{
    public class AudioController
    {
        Song music;
        Game1 gameCtrl;
        public string currentSong;
        private float timer;
        private float fadeTimer;
        private bool fading;
        public float volume;
        string nextSong;

        public AudioController( Game1 manager)
        {
            gameCtrl = manager;
            MediaPlayer.Volume = 1.0f;
            MediaPlayer.IsRepeating = true;
            volume = 1.0f;
            fading = false;
        }

        public void loadSong(string file)
        {
            music = gameCtrl.Content.Load<Song>(file);
            currentSong = file;
        }

        public void fadeOut(float time, string next)
        {
            fadeTimer = time;
            timer = 0f;
            fading = true;
            nextSong = next;
        }

        public void play()
        {
            MediaPlayer.Play(music);
        }

        public void stop()
        {
            MediaPlayer.Stop();
        }

        public void pause()
        {
            MediaPlayer.Pause();
        }

        public bool isPlayingIntro()
        {
            // True only while the last path passed to loadSong is the intro track.
            return currentSong == "Music\\intro";
        }

        public void Update(float deltaTime)
        {
            if( fading )
            {
                timer += deltaTime;

                // Fraction of the fade elapsed, capped at the target volume. With fadeTimer 2000
                // and 1000 elapsed, change is 0.5 and a full volume drops to half. The rate
                // ignores volume, so at volume 0.5 silence comes at 1000.
                float change = timer / fadeTimer;
                if (change > volume) change = volume;

                MediaPlayer.Volume = volume - change;


                if( change >= volume )
                {
                    loadSong(nextSong);
                    play();
                    fading = false;
                    // Restores the stored volume for the new song, since the fade left playback at
                    // zero.
                    MediaPlayer.Volume = volume;
                }
            }
        }
    }
}
