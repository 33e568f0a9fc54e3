/*
 * Drives the real game through each of its jobs with TestGame scripts. Each test is a local
 * iterator: every yield hands the game loop one frame or a nested step sequence, and the
 * assertions in between run on the game's live state. Input arrives through the virtual pad,
 * direct writes to cursorPos, and menu clicks by row. Screenshots are checked with Lit, which
 * looks for any bright pixel in a rectangle. Saves go to a storage folder per game, which two
 * tests carry over to a second run or seed with a save file.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Virus.States;
using Xunit;

namespace Virus.Tests
{
    /// <summary>One test for each job of the game, each a script run on the real Game1.</summary>
    public class GameJobTests
    {
        [Fact]
        public void IntroAndPressStartLeadToTheStartMenu()
        {
            TestGame.Play(Steps);
            IEnumerable Steps(TestGame g)
            {
                // A few updates let the game push its first state.
                yield return g.Until(() => g.Frames > 5);
                Assert.IsType<IntroState>(g.Top);
                yield return g.ToStartMenu();
                // Reaching the start menu leaves one state on the stack.
                Assert.Single(g.getStates());
                yield return g.Wait(30);
                yield return g.Shot();
                // Lit looks for any pixel in the 1280-wide back buffer whose R+G+B exceeds 90.
                Assert.True(g.Lit(360, 613, 300, 40), "trial text");
                Assert.False(g.Lit(410, 85, 400, 20), "no-save warning");
                Assert.True(g.Lit(720, 345, 40, 40), "planet");
            }
        }

        [Fact]
        public void NewGamePlaysLevelZero()
        {
            TestGame.Play(Steps);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                yield return g.ToLevel("startMenu", 0);
                var state = (MainGameState)g.Top;
                Assert.Equal(0, state.level);
                var start = g.cursorPos;
                // Holding the stick fully right for ten frames moves the cursor right; it is then
                // zeroed so it does not drift into later steps.
                g.Stick(1, 0);
                yield return g.Wait(10);
                g.Stick(0, 0);
                Assert.True(g.cursorPos.X > start.X);

                // mine is a planet of the purple player, and target is any planet that player does
                // not own.
                var mine = state.planets.First(p => p.player == Game1.PURPLE_PLAYER);
                var target = state.planets.First(p => p.player != Game1.PURPLE_PLAYER);
                g.cursorPos = new Vector2(mine.x, mine.y);
                yield return g.Wait(2);
                // Two frames pass with the cursor on each planet before A is pressed: the first
                // press is on mine, the second on target.
                yield return g.Press(Buttons.A);
                g.cursorPos = new Vector2(target.x, target.y);
                yield return g.Wait(2);
                yield return g.Press(Buttons.A);
                // The two presses leave an attack from mine on target in state.attacks.
                Assert.Contains(state.attacks, a => a.attacker == mine && a.defender == target);
                yield return g.Shot();
                Assert.True(g.Lit((int)mine.x - 10, (int)mine.y - 10, 20, 20), "own planet");
            }
        }

        [Fact]
        public void PauseResumesRestartsAndExits()
        {
            TestGame.Play(Steps);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                yield return g.ToLevel("startMenu", 0);
                var level = g.Top;
                // Start puts PauseState on top, and B returns to the very same level instance.
                yield return g.Press(Buttons.Start);
                Assert.IsType<PauseState>(g.Top);
                yield return g.Press(Buttons.B);
                Assert.Same(level, g.Top);

                yield return g.Press(Buttons.Start);
                // Pause menu row 1 restarts: a new MainGameState replaces the old one, leaving a
                // single state.
                yield return g.Click(g.Menu("pauseMenu"), 1);
                Assert.IsType<MainGameState>(g.Top);
                Assert.NotSame(level, g.Top);
                Assert.Single(g.getStates());

                yield return g.Press(Buttons.Start);
                // Row 2 of the pause menu goes back to the start menu, again as the only state.
                yield return g.Click(g.Menu("pauseMenu"), 2);
                Assert.IsType<StartMenuState>(g.Top);
                Assert.Single(g.getStates());
            }
        }

        [Fact]
        public void HoldingEveryPlanetWinsAndContinues()
        {
            TestGame.Play(Steps);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                yield return g.ToLevel("startMenu", 0);
                float start = g.globalClock;
                // globalClock counts milliseconds, so holding every planet ends the level no
                // sooner than 4000 after the takeover.
                yield return g.HoldAll(Game1.PURPLE_PLAYER);
                Assert.True(g.globalClock - start >= 4000);
                Assert.Equal("Victory", TestGame.Get<string>(g.Top, "message"));
                // The win has reached the save file, which now reads <level>0</level>.
                Assert.Contains("<level>0</level>", File.ReadAllText(g.SaveFile));
                yield return g.Wait(60);
                yield return g.Click(g.Menu("endGameMenu"), 0);
                // End menu row 0 continues to level 1.
                Assert.Equal(1, Assert.IsType<MainGameState>(g.Top).level);
            }
        }

        [Fact]
        public void LosingEveryPlanetIsDefeat()
        {
            TestGame.Play(Steps);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                yield return g.ToLevel("startMenu", 0);
                // When blue takes every planet, the level ends in Defeat: the end menu has no
                // continue entry and saveGame.level is -1.
                yield return g.HoldAll(Game1.BLUE_PLAYER);
                Assert.Equal("Defeat", TestGame.Get<string>(g.Top, "message"));
                Assert.DoesNotContain("Continue to next level", TestGame.Items(g.Menu("endGameMenu")));
                Assert.Equal(-1, g.saveGame.level);
                // Start leaves the end screen for the start menu.
                yield return g.Press(Buttons.Start);
                Assert.IsType<StartMenuState>(g.Top);
            }
        }

        [Fact]
        public void ChooserOpensOnlyUnlockedLevels()
        {
            TestGame.Play(Steps);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                // Start menu row 1 opens the level chooser.
                yield return g.Click(g.Menu("startMenu"), 1);
                var chooser = g.Menu("chooseLevelMenu");
                // Row 3 reads Locked, and clicking it returns to the start menu instead of
                // starting a level; row 1 still starts level 1.
                Assert.Equal("Locked", TestGame.Items(chooser)[3]);
                yield return g.Click(chooser, 3);
                Assert.IsType<StartMenuState>(g.Top);
                yield return g.ToLevel("chooseLevelMenu", 1);
                Assert.Equal(1, ((MainGameState)g.Top).level);
            }
        }

        [Fact]
        public void OptionsStepTheVolumeAndSaveIt()
        {
            TestGame.Play(Steps);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                // Start menu row 3 is options, and options row 0 is the volume entry.
                yield return g.Click(g.Menu("startMenu"), 3);
                var options = g.Menu("optionsMenu");
                yield return g.Click(options, 0);
                // The first click shows Volume: 0; the second sets MediaPlayer.Volume to 0.1.
                Assert.Equal("Volume: 0", TestGame.Items(options)[0]);
                yield return g.Click(options, 0);
                Assert.Equal(0.1f, MediaPlayer.Volume, 3);
                yield return g.Press(Buttons.B);
                Assert.IsType<StartMenuState>(g.Top);
                // Leaving with B writes the volume, stored as <volume>10</volume>.
                Assert.Contains("<volume>10</volume>", File.ReadAllText(g.SaveFile));
            }
        }

        [Fact]
        public void CreditsShowAndClose()
        {
            TestGame.Play(Steps);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                // Start menu row 4 opens credits; A closes them after 20 frames.
                yield return g.Click(g.Menu("startMenu"), 4);
                Assert.IsType<CreditsState>(g.Top);
                yield return g.Shot();
                Assert.True(g.Lit(600, 20, 20, 20), "credits image");
                yield return g.Wait(20);
                yield return g.Press(Buttons.A);
                Assert.IsType<StartMenuState>(g.Top);
            }
        }

        [Fact]
        public void ExitGameEndsTheGame()
        {
            // ran stays false only if the exit click ends Run before the 60 frames are over,
            // because the script is never resumed after the game quits.
            bool ran = false;
            TestGame.Play(Steps);
            Assert.False(ran);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                yield return g.Click(g.Menu("startMenu"), 5);
                yield return g.Wait(60);
                ran = true;
            }
        }

        [Fact]
        public void ProgressAndVolumeCarryToTheNextRun()
        {
            // The first run records its storage folder in storage, and the second run reuses it,
            // so it reads the same save.
            string storage = null;
            TestGame.Play(First);
            TestGame.Play(Second, storage);
            IEnumerable First(TestGame g)
            {
                storage = g.Storage;
                yield return g.ToStartMenu();
                yield return g.Click(g.Menu("startMenu"), 3);
                // One volume click sets the volume to 0, and winning level 0 then records
                // progress.
                yield return g.Click(g.Menu("optionsMenu"), 0);
                yield return g.Press(Buttons.B);
                yield return g.ToLevel("startMenu", 0);
                yield return g.HoldAll(Game1.PURPLE_PLAYER);
                // noSaveMode is false, so the progress went to storage.
                Assert.False(g.noSaveMode);
            }
            IEnumerable Second(TestGame g)
            {
                yield return g.ToStartMenu();
                // Row 0 now reads Continue and starts level 1, and volume 0 came back from the
                // save.
                Assert.Equal("Continue", TestGame.Items(g.Menu("startMenu"))[0]);
                Assert.Equal(0f, g.audio.volume);
                yield return g.ToLevel("startMenu", 0);
                Assert.Equal(1, ((MainGameState)g.Top).level);
            }
        }

        [Fact]
        public void TrialPlaysOnlyTheFirstFiveLevels()
        {
            // Seeds a save at level 4 with volume 100, in the folder layout SaveFile uses, before
            // the game starts.
            string storage = Directory.CreateTempSubdirectory("virus-tests").FullName;
            Directory.CreateDirectory(Path.Combine(storage, "Storage for Astral"));
            using (var file = File.Create(Path.Combine(storage, "Storage for Astral", "astral.sav")))
                new XmlSerializer(typeof(Game1.SaveGame)).Serialize(file, new Game1.SaveGame { level = 4, volume = 100 });
            TestGame.Play(Steps, storage);
            IEnumerable Steps(TestGame g)
            {
                yield return g.ToStartMenu();
                // MarketplaceRequests is counted from here: start menu rows 0 and 2 each add one
                // and leave the start menu on top.
                int asked = Guide.MarketplaceRequests;
                yield return g.Click(g.Menu("startMenu"), 0);
                Assert.IsType<StartMenuState>(g.Top);
                Assert.Equal(asked + 1, Guide.MarketplaceRequests);
                yield return g.Click(g.Menu("startMenu"), 2);
                Assert.Equal(asked + 2, Guide.MarketplaceRequests);

                yield return g.Click(g.Menu("startMenu"), 1);
                var chooser = g.Menu("chooseLevelMenu");
                // Level 5 reads Locked even with progress at 4, and clicking it returns to the
                // start menu; level 4 still plays.
                Assert.Equal("Locked", TestGame.Items(chooser)[5]);
                yield return g.Click(chooser, 5);
                Assert.IsType<StartMenuState>(g.Top);
                yield return g.ToLevel("chooseLevelMenu", 4);
                yield return g.HoldAll(Game1.PURPLE_PLAYER);
                var items = TestGame.Items(g.Menu("endGameMenu"));
                // After winning level 4 there is no continue entry; Unlock Full Version, found by
                // its text, adds a third request and keeps the end screen on top.
                Assert.DoesNotContain("Continue to next level", items);
                yield return g.Wait(60);
                yield return g.Click(g.Menu("endGameMenu"), Array.IndexOf(items, "Unlock Full Version"));
                Assert.Equal(asked + 3, Guide.MarketplaceRequests);
                Assert.IsType<EndGameState>(g.Top);
            }
        }
    }
}
