// Test harness: runs the program's own game in this process, one frame at a
// time, with SDL2 virtual gamepads standing in for Xbox 360 pads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameStateManagement.Tests
{
    /// <summary>
    /// An SDL virtual game controller: button i is SDL controller button i.
    /// </summary>
    public sealed class VirtualPad : IDisposable
    {
        const int Type = 1; // SDL_JOYSTICK_TYPE_GAMECONTROLLER

        /// <summary>
        /// These are SDL controller button numbers, and 5 is not mapped. Buttons missing here, such
        /// as the triggers or stick directions, make Set throw KeyNotFoundException; the triggers
        /// go through Trigger.
        /// </summary>
        static readonly Dictionary<Buttons, int> Index = new Dictionary<Buttons, int>
        {
            { Buttons.A, 0 }, { Buttons.B, 1 }, { Buttons.X, 2 }, { Buttons.Y, 3 },
            { Buttons.Back, 4 }, { Buttons.Start, 6 }, { Buttons.LeftStick, 7 },
            { Buttons.RightStick, 8 }, { Buttons.LeftShoulder, 9 }, { Buttons.RightShoulder, 10 },
            { Buttons.DPadUp, 11 }, { Buttons.DPadDown, 12 }, { Buttons.DPadLeft, 13 },
            { Buttons.DPadRight, 14 },
        };

        [DllImport("SDL2")] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport("SDL2")] static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [DllImport("SDL2")] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport("SDL2")] static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport("SDL2")] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("SDL2")] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        /// <summary>
        /// SetDllImportResolver throws if the assembly already has a resolver. It may therefore be
        /// set only once per process, however many pads are made.
        /// </summary>
        static bool resolverSet;

        /// <summary>
        /// Binds the imports above to MonoGame's own SDL, so that both use one instance.
        /// </summary>
        static void BindToMonoGameSdl()
        {
            if (resolverSet)
                return;
            Type sdl = typeof(Game).Assembly.GetType("Sdl");
            IntPtr handle = (IntPtr)sdl.GetField("NativeLibrary", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            // Any other library name gets IntPtr.Zero, which falls back to the normal loading.
            NativeLibrary.SetDllImportResolver(typeof(VirtualPad).Assembly,
                (name, assembly, path) => name == "SDL2" ? handle : IntPtr.Zero);
            resolverSet = true;
        }

        readonly int device;
        readonly IntPtr joystick;

        public VirtualPad()
        {
            BindToMonoGameSdl();
            // There are 6 axes: the sticks on 0-3 and the triggers on 4 and 5. The 15 buttons
            // cover indices 0-14 above, and there are no hats because the D-pad is buttons 11-14.
            device = SDL_JoystickAttachVirtual(Type, 6, 15, 0);
            Assert.True(device >= 0, "SDL_JoystickAttachVirtual failed");
            joystick = SDL_JoystickOpen(device);
            Assert.NotEqual(IntPtr.Zero, joystick);
            // Trigger treats short.MinValue as released, so an axis left at 0 would sit between
            // released and pressed.
            for (int axis = 4; axis < 6; axis++)
                SDL_JoystickSetVirtualAxis(joystick, axis, short.MinValue); // triggers at rest
        }

        public void Set(Buttons button, bool down)
        {
            SDL_JoystickSetVirtualButton(joystick, Index[button], (byte)(down ? 1 : 0));
        }

        /// <summary>
        /// Left stick (axes 0, 1) or right stick (2, 3), -1..1 with +y up as XNA has it.
        /// </summary>
        public void Stick(bool left, float x, float y)
        {
            int axis = left ? 0 : 2;
            // SDL's y grows downward, hence the minus. Full right puts 32767 on the axis; values
            // outside -1..1 do not fit the short.
            SDL_JoystickSetVirtualAxis(joystick, axis, (short)(x * 32767));
            SDL_JoystickSetVirtualAxis(joystick, axis + 1, (short)(-y * 32767));
        }

        /// <summary>
        /// Left trigger (axis 4) or right trigger (axis 5).
        /// </summary>
        public void Trigger(bool left, bool down)
        {
            SDL_JoystickSetVirtualAxis(joystick, left ? 4 : 5, down ? short.MaxValue : short.MinValue);
        }

        public void Dispose()
        {
            SDL_JoystickClose(joystick);
            SDL_JoystickDetachVirtual(device);
        }
    }

    /// <summary>
    /// The program as it starts (GameStateManagementGame), stepped 1/60 s at a time.
    /// </summary>
    sealed class GameHarness : IDisposable
    {
        /// <summary>
        /// Every step moves game time by exactly one frame, whatever the wall clock does, so
        /// timings counted in frames repeat.
        /// </summary>
        static readonly TimeSpan Frame = TimeSpan.FromSeconds(1.0 / 60);
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly GameStateManagementGame Game;
        public readonly List<VirtualPad> Pads = new List<VirtualPad>();
        readonly object platform;
        readonly MethodInfo pump, doUpdate, doDraw;
        TimeSpan total;

        /// <summary>
        /// Guide, SoundEffect, MediaPlayer and SDL are shared by the whole process, which is why
        /// the assembly runs its tests one at a time. Dispose sets trial mode back to true.
        /// </summary>
        public GameHarness(bool trial = true, int pads = 1)
        {
            Guide.SimulateTrialMode = trial;
            Game = new GameStateManagementGame();
            // A disposed game shuts OpenAL down for good; open it again for this one.
            FieldInfo state = typeof(SoundEffect).GetField("_systemState", Any);
            state.SetValue(null, Enum.ToObject(state.FieldType, 0));
            SoundEffect.Initialize();
            for (int i = 0; i < pads; i++)
                Pads.Add(new VirtualPad());
            // Game.Tick paces frames by real time. Calling the platform's event pump and
            // DoUpdate/DoDraw directly gives each frame a fixed 1/60 s instead.
            platform = typeof(Game).GetField("Platform", Any).GetValue(Game);
            pump = platform.GetType().GetMethod("SdlRunLoop", Any);
            doUpdate = typeof(Game).GetMethod("DoUpdate", Any);
            doDraw = typeof(Game).GetMethod("DoDraw", Any);
            Game.RunOneFrame();
            Step(2);
        }

        public VirtualPad Pad { get { return Pads[0]; } }

        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                // SDL is pumped first so this frame's update sees pad changes made since the last
                // one.
                pump.Invoke(platform, null);
                total += Frame;
                // Total time grows by one frame per step, so 60 steps make 1 s.
                GameTime time = new GameTime(total, Frame);
                doUpdate.Invoke(Game, new object[] { time });
                doDraw.Invoke(Game, new object[] { time });
            }
        }

        /// <summary>
        /// Steps until the condition holds (doing each before every step), or fails.
        /// </summary>
        public void StepUntil(Func<bool> done, double seconds, Action each = null)
        {
            // The loop runs at most seconds*60 steps, so 3 s gives 180. If done already holds,
            // nothing steps and each never runs.
            for (int i = 0; i < seconds * 60 && !done(); i++)
            {
                if (each != null) each();
                Step();
            }
            Assert.True(done(), "timed out");
        }

        public void Seconds(double seconds)
        {
            // This rounds up to whole frames: 0.5 s is 30 frames and 0.01 s is one.
            Step((int)Math.Ceiling(seconds * 60));
        }

        /// <summary>
        /// Presses a button for a few frames on a pad, then lets it go.
        /// </summary>
        public void Press(Buttons button, int pad = 0)
        {
            Pads[pad].Set(button, true);
            // Three frames down and three up let a screen comparing this frame with the last see
            // one press. The release makes a following Press a fresh one, and each press costs 6
            // frames.
            Step(3);
            Pads[pad].Set(button, false);
            Step(3);
        }

        public ScreenManager ScreenManager
        {
            // Single throws unless exactly one ScreenManager is among the components.
            get { return Game.Components.OfType<ScreenManager>().Single(); }
        }

        public GameScreen[] Screens
        {
            get { return ScreenManager.GetScreens(); }
        }

        public T Screen<T>() where T : GameScreen
        {
            // This returns null if none is open and throws if two of the type are.
            return Screens.OfType<T>().SingleOrDefault();
        }

        /// <summary>
        /// Steps until a screen of this type is on, or fails.
        /// </summary>
        public T WaitFor<T>(double seconds = 5) where T : GameScreen
        {
            for (int i = 0; i < seconds * 60; i++)
            {
                T screen = Screen<T>();
                // Open means every other screen is a BackgroundScreen. For example, [background,
                // hub] passes, while any other screen on top holds it back.
                if (screen != null && Screens.Length == 1 + Screens.Count(s => s is BackgroundScreen))
                {
                    Step(2); // its first updates see the pad as it is now
                    return screen;
                }
                Step();
            }
            throw new Xunit.Sdk.XunitException(typeof(T).Name + " did not open; screens: " +
                string.Join(", ", Screens.Select(s => s.GetType().Name)));
        }

        /// <summary>
        /// From the start: waits out the intro and gives the hub.
        /// </summary>
        public MainMenuScreen Hub()
        {
            MainMenuScreen hub = WaitFor<MainMenuScreen>();
            // The hub's intro ignores the pad; this waits it out.
            Seconds(5.2);
            return hub;
        }

        /// <summary>
        /// Moves the hub's selection to an entry with the D-pad and presses A.
        /// </summary>
        public void OpenEntry(int entry)
        {
            // The hub is a grid four entries wide, so entry 9 is column 1, row 2: one Right and
            // two Downs. Only Right and Down are pressed, so the selection must start above and
            // left of the entry. Each press must also move it, since the loops have no other exit.
            MainMenuScreen hub = Hub();
            while (Get<int>(hub, "selectedEntry") % 4 < entry % 4) Press(Buttons.DPadRight);
            while (Get<int>(hub, "selectedEntry") / 4 < entry / 4) Press(Buttons.DPadDown);
            Assert.Equal(entry, Get<int>(hub, "selectedEntry"));
            Press(Buttons.A);
        }

        public static T Get<T>(object target, string name)
        {
            // GetField with NonPublic misses a base class's private fields, so each class in the
            // chain is searched on its own. Fields are checked before properties, and the most
            // derived match wins.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(target);
                PropertyInfo property = type.GetProperty(name, Any | BindingFlags.DeclaredOnly);
                if (property != null)
                    return (T)property.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        /// <summary>
        /// Only fields are searched, so a property name throws MissingMemberException.
        /// </summary>
        public static void Set(object target, string name, object value)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null) { field.SetValue(target, value); return; }
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        /// <summary>
        /// The names of the cues that a screen's sound bank has played, oldest first
        /// (the AudioEngine keeps each played cue until its Update, which the code never calls).
        /// </summary>
        public static List<string> Cues(object screen, string engineField = "audioEngine")
        {
            // ActiveCues is MonoGame's own list and is reached by its name.
            AudioEngine engine = Get<AudioEngine>(screen, engineField);
            return Get<List<Cue>>(engine, "ActiveCues").Select(c => c.Name).ToList();
        }

        public bool ExitRequested
        {
            // Game.Exit sets this flag, so it tells whether the game asked to quit.
            get { return Get<bool>(Game, "_shouldExit"); }
        }

        public void Dispose()
        {
            foreach (VirtualPad pad in Pads)
                pad.Dispose();
            // The song streamer's thread restarts a finished song by itself; stop the song and let
            // that thread pass before the game shuts the streamer down, or it finds no streamer.
            MediaPlayer.IsRepeating = false;
            MediaPlayer.Stop();
            System.Threading.Thread.Sleep(300);
            Game.Dispose();
            // Trial mode goes back to the default so a later harness never inherits the full game.
            Guide.SimulateTrialMode = true;
        }
    }
}
