using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Virus;
using Virus.States;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Virus.Tests
{
    /// <summary>
    /// Runs the real Game1 (under the display in DISPLAY) with a script: a sequence of steps, one per
    /// frame, where a step that is itself a sequence runs to its end first. Input comes from an SDL
    /// virtual game pad, which MonoGame sees as player one's pad.
    /// </summary>
    public class TestGame : Game1
    {
        static readonly IntPtr sdl;

        static TestGame()
        {
            string bundled = Path.Combine(AppContext.BaseDirectory, "runtimes", RuntimeInformation.RuntimeIdentifier, "native", "libSDL2-2.0.so.0");
            sdl = NativeLibrary.Load(File.Exists(bundled) ? bundled : "libSDL2-2.0.so.0");
        }

        static T Sdl<T>(string name) => Marshal.GetDelegateForFunctionPointer<T>(NativeLibrary.GetExport(sdl, name));
        delegate int Attach(int type, int axes, int buttons, int hats);
        delegate IntPtr Open(int index);
        delegate int SetButton(IntPtr joystick, int button, byte value);
        delegate int SetAxis(IntPtr joystick, int axis, short value);
        delegate int Detach(int index);
        delegate void HideWindow(IntPtr window);

        readonly Stack<IEnumerator> script = new Stack<IEnumerator>();
        readonly int device;
        readonly IntPtr pad;
        public int Frames;
        public Color[] Screen;
        bool wantScreen;

        // The storage stand-in's folder: a new one for each game unless a test passes one.
        public readonly string Storage;
        public string SaveFile => Path.Combine(Storage, "Storage for Astral", "astral.sav");

        public TestGame(Func<TestGame, IEnumerable> steps, string storage = null)
        {
            Storage = storage ?? Directory.CreateTempSubdirectory("virus-tests").FullName;
            Environment.SetEnvironmentVariable("VIRUS_STORAGE_DIR", Storage);
            device = Sdl<Attach>("SDL_JoystickAttachVirtual")(1, 6, 15, 0);
            pad = Sdl<Open>("SDL_JoystickOpen")(device);
            script.Push(steps(this).GetEnumerator());
        }

        // Games are neither disposed nor finalized while the tests run: MonoGame deletes a game's GL context
        // later, in the next game's frame, when that context's window or display is gone, and crashes.
        // Their windows are hidden instead, so that none takes the focus from the next game (which pauses
        // a level when its window is not active).
        public static readonly List<Game> KeepAlive = new List<Game>();

        public static void Play(Func<TestGame, IEnumerable> steps, string storage = null)
        {
            var game = new TestGame(steps, storage);
            KeepAlive.Add(game);
            try
            {
                game.Run();
            }
            finally
            {
                Microsoft.Xna.Framework.Media.MediaPlayer.Stop();
                Sdl<Detach>("SDL_JoystickDetachVirtual")(game.device);
                Sdl<HideWindow>("SDL_HideWindow")(game.Window.Handle);
            }
        }

        protected override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            if (++Frames > 60 * 90)
                throw new TimeoutException("script did not finish");
            while (script.Count > 0 && !script.Peek().MoveNext())
                script.Pop();
            if (script.Count == 0)
                Exit();
            else if (script.Peek().Current is IEnumerable inner)
                script.Push(inner.GetEnumerator());
        }

        protected override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            if (wantScreen)
            {
                Screen = new Color[GraphicsDevice.PresentationParameters.BackBufferWidth * GraphicsDevice.PresentationParameters.BackBufferHeight];
                GraphicsDevice.GetBackBufferData(Screen);
                wantScreen = false;
            }
        }

        public GameState Top => getStates().Peek();

        public static T Get<T>(object obj, string field) =>
            (T)obj.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(obj);

        public IEnumerable Wait(int frames)
        {
            for (int i = 0; i < frames; i++)
                yield return null;
        }

        public IEnumerable Until(Func<bool> condition, int maxFrames = 900)
        {
            for (int i = 0; !condition(); i++)
            {
                if (i > maxFrames)
                    throw new TimeoutException("waited in vain, top state " + Top.GetType().Name);
                yield return null;
            }
        }

        // Held until the game has seen it down, then released until it has seen it up: SDL passes the pad
        // on only once a tick, and a slow tick runs several updates.
        public IEnumerable Press(Buttons button)
        {
            int index = Array.IndexOf(new[] { Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start }, button);
            Sdl<SetButton>("SDL_JoystickSetVirtualButton")(pad, index, 1);
            yield return Until(() => gpState.IsButtonDown(button));
            yield return Wait(2);
            Sdl<SetButton>("SDL_JoystickSetVirtualButton")(pad, index, 0);
            yield return Until(() => gpState.IsButtonUp(button));
            yield return Wait(2);
        }

        public void Stick(float x, float y)
        {
            Sdl<SetAxis>("SDL_JoystickSetVirtualAxis")(pad, 0, (short)(x * 32767));
            Sdl<SetAxis>("SDL_JoystickSetVirtualAxis")(pad, 1, (short)(-y * 32767));
        }

        // Puts the cursor on a menu's row (menus test the cursor position + 50, rows 27 high) and clicks it with A.
        public IEnumerable Click(object menu, int row)
        {
            cursorPos = new Vector2(Get<float>(menu, "x") - 30, Get<float>(menu, "y") + 27 * row - 37);
            yield return Wait(2);
            yield return Press(Buttons.A);
        }

        public static string[] Items(object menu) => Get<string[]>(menu, "items");

        public object Menu(string field) => Get<object>(Top, field);

        public IEnumerable Shot()
        {
            wantScreen = true;
            yield return Until(() => !wantScreen);
        }

        public bool Lit(int x, int y, int w, int h) =>
            Enumerable.Range(y, h).Any(j => Enumerable.Range(x, w).Any(i => Screen[j * 1280 + i].R + Screen[j * 1280 + i].G + Screen[j * 1280 + i].B > 90));

        // From the intro, skipping its three images, to the start menu.
        public IEnumerable ToStartMenu()
        {
            yield return Until(() => Frames > 5);
            while (Top is IntroState)
                yield return Press(Buttons.A);
            yield return Until(() => Top is PressStartState);
            yield return Wait(20);
            yield return Press(Buttons.Start);
            yield return Until(() => Top is StartMenuState);
            yield return Wait(2);
        }

        public IEnumerable ToLevel(string menu, int row)
        {
            yield return Click(Menu(menu), row);
            yield return Until(() => Top is MainGameState);
            yield return Wait(2);
        }

        // Gives every planet of the level to one player; the level ends 4 s later.
        public IEnumerable HoldAll(int player)
        {
            foreach (var planet in ((MainGameState)Top).planets)
                planet.setPlayer(player);
            yield return Until(() => Top is EndGameState, 600);
            yield return Wait(2);
        }
    }
}
