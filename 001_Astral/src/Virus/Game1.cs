#region Using Statements
using System;
using System.IO;
using System.Collections.Generic;
using BloomPostprocess;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Virus.States;
using System.Xml.Serialization;
#endregion

namespace Virus
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {

        public Stack<GameState> getStates()
        {
            return gameStates;
        }

        public GraphicsDeviceManager graphics;
        public SpriteBatch spriteBatch;
        private Stack<GameState> gameStates;
        public bool isGamePaused;

        private String containerName = "Storage for Astral";
        private String filename = "astral.sav";

        StorageDevice device;
        public bool finishedLoading;
        public Vector2 cursorPos;

        public Random rand;

        public bool initialized;
        public int originalTotalLevels;

        public bool lastTrialMode;

        public float globalClock;

        public struct SaveGame
        {
            public int level;
            public int volume;
        };

        public SaveGame saveGame;

        public PlayerIndex activePlayer;
        public AudioController audio;
        public Vector2 cursorPosition;

        public const int NEUTRAL_PLAYER = 0, PURPLE_PLAYER = 1, BLUE_PLAYER = 2, GREEN_PLAYER = 3;
        public int bloomSettingsIndex = 0;
        public BloomPostprocess.BloomComponent bloom;

        public KeyboardState kbState;
        public MouseState mState;
        public GamePadState gpState;

        //previous states
        public KeyboardState kbPreviousState;
        public MouseState mPreviousState;
        public GamePadState gpPreviousState;

        public bool noSaveMode;

        public bool isWindowsTrial;

        public Game1()
        {
            initialized = false;
            isWindowsTrial = false;

            cursorPos = new Vector2(300.0f, 400.0f);
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            audio = new AudioController(this);

            bloom = new BloomComponent(this);

            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = true;

            Components.Add(bloom);

            cursorPosition = new Vector2(400.0f, 300.0f);

            saveGame = new SaveGame();
            // -1 means no level finished yet, so finishing level 0 counts as progress.
            saveGame.level = -1;
            saveGame.volume = 100;

            isGamePaused = false;

            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
            lastTrialMode = Guide.IsTrialMode;

            finishedLoading = false;
            rand = new Random();
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            gameStates = new Stack<GameState>();

            GameState toPush = new IntroState();
            toPush.Initialize(this);
            gameStates.Push(toPush);

            kbPreviousState = Keyboard.GetState();
            gpPreviousState = gpState;
            mPreviousState = Mouse.GetState();
            activePlayer = PlayerIndex.One;
            noSaveMode = false;

            lastTrialMode = Guide.IsTrialMode;

            globalClock = 0;

            // Kept so the level count in use at startup can be compared with later values of
            // TotalLevels.
            originalTotalLevels = Levels.LevelPlanets.TotalLevels;

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

			
			
			
            // Whole milliseconds of the last frame; the trial-mode check below compares this total
            // against 5000.
            globalClock += gameTime.ElapsedGameTime.Milliseconds;

            kbState = Keyboard.GetState();
            mState = Mouse.GetState();
            gpState = GamePad.GetState(activePlayer);

            audio.Update(gameTime.ElapsedGameTime.Milliseconds);


            // A newly pushed state is initialized on first use, so states pushed without calling
            // Initialize still work; Draw repeats this check.
            if (!(gameStates.Peek()).isInitialized())
            {
                (gameStates.Peek()).Initialize(this);
            }

            // A completed state is popped and released before the next one runs, and the game
            // exits when no state is left.
            if ((gameStates.Peek()).isCompleted())
            {
                (gameStates.Pop()).Release();
                if (gameStates.Count == 0)
                {
                    Exit();
                    return;
                }
            }
            (gameStates.Peek()).Update(gameTime.ElapsedGameTime.Milliseconds);


            // Previous input states are stored after the top state's Update, so states detect a
            // release by comparing the current state with the previous one.
            kbPreviousState = kbState;
            gpPreviousState = gpState;
            mPreviousState = mState;


            // When a storage device is unplugged, the device and load flag are reset and every
            // state is discarded, so the game restarts from the intro and asks for a device again.
            if ((object)device != null && !device.IsConnected)
            {
                device = null;
                finishedLoading = false;

				audio.stop ();

                while (gameStates.Count > 0)
                {
                    gameStates.Pop();
                }
                GameState toPush = new IntroState();
                toPush.Initialize(this);
                gameStates.Push(toPush);
            }

            // Only a change from trial to full mode triggers this, and only when not paused, after
            // initialization and after 5000 ms of game time; the stack is rebuilt from the start
            // menu so the menus are redone without trial limits.
            if (!isGamePaused && initialized && lastTrialMode != Guide.IsTrialMode && !Guide.IsTrialMode && globalClock > 5000)
            {

				audio.stop ();
				audio.currentSong = "";

                while (gameStates.Count > 0)
                {
                    gameStates.Pop();
                }
                GameState toPush = new StartMenuState();
                toPush.Initialize(this);
                gameStates.Push(toPush);

            }

            // Recorded after the check above so each change in trial mode is seen only once.
            lastTrialMode = Guide.IsTrialMode;

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            if (!(gameStates.Peek()).isInitialized())
            {
                (gameStates.Peek()).Initialize(this);
            }

            if ((gameStates.Peek()).isCompleted())
            {
                (gameStates.Pop()).Release();
                if (gameStates.Count == 0)
                {
                    Exit();
                    return;
                }
            }


            (gameStates.Peek()).Draw(gameTime.ElapsedGameTime.Milliseconds);
            base.Draw(gameTime);

            (gameStates.Peek()).DrawPostProcessed(gameTime.ElapsedGameTime.Milliseconds);
        }

        /// <summary>
        /// With no signed-in gamer the game switches to no-save mode. Once in that mode, saving is
        /// skipped for signed-in gamers too. If no device is chosen yet, the device selector is
        /// shown and the save continues in SetDevice.
        /// </summary>
        public void InitiateSave()
        {
            SignedInGamer gamer = Gamer.SignedInGamers[activePlayer];

            if (gamer == null)
            {
                noSaveMode = true;
            }
            else
            {
                if (noSaveMode)
                {
                    return;
                }


                // If the Guide is showing, the code writes straight to the device it has, and
                // SaveToDevice does nothing when that device is null.
                if (!Guide.IsVisible && device == null)
                {
                    // Get the StorageDevice and StorageContainer.
                    StorageDevice.BeginShowSelector(activePlayer,
                        new AsyncCallback(SetDevice), null);
                }
                else
                {
                    SaveToDevice();
                }
            }

        }


        /// <summary>
        /// Completes the EndShowSelector async call to
        /// obtain a StorageDevice instance.
        /// </summary>
        /// <param name="result">The IAsyncResult that is returned from the
        /// Storage.BeginShowSelector method.</param>
        public void SetDevice(IAsyncResult result)
        {
            device = StorageDevice.EndShowSelector(result);
            SaveToDevice();
        }

        /// <summary>
        /// Blocks on the container open, then replaces the whole file with the current saveGame as
        /// XML.
        /// </summary>
        public void SaveToDevice()
        {

            if ((object)device != null && device.IsConnected)
            {
				




                IAsyncResult result =
            device.BeginOpenContainer(containerName, null, null);
                // Waits for the open to finish so the container can be used synchronously on this
                // thread.
                result.AsyncWaitHandle.WaitOne();
                StorageContainer container = device.EndOpenContainer(result);

              
                // Any existing file is deleted so the new data is written from the start and no
                // old bytes are left at the end.
                if (container.FileExists(filename))
                    container.DeleteFile(filename);

                // Open the file.
				
                Stream stream = container.CreateFile(filename);

                // Convert the object to XML data and put it in the stream.
                XmlSerializer serializer =
                    new XmlSerializer(typeof(SaveGame));
                serializer.Serialize(stream, saveGame);
                stream.Close();

                // Close the container, to commit changes.
                container.Dispose();
                result.AsyncWaitHandle.Close();
            }
        }

        /// <summary>
        /// Loading ends in LoadFromDevice, which sets finishedLoading; when no gamer is signed in,
        /// it only switches to no-save mode.
        /// </summary>
        public void InitiateLoad()
        {
            //Wait for device to be selected and level loaded or unloaded
            SignedInGamer gamer = Gamer.SignedInGamers[activePlayer];

            if (gamer == null)
            {
                noSaveMode = true;
                return;
            }
            else if (!Guide.IsVisible && device == null)
            {
                StorageDevice.BeginShowSelector(activePlayer,
                    new AsyncCallback(SetDeviceAfterLoad), null);
            }
        }

        public void SetDeviceAfterLoad(IAsyncResult result)
        {
            device = StorageDevice.EndShowSelector(result);
            LoadFromDevice();
        }

        /// <summary>
        /// A missing or disconnected device still sets finishedLoading, so anything waiting on the
        /// load can go on in no-save mode.
        /// </summary>
        public void LoadFromDevice()
        {

            if ((object)device == null || !device.IsConnected)
            {
                noSaveMode = true;
                finishedLoading = true;
            }
            else
            {
                
                IAsyncResult result =
                    device.BeginOpenContainer(containerName, null, null);

                result.AsyncWaitHandle.WaitOne();
                StorageContainer container = device.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();

   
                if (container.FileExists(filename))
                {
                    // Open the file.
                    Stream stream = container.OpenFile(filename, FileMode.Open);

                    // Read the data from the file.
                    XmlSerializer serializer =
            new XmlSerializer(typeof(SaveGame));
                    // Replaces the defaults set in the constructor; with no file they are kept
                    // (level -1, volume 100).
                    this.saveGame = (SaveGame)serializer.Deserialize(stream);

                    // Close the file.
                    stream.Close();

                    // Dispose the container.
                   container.Dispose();
                }
                else
                {
                    container.Dispose();
                }

                finishedLoading = true;
            }
        }


    }
}
