/*
 * Builds the scripted on-screen text for each level as a list of TextEvent objects.
 * getTextEventsConfig maps a level index to one of eighteen private builders, one per level. Each
 * builder allocates a new list, appends its entries in order and returns it, so no state is shared
 * between calls and a caller may change a returned list freely. Every entry passes a string, a
 * first Vector2 whose X is below its Y, and a second Vector2 of coordinates. The levels chain and
 * stagger the first vector like start and end times. Multi-line passages are built from several
 * entries that share a first vector, with Y stepping down by a fixed gap.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Virus.Levels
{
    /// <summary>
    /// Holds no fields, so every list comes straight from the literals below.
    /// </summary>
    public static class TextEvents
    {
        // Return a list of all of the text events for a given level
        public static List<Renderables.TextEvent> getTextEventsConfig(Game1 controller, int level)
        {
            // Level indices run 0 to 17 and titles count from one, so index n shows "Level n+1";
            // for example level 5 returns the list titled "Level 6: The Surround".
            switch (level)
            {
                case 0:
                    return getTextEvents0(controller);
                case 1:
                    return getTextEvents1(controller);
                case 2:
                    return getTextEvents2(controller);
                case 3:
                    return getTextEvents3(controller);
                case 4:
                    return getTextEvents4(controller);
                case 5:
                    return getTextEvents5(controller);
                case 6:
                    return getTextEvents6(controller);
                case 7:
                    return getTextEvents7(controller);
                case 8:
                    return getTextEvents8(controller);
                case 9:
                    return getTextEvents9(controller);
                case 10:
                    return getTextEvents10(controller);
                case 11:
                    return getTextEvents11(controller);
                case 12:
                    return getTextEvents12(controller);
                case 13:
                    return getTextEvents13(controller);
                case 14:
                    return getTextEvents14(controller);
                case 15:
                    return getTextEvents15(controller);
                case 16:
                    return getTextEvents16(controller);
                case 17:
                    return getTextEvents17(controller);
                // Any index outside 0 to 17, such as -1 or 18, falls back to the tutorial list
                // instead of throwing or returning null.
                default:
                    return getTextEvents0(controller);
            }

        }

        // Tutorial
        private static List<Renderables.TextEvent> getTextEvents0(Game1 controller)
        {
            // The tutorial is the longest script here: nine entries whose first vectors start at
            // 2000 and climb to 34000, so each instruction appears after the one before. Paired
            // lines, such as the select and transfer pair, start 500 apart but end together, and
            // the second sits 25 lower in Y, just under the first.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 1: The Tutorial", new Vector2(2000, 6000), new Vector2(575, 150)));
            returnVal.Add(new Renderables.TextEvent("You control the red planets.", new Vector2(7000, 12000), new Vector2(425, 195)));
            returnVal.Add(new Renderables.TextEvent("Press A on your planet to select it,", new Vector2(13000, 19000), new Vector2(525, 525)));
            returnVal.Add(new Renderables.TextEvent("then press A on another planet to transfer satellites.", new Vector2(13500, 19000), new Vector2(450, 550)));
            returnVal.Add(new Renderables.TextEvent("If your target is an enemy, you capture it.", new Vector2(19000, 25000), new Vector2(425, 550)));
            returnVal.Add(new Renderables.TextEvent("If your target is one of your planets, you reinforce it.", new Vector2(19500, 25000), new Vector2(425, 575)));
            returnVal.Add(new Renderables.TextEvent("You win once you control the whole galaxy.", new Vector2(25000, 30000), new Vector2(480, 525)));
            returnVal.Add(new Renderables.TextEvent("You lose the game if all your planets are taken.", new Vector2(29600, 34000), new Vector2(460, 525)));
            // The closing line starts at 34000, exactly where the loss warning ends, so the two
            // never share the screen.
            returnVal.Add(new Renderables.TextEvent("Good luck.", new Vector2(34000, 38000), new Vector2(590, 150)));
            return returnVal;
        }
        
        // Quartet
        private static List<Renderables.TextEvent> getTextEvents1(Game1 controller)
        {
            // Levels with no scripted dialogue still return a one-entry list holding just the
            // title. It uses the same 2000 to 6000 pair as every other title in this class, so no
            // builder returns an empty list.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 2: The Quartet", new Vector2(2000, 6000), new Vector2(575, 325)));
            return returnVal;
        }

        // Pentagram
        private static List<Renderables.TextEvent> getTextEvents2(Game1 controller)
        {
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 3: The Pentagram", new Vector2(2000, 6000), new Vector2(550, 200)));
            return returnVal;
        }

        // Mirror
        private static List<Renderables.TextEvent> getTextEvents3(Game1 controller)
        {
            // After the opening question, the replies chain end to start (15000 to 19000, 19000 to
            // 23000 and so on) at the same point 820,600. Each reply therefore replaces the last
            // in place rather than stacking.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 4: The Mirror", new Vector2(2000, 6000), new Vector2(560, 190)));
            returnVal.Add(new Renderables.TextEvent("\"Magic mirror on the wall, who is the fairest one of all?\"", new Vector2(8000, 15000), new Vector2(100, 600)));
            returnVal.Add(new Renderables.TextEvent("\"Famed is thy beauty, Majesty.\"", new Vector2(15000, 19000), new Vector2(820, 600)));
            returnVal.Add(new Renderables.TextEvent("\"But hold, a lovely maid I see.\"", new Vector2(19000, 23000), new Vector2(820, 600)));
            returnVal.Add(new Renderables.TextEvent("\"Rags cannot hide her gentle grace.\"", new Vector2(23000, 27000), new Vector2(820, 600)));
            returnVal.Add(new Renderables.TextEvent("\"Alas, she is more fair than thee.\"", new Vector2(27000, 31000), new Vector2(820, 600)));
            return returnVal;
        }

        // Race
        private static List<Renderables.TextEvent> getTextEvents4(Game1 controller)
        {
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 5: The Race", new Vector2(2000, 6000), new Vector2(560, 170)));
            return returnVal;
        }

        // Surround
        private static List<Renderables.TextEvent> getTextEvents5(Game1 controller)
        {
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 6: The Surround", new Vector2(2000, 6000), new Vector2(550, 200)));
            return returnVal;
        }

        // Blitz
        private static List<Renderables.TextEvent> getTextEvents6(Game1 controller)
        {
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 7: The Blitz", new Vector2(2000, 6000), new Vector2(575, 200)));
            return returnVal;
        }

        // Holy Grail
        private static List<Renderables.TextEvent> getTextEvents7(Game1 controller)
        {
            // The two caption lines start 500 apart and share the 12000 end, and they are placed
            // 135 apart in Y rather than as adjacent rows.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 8: The Holy Grail", new Vector2(2000, 6000), new Vector2(520, 335)));
            returnVal.Add(new Renderables.TextEvent("There it stands,", new Vector2(7000, 12000), new Vector2(275, 270)));
            returnVal.Add(new Renderables.TextEvent("like a holy relic.", new Vector2(7500, 12000), new Vector2(272, 405)));
            return returnVal;
        }

        // Barreaux
        private static List<Renderables.TextEvent> getTextEvents8(Game1 controller)
        {
            // The three verse lines step down by 23 in Y (330, 353, 376) at a fixed X of 100. The
            // third starts 2000 later than the first two, but all three end at 20000.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 9: Barreaux", new Vector2(2000, 6000), new Vector2(560, 235)));
            returnVal.Add(new Renderables.TextEvent("Je suis prisonnier", new Vector2(8000, 20000), new Vector2(100, 330)));
            returnVal.Add(new Renderables.TextEvent("D'une cage aux barreaux de vers", new Vector2(8000, 20000), new Vector2(100, 353)));
            returnVal.Add(new Renderables.TextEvent("Enfer poetique", new Vector2(10000, 20000), new Vector2(100, 376)));
            return returnVal;
        }

        // Cool Gang
        private static List<Renderables.TextEvent> getTextEvents9(Game1 controller)
        {
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 10: The Cool Gang", new Vector2(2000, 6000), new Vector2(525, 200)));
            // The subtitle's pair, 6000 to 15000, overlaps both exchanges that follow, so it stays
            // up while they play.
            returnVal.Add(new Renderables.TextEvent("Based on a true story.", new Vector2(6000, 15000), new Vector2(525, 80)));
            returnVal.Add(new Renderables.TextEvent("The poor thing asked:", new Vector2(8000, 13000), new Vector2(255, 360)));
            returnVal.Add(new Renderables.TextEvent("\"Will you be my friend?\"", new Vector2(8500, 13000), new Vector2(245, 387)));
            // The quoted reply and its trailing text are assembled on one row: X 810 and X 855
            // share Y 270, and the suffix starts 400 later.
            returnVal.Add(new Renderables.TextEvent("\"No.\"", new Vector2(13000, 17000), new Vector2(810, 270)));
            returnVal.Add(new Renderables.TextEvent(", they replied.", new Vector2(13400, 17000), new Vector2(855, 270)));
            return returnVal;
        }

        // Afternoon Tea
        private static List<Renderables.TextEvent> getTextEvents10(Game1 controller)
        {
            // The second line starts at 6000, the value at which the title ends, so it follows the
            // title with no gap.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 11: Afternoon Tea", new Vector2(2000, 6000), new Vector2(560, 235)));
            returnVal.Add(new Renderables.TextEvent("Because there's nothing wrong in relaxing from time to time.", new Vector2(6000, 14000), new Vector2(360, 550)));
            return returnVal;
        }

        // Four Seasons
        private static List<Renderables.TextEvent> getTextEvents11(Game1 controller)
        {
            // The four quoted lines chain back to back in 7000-long spans (8000, 15000, 22000,
            // 29000, ending at 36000), all at Y 60. They begin after the title's 6000 end, so they
            // never overlap it. X shifts per line between 220 and 300.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 12: The Four Seasons", new Vector2(2000, 6000), new Vector2(540, 70)));
            returnVal.Add(new Renderables.TextEvent("\"We tread the icy path slowly and cautiously, for fear of tripping and falling.\"", new Vector2(8000, 15000), new Vector2(300, 60)));
            returnVal.Add(new Renderables.TextEvent("\"Then turn abruptly, slip, crash on the ground and, rising, hasten on across the ice lest it cracks up.\"", new Vector2(15000, 22000), new Vector2(220, 60)));
            returnVal.Add(new Renderables.TextEvent("\"We feel the chill north winds coarse through the home despite the locked and bolted doors...\"", new Vector2(22000, 29000), new Vector2(240, 60)));
            returnVal.Add(new Renderables.TextEvent("\"This is winter, which nonetheless brings its own delights.\"  -Vivaldi (1678-1741)", new Vector2(29000, 36000), new Vector2(270, 60)));
            return returnVal;
        }
        
        // Trenches
        private static List<Renderables.TextEvent> getTextEvents12(Game1 controller)
        {
            // Dialogue runs in four groups, each sharing one pair (8000 to 16000, 16000 to 24000,
            // 24000 to 30000, 30000 to 38000). Rows stack at Y 560, 585 and 610, so each group
            // replaces the previous one as a block.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 13: The Trenches", new Vector2(2000, 6000), new Vector2(550, 300)));
            returnVal.Add(new Renderables.TextEvent("One famous truce was the Christmas", new Vector2(8000, 16000), new Vector2(450, 560)));
            returnVal.Add(new Renderables.TextEvent("truce between British and German soldiers", new Vector2(8000, 16000), new Vector2(450, 585)));
            returnVal.Add(new Renderables.TextEvent("in the winter of 1914 on the front near Armentieres.", new Vector2(8000, 16000), new Vector2(450, 610)));
            returnVal.Add(new Renderables.TextEvent("German soldiers began singing Christmas carols", new Vector2(16000, 24000), new Vector2(450, 560)));
            returnVal.Add(new Renderables.TextEvent("and soon soldiers left their trenches.", new Vector2(16000, 24000), new Vector2(450, 585)));
            returnVal.Add(new Renderables.TextEvent("The soldiers exchanged gifts and stories,", new Vector2(24000, 30000), new Vector2(450, 560)));
            returnVal.Add(new Renderables.TextEvent("and played several games of football.", new Vector2(24000, 30000), new Vector2(450, 585)));
            returnVal.Add(new Renderables.TextEvent("The commanders of the warring nations", new Vector2(30000, 38000), new Vector2(450, 560)));
            returnVal.Add(new Renderables.TextEvent("disapproved of this cease fire,", new Vector2(30000, 38000), new Vector2(450, 585)));
            returnVal.Add(new Renderables.TextEvent("and the British court-martialed several of their soldiers.", new Vector2(30000, 38000), new Vector2(450, 610)));
            // After the last group ends at 38000 nothing is scheduled until 90000. Then these two
            // entries follow back to back, 90000 to 94000 and 94000 to 100000.
            returnVal.Add(new Renderables.TextEvent("You're still here?", new Vector2(90000, 94000), new Vector2(575, 300)));
            returnVal.Add(new Renderables.TextEvent("Count yourself lucky that there are no rats.", new Vector2(94000, 100000), new Vector2(450, 560)));
            return returnVal;
        }

        // All Alone
        private static List<Renderables.TextEvent> getTextEvents13(Game1 controller)
        {
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 14: All Alone", new Vector2(2000, 6000), new Vector2(550, 300)));
            return returnVal;
        }

        // Hiroshima
        private static List<Renderables.TextEvent> getTextEvents14(Game1 controller)
        {
            // Apart from the title, text starts late, at 56500. The quote is split across one row
            // at Y 300, with its second half at X 825 starting 2000 later. The attribution sits 22
            // lower and further right, and all three end together at 72000.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 15: Hiroshima", new Vector2(2000, 6000), new Vector2(555, 600)));
            returnVal.Add(new Renderables.TextEvent("\"Now I am become Death,", new Vector2(56500, 72000), new Vector2(200, 300)));
            returnVal.Add(new Renderables.TextEvent("the destroyer of worlds.\"", new Vector2(58500, 72000), new Vector2(825, 300)));
            returnVal.Add(new Renderables.TextEvent("-Oppenheimer", new Vector2(58500, 72000), new Vector2(925, 322)));
            return returnVal;
        }

        // Forest of Stars
        private static List<Renderables.TextEvent> getTextEvents15(Game1 controller)
        {
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 16: A Forest of Stars", new Vector2(2000, 6000), new Vector2(545, 600)));
            // This entry starts at 55000, leaving a long stretch after the title with no text.
            returnVal.Add(new Renderables.TextEvent("It spreads like a wildfire, ravaging everything on its path.", new Vector2(55000, 70000), new Vector2(350, 600)));
            return returnVal;
        }

        // Trinity
        private static List<Renderables.TextEvent> getTextEvents16(Game1 controller)
        {
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("Level 17: Trinity", new Vector2(2000, 6000), new Vector2(587, 325)));
            return returnVal;
        }

        // The End
        private static List<Renderables.TextEvent> getTextEvents17(Game1 controller)
        {
            // This is the only title without a level number. The four passage lines start 5000
            // apart (7000, 12000, 17000, 22000) and all end at 32000, so they accumulate on screen
            // as two stacked pairs, at Y 220 and 245 and then at Y 430 and 455.
            List<Renderables.TextEvent> returnVal = new List<Renderables.TextEvent>();
            returnVal.Add(new Renderables.TextEvent("The End Times", new Vector2(2000, 6000), new Vector2(585, 250)));
            returnVal.Add(new Renderables.TextEvent("\"And the voices in the waves are always whispering to Florence,", new Vector2(7000, 32000), new Vector2(375, 220)));
            returnVal.Add(new Renderables.TextEvent("in their ceaseless murmuring, of love - of love, eternal and illimitable,", new Vector2(12000, 32000), new Vector2(345, 245)));
            returnVal.Add(new Renderables.TextEvent("not bounded by the confines of this world, or by the end of time,", new Vector2(17000, 32000), new Vector2(375, 430)));
            returnVal.Add(new Renderables.TextEvent("but ranging still, beyond the sea, beyond the sky, to the invisible country far away.\"", new Vector2(22000, 32000), new Vector2(305, 455)));
            return returnVal;
        }
    }
}
