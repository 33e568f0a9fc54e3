/*
 * Maps a level index to the content path of the song played during that level, using a fixed table
 * and no stored state.
 */
using System;

using Virus.Levels;

namespace Virus.Levels
{
    public static class LevelMusic
    {
		/// <summary>
		/// Returns an asset path relative to the content root, where the doubled backslash in each
		/// literal gives one backslash separator. Several levels share a track: levels 0 and 2 both
		/// return the level0 song, and 3, 6, 8 and 13 all return level2.
		/// </summary>
		public static String getMusic(int level)
        {
            switch (level)
                {
                    case 0:
                        return "Music\\level0";
                    case 1:
                        return "Music\\level1";
                    case 2:
                        return "Music\\level0";
                    case 3:
                        return "Music\\level2";
                    case 4:
                        return "Music\\level1";
                    case 5:
                        return "Music\\level3";
                    case 6:
                        return "Music\\level2";
                    case 7:
                        return "Music\\grail";
                    case 8:
                        return "Music\\level2";
                    case 9:
                        return "Music\\level4";
                    case 10:
                        return "Music\\level4";
                    case 11: 
                        return "Music\\winter";
                    case 12:
                        return "Music\\trenches";
                    case 13: 
                        return "Music\\level2";
                    case 14:
                        return "Music\\fukushima";
                    case 15:
                        return "Music\\forest";
                    case 16:
                        return "Music\\level4";
                    case 17:
                        return "Music\\endtimes";
                    // Any index outside 0 to 17, including a negative one, falls back to the level
                    // 0 song, so a caller always gets a usable path.
                    default:
                        return "Music\\level0";
                }
        }
    }
}
