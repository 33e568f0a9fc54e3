/*
 * Builds the starting planet layout for each level. The public entry point maps a zero-based level
 * index to one private builder per level. Each builder fills a new list with PlayablePlanet
 * objects, so every call hands out fresh instances and nothing is shared between calls. Each entry
 * passes, in order, the game controller, an integer code from 0 to 3, a float between 0.15 and
 * 0.87, and two integers. The last two span 120 to 1080 and 65 to 545 across all levels here.
 */
using System.Collections.Generic;
using Virus.Renderables;

namespace Virus.Levels
{
    public static class LevelPlanets
    {
        /// <summary>
        /// Equals the 18 switch cases, indices 0 to 17. Adding a level means adding a case, a
        /// builder and raising this count together.
        /// </summary>
        public static int TotalLevels = 18;


        /// <summary>
        /// Dispatches on the zero-based index, so index 0 returns the layout its builder labels
        /// Level 1. The returned list is newly built on every call, so callers may modify it
        /// freely.
        /// </summary>
        public static List<PlayablePlanet> getPlanetsConfig(Game1 controller, int level)
        {
            switch (level)
            {
                case 0: return getPlanetsConfigLevel0(controller);
                case 1: return getPlanetsConfigLevel1(controller);
                case 2: return getPlanetsConfigLevel2(controller);
                case 3: return getPlanetsConfigLevel3(controller);
                case 4: return getPlanetsConfigLevel4(controller);
                case 5: return getPlanetsConfigLevel5(controller);
                case 6: return getPlanetsConfigLevel6(controller);
                case 7: return getPlanetsConfigLevel7(controller);
                case 8: return getPlanetsConfigLevel8(controller);
                case 9: return getPlanetsConfigLevel9(controller);
                case 10:return getPlanetsConfigLevel10(controller);
                case 11:return getPlanetsConfigLevel11(controller);
                case 12:return getPlanetsConfigLevel12(controller);
                case 13:return getPlanetsConfigLevel13(controller);
                case 14:return getPlanetsConfigLevel14(controller);
                case 15:return getPlanetsConfigLevel15(controller);
                case 16:return getPlanetsConfigLevel16(controller);
                case 17: return getPlanetsConfigLevel17(controller);


                // Any index outside 0..17, including negatives or 18, silently falls back to the
                // first layout rather than throwing.
                default: return getPlanetsConfigLevel0(controller);
            }
        }


        /// <summary>
        /// Smallest layout: three planets, one each of codes 1, 2 and 0, with the code-1 entry
        /// carrying the largest float, 0.8.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel0(Game1 controller)
        { //Level 1
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.8f, 500, 300));
            pl.Add(new PlayablePlanet(controller, 2, 0.2f, 750, 200));
            pl.Add(new PlayablePlanet(controller, 0, 0.5f, 750, 400));
            return pl;
        }

        /// <summary>
        /// Four planets on the corners of a rectangle, x 410 or 820 and y 180 or 450. The two
        /// code-2 entries sit on opposite corners with equal floats of 0.55.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel1(Game1 controller)
        { //Level 2
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.8f, 410, 180));
            pl.Add(new PlayablePlanet(controller, 2, 0.55f, 820, 180));
            pl.Add(new PlayablePlanet(controller, 3, 0.7f, 820, 450));
            pl.Add(new PlayablePlanet(controller, 2, 0.55f, 410, 450));
            return pl;
        }

        /// <summary>
        /// Six planets: two each of codes 2 and 3, one code 1 at the left with 0.8, and one code 0
        /// near the middle at (600, 280).
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel2(Game1 controller)
        { //Level 3
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.8f, 325, 240));
            pl.Add(new PlayablePlanet(controller, 2, 0.42f, 850, 225));
            pl.Add(new PlayablePlanet(controller, 3, 0.3f, 675, 100));
            pl.Add(new PlayablePlanet(controller, 2, 0.6f, 725, 475));
            pl.Add(new PlayablePlanet(controller, 3, 0.7f, 475, 500));
            pl.Add(new PlayablePlanet(controller, 0, 0.5f, 600, 280));
            return pl;
        }

        /// <summary>
        /// Five code-0 planets in a column at x = 600, y stepping 100 from 100 to 500. Floats rise
        /// to 0.6 at the centre and fall again. A code-1 planet flanks the column at x = 300 and a
        /// code-2 planet at x = 900.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel3(Game1 controller)
        { //Level 4
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.75f, 300, 300));
            pl.Add(new PlayablePlanet(controller, 0, 0.22f, 600, 100));
            pl.Add(new PlayablePlanet(controller, 0, 0.4f, 600, 200));
            pl.Add(new PlayablePlanet(controller, 0, 0.6f, 600, 300));
            pl.Add(new PlayablePlanet(controller, 0, 0.4f, 600, 400));
            pl.Add(new PlayablePlanet(controller, 0, 0.25f, 600, 500));
            pl.Add(new PlayablePlanet(controller, 2, 0.76f, 900, 300));
            return pl;
        }

        /// <summary>
        /// Two rows at y = 400 and y = 200, each with x stepping 200 from 150 to 950. The floats
        /// rise 0.15, 0.25, 0.35, 0.55, 0.75 along each row. Code 1 starts the lower row, and codes
        /// 2 fill the first two slots of the upper row.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel4(Game1 controller)
        { //Level 5
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.15f, 150, 400));
            pl.Add(new PlayablePlanet(controller, 0, 0.25f, 350, 400));
            pl.Add(new PlayablePlanet(controller, 0, 0.35f, 550, 400));
            pl.Add(new PlayablePlanet(controller, 0, 0.55f, 750, 400));
            pl.Add(new PlayablePlanet(controller, 0, 0.75f, 950, 400));
            pl.Add(new PlayablePlanet(controller, 2, 0.15f, 150, 200));
            pl.Add(new PlayablePlanet(controller, 2, 0.25f, 350, 200));
            pl.Add(new PlayablePlanet(controller, 0, 0.35f, 550, 200));
            pl.Add(new PlayablePlanet(controller, 0, 0.55f, 750, 200));
            pl.Add(new PlayablePlanet(controller, 0, 0.75f, 950, 200));
            return pl;
        }

        /// <summary>
        /// Code 2 sits at the centre (600, 320). Four code-1 planets surround it at x 400 or 800
        /// and y 320 ± 110. Two code-0 planets sit above and below at y 85 and 535.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel5(Game1 controller)
        { //Level 6
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 2, 0.77f, 600, 320));
            pl.Add(new PlayablePlanet(controller, 1, 0.48f, 800, 210));
            pl.Add(new PlayablePlanet(controller, 1, 0.48f, 400, 210));
            pl.Add(new PlayablePlanet(controller, 1, 0.48f, 800, 410));
            pl.Add(new PlayablePlanet(controller, 1, 0.48f, 400, 410));
            pl.Add(new PlayablePlanet(controller, 0, 0.63f, 600, 85));
            pl.Add(new PlayablePlanet(controller, 0, 0.63f, 600, 535));
            return pl;
        }

        /// <summary>
        /// Mirror-symmetric about x = 600: 120 pairs with 1080, 190 with 1010, 290 with 910, and
        /// 400 with 800. Each pair shares code and float, with a single code-2 planet in the
        /// middle, all on y = 320.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel6(Game1 controller)
        { //Level 7
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.5f, 120, 320));
            pl.Add(new PlayablePlanet(controller, 0, 0.33f, 190, 320));
            pl.Add(new PlayablePlanet(controller, 0, 0.4f, 290, 320));
            pl.Add(new PlayablePlanet(controller, 0, 0.5f, 400, 320));
            pl.Add(new PlayablePlanet(controller, 2, 0.6f, 600, 320));
            pl.Add(new PlayablePlanet(controller, 1, 0.5f, 1080, 320));
            pl.Add(new PlayablePlanet(controller, 0, 0.33f, 1010, 320));
            pl.Add(new PlayablePlanet(controller, 0, 0.4f, 910, 320));
            pl.Add(new PlayablePlanet(controller, 0, 0.5f, 800, 320));
            return pl;
        }

        /// <summary>
        /// Three planets: codes 1 and 2 stacked close together at x = 840 (y 240 and 360), and a
        /// lone code 0 far left at (290, 300).
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel7(Game1 controller)
        { //Level 8
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.85f, 840, 240));
            pl.Add(new PlayablePlanet(controller, 2, 0.87f, 840, 360));
            pl.Add(new PlayablePlanet(controller, 0, 0.75f, 290, 300));
            return pl;
        }

        /// <summary>
        /// Same seven positions as the index-5 layout, but the centre is now code 1 with 0.85 and
        /// all six surrounding planets are code 2.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel8(Game1 controller)
        { //Level 9
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.85f, 600, 320));
            pl.Add(new PlayablePlanet(controller, 2, 0.48f, 800, 210));
            pl.Add(new PlayablePlanet(controller, 2, 0.48f, 400, 210));
            pl.Add(new PlayablePlanet(controller, 2, 0.48f, 800, 410));
            pl.Add(new PlayablePlanet(controller, 2, 0.48f, 400, 410));
            pl.Add(new PlayablePlanet(controller, 2, 0.6f, 600, 85));
            pl.Add(new PlayablePlanet(controller, 2, 0.6f, 600, 535));
            return pl;
        }

        /// <summary>
        /// Seven code-1 planets clustered at x 721 to 1000 and y 321 to 545, facing one large
        /// code-3 planet (0.84) in the upper left at (300, 170).
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel9(Game1 controller)
        { //Level 10
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.45f, 840, 430));
            pl.Add(new PlayablePlanet(controller, 1, 0.50f, 721, 483));
            pl.Add(new PlayablePlanet(controller, 1, 0.46f, 941, 372));
            pl.Add(new PlayablePlanet(controller, 1, 0.47f, 1000, 450));
            pl.Add(new PlayablePlanet(controller, 1, 0.37f, 751, 410));
            pl.Add(new PlayablePlanet(controller, 1, 0.33f, 800, 321));
            pl.Add(new PlayablePlanet(controller, 1, 0.35f, 875, 545));
            pl.Add(new PlayablePlanet(controller, 3, 0.84f, 300, 170));
            return pl;
        }

        /// <summary>
        /// Two planets mirrored about x = 600 at 400 and 800 on y = 320, with equal floats of 0.75.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel10(Game1 controller)
        { //Level 11
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.75f, 400, 320));
            pl.Add(new PlayablePlanet(controller, 0, 0.75f, 800, 320));
            return pl;
        }

        /// <summary>
        /// A 4 × 2 grid with columns at x 300, 500, 700 and 900 and rows at y 200 and 450. Each
        /// column holds one code (1, 0, 2, 3), and every float is 0.65.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel11(Game1 controller)
        { //Level 12
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.65f, 300, 200));
            pl.Add(new PlayablePlanet(controller, 1, 0.65f, 300, 450));
            pl.Add(new PlayablePlanet(controller, 0, 0.65f, 500, 200));
            pl.Add(new PlayablePlanet(controller, 0, 0.65f, 500, 450));
            pl.Add(new PlayablePlanet(controller, 2, 0.65f, 700, 200));
            pl.Add(new PlayablePlanet(controller, 2, 0.65f, 700, 450));
            pl.Add(new PlayablePlanet(controller, 3, 0.65f, 900, 200));
            pl.Add(new PlayablePlanet(controller, 3, 0.65f, 900, 450));
            return pl;
        }

        /// <summary>
        /// Mirrored about x = 600: 340 pairs with 860, and 440 with 760. Each side has one large
        /// planet at y = 280 backed by four small (0.35) planets at y 130 to 430 in steps of 100.
        /// Code 1 is on the left and code 3 on the right.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel12(Game1 controller)
        { //Level 13
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.8f, 340, 280));
            pl.Add(new PlayablePlanet(controller, 1, 0.35f, 440, 130));
            pl.Add(new PlayablePlanet(controller, 1, 0.35f, 440, 230));
            pl.Add(new PlayablePlanet(controller, 1, 0.35f, 440, 330));
            pl.Add(new PlayablePlanet(controller, 1, 0.35f, 440, 430));
            pl.Add(new PlayablePlanet(controller, 3, 0.75f, 860, 280));
            pl.Add(new PlayablePlanet(controller, 3, 0.35f, 760, 130));
            pl.Add(new PlayablePlanet(controller, 3, 0.35f, 760, 230));
            pl.Add(new PlayablePlanet(controller, 3, 0.35f, 760, 330));
            pl.Add(new PlayablePlanet(controller, 3, 0.35f, 760, 430));
            return pl;
        }

        /// <summary>
        /// One large code-1 planet at bottom centre (600, 475). Seven code-3 planets are strung
        /// across the top at y 80 to 148, and two code-2 planets sit at x 400 and 800 on y = 350.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel13(Game1 controller)
        { //Level 14
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.84f, 600, 475));
            pl.Add(new PlayablePlanet(controller, 3, 0.42f, 850, 100));
            pl.Add(new PlayablePlanet(controller, 3, 0.30f, 675, 120));
            pl.Add(new PlayablePlanet(controller, 3, 0.25f, 241, 124));
            pl.Add(new PlayablePlanet(controller, 3, 0.42f, 372, 148));
            pl.Add(new PlayablePlanet(controller, 3, 0.30f, 946, 80));
            pl.Add(new PlayablePlanet(controller, 3, 0.15f, 120, 95));
            pl.Add(new PlayablePlanet(controller, 3, 0.50f, 500, 140));
            pl.Add(new PlayablePlanet(controller, 2, 0.50f, 800, 350));
            pl.Add(new PlayablePlanet(controller, 2, 0.50f, 400, 350));
            return pl;
        }

        /// <summary>
        /// A column rises from (600, 300) to a code-1 planet at (600, 65). Two arms mirrored about
        /// x = 600 (645/555, 710/490, 790/410) end in code 2 on the right and code 3 on the left.
        /// The floats grow outward from 0.3 at the hub to about 0.7 at each tip.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel14(Game1 controller)
        { //Level 15
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 0, 0.3f, 600, 300));
            pl.Add(new PlayablePlanet(controller, 0, 0.4f, 600, 240));
            pl.Add(new PlayablePlanet(controller, 0, 0.55f, 600, 165));
            pl.Add(new PlayablePlanet(controller, 1, 0.71f, 600, 65));
            pl.Add(new PlayablePlanet(controller, 0, 0.4f, 645, 340));
            pl.Add(new PlayablePlanet(controller, 0, 0.55f, 710, 400));
            pl.Add(new PlayablePlanet(controller, 2, 0.7f, 790, 470));
            pl.Add(new PlayablePlanet(controller, 0, 0.4f, 555, 340));
            pl.Add(new PlayablePlanet(controller, 0, 0.55f, 490, 400));
            pl.Add(new PlayablePlanet(controller, 3, 0.7f, 410, 470));
            return pl;
        }

        /// <summary>
        /// The densest layout at 18 entries: one code-1 planet at (410, 470), fifteen small code-0
        /// planets with floats 0.24 to 0.35, and two code-3 planets in the upper right.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel15(Game1 controller)
        { //Level 16
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.3f, 410, 470));
            pl.Add(new PlayablePlanet(controller, 0, 0.27f, 700, 270));
            pl.Add(new PlayablePlanet(controller, 0, 0.33f, 650, 100));
            pl.Add(new PlayablePlanet(controller, 0, 0.35f, 500, 320));
            pl.Add(new PlayablePlanet(controller, 0, 0.25f, 250, 170));
            pl.Add(new PlayablePlanet(controller, 0, 0.3f, 380, 408));
            pl.Add(new PlayablePlanet(controller, 0, 0.27f, 570, 370));
            pl.Add(new PlayablePlanet(controller, 0, 0.24f, 750, 249));
            pl.Add(new PlayablePlanet(controller, 0, 0.34f, 400, 149));
            pl.Add(new PlayablePlanet(controller, 0, 0.3f, 318, 249));
            pl.Add(new PlayablePlanet(controller, 0, 0.26f, 780, 410));
            pl.Add(new PlayablePlanet(controller, 0, 0.28f, 518, 95));
            pl.Add(new PlayablePlanet(controller, 0, 0.29f, 635, 200));
            pl.Add(new PlayablePlanet(controller, 0, 0.32f, 450, 280));
            pl.Add(new PlayablePlanet(controller, 0, 0.28f, 590, 258));
            pl.Add(new PlayablePlanet(controller, 0, 0.3f, 680, 500));
            pl.Add(new PlayablePlanet(controller, 3, 0.26f, 750, 100));
            pl.Add(new PlayablePlanet(controller, 3, 0.21f, 800, 200));
            return pl;
        }

        /// <summary>
        /// Codes 1, 2 and 3 form a triangle at (600, 100), (300, 500) and (900, 500). The three
        /// code-0 planets sit at the midpoints of its sides. For example, the midpoint of (600,
        /// 100) and (900, 500) is (750, 300).
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel16(Game1 controller)
        { //Level 17
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.7f, 600, 100));
            pl.Add(new PlayablePlanet(controller, 2, 0.7f, 300, 500));
            pl.Add(new PlayablePlanet(controller, 3, 0.7f, 900, 500));
            pl.Add(new PlayablePlanet(controller, 0, 0.65f, 750, 300));
            pl.Add(new PlayablePlanet(controller, 0, 0.65f, 450, 300));
            pl.Add(new PlayablePlanet(controller, 0, 0.65f, 600, 500));
            return pl;
        }

        /// <summary>
        /// A small code-1 planet (0.3) at (600, 300), with four code-2 planets 200 away on each
        /// side. Two sit at x 400 and 800, and two at y 100 and 500, all with 0.5.
        /// </summary>
        private static List<PlayablePlanet> getPlanetsConfigLevel17(Game1 controller)
        { //Level 18
            List<PlayablePlanet> pl = new List<PlayablePlanet>();
            pl.Add(new PlayablePlanet(controller, 1, 0.3f, 600, 300));
            pl.Add(new PlayablePlanet(controller, 2, 0.5f, 800, 300));
            pl.Add(new PlayablePlanet(controller, 2, 0.5f, 400, 300));
            pl.Add(new PlayablePlanet(controller, 2, 0.5f, 600, 500));
            pl.Add(new PlayablePlanet(controller, 2, 0.5f, 600, 100));
            return pl;
        }


    }
}
