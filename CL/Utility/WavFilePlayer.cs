/*
 * Plays a wav file as soon as its path is assigned, making a new SoundPlayer for each assignment.
 */
using System.Media;

namespace CL.Utility
{
    /// <summary>
    /// 设置PathName即播放该wav文件
    /// </summary>
    public class WavFilePlayer
    {
        private SoundPlayer player;

        public string PathName
        {
            get { return player == null ? null : player.SoundLocation; }
            set
            {
                player = new SoundPlayer(value);
                // Returns without waiting for playback to finish. The getter gives the last path
                // assigned, or null before the first one.
                player.Play();
            }
        }
    }
}
