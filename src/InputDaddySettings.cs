/*
 * Holds every setting as a plain mutable property whose initializer supplies the default, so no
 * constructor or range check runs. Thirteen command groups each get their own CommandGroupSettings
 * instance carrying a visibility flag. Further properties hold the hotkeys, panel visibility, a
 * timer interval, delay noise, the start countdown and which event kinds are created.
 */
using System.Windows.Input;

namespace InputDaddy
{
    /// <summary>
    /// The program's settings, held by the main window for its run and edited in place by
    /// dlgSettings. A new instance holds the defaults.
    /// </summary>
    public class InputDaddySettings
    {
        /// <summary>
        /// Each group gets a separate instance, so changing Visible on one group leaves the others
        /// untouched.
        /// </summary>
        public CommandGroupSettings ActionKeys { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings FunctionKeys { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings MovementKeys { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings AlphaKeys { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings OtherKeys { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings SendString { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings MouseClick { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings MouseUpdown { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings Delays { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings MouseMove { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings PrecisionDelays { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings WindowsFocus { get; set; } = new CommandGroupSettings();
        public CommandGroupSettings EnvironmentVariables { get; set; } = new CommandGroupSettings();

        // Key.None stands for an unbound hotkey.
        public Key RecordScriptKey { get; set; } = Key.None;
        /// <summary>
        /// All seven hotkeys start unbound, and nothing here stops two of them from holding the
        /// same key.
        /// </summary>
        public Key StopRecordingKey { get; set; } = Key.None;
        public Key RunScriptKey { get; set; } = Key.None;
        public Key RunToEndKey { get; set; } = Key.None;
        public Key StepForwardKey { get; set; } = Key.None;
        public Key StopScriptKey { get; set; } = Key.None;
        public Key PauseScriptKey { get; set; } = Key.None;

        public bool ShowScript { get; set; } = true;
        public bool ShowOutput { get; set; } = true;

        /// <summary>
        /// The default is 100, and no range is enforced on this value.
        /// </summary>
        public int TimerInterval { get; set; } = 100;

        public bool UseDelayNoise { get; set; } = false;
        /// <summary>
        /// Because this starts at 0, turning UseDelayNoise on adds no noise until a positive amount
        /// is also set.
        /// </summary>
        public int DelayNoiseMilliseconds { get; set; } = 0;

        public bool UseStartCountdown { get; set; } = true;
        public bool UseVisualCountdown { get; set; } = true;
        /// <summary>
        /// With the defaults, the countdown is on, visual, and lasts 5000 milliseconds, which is
        /// five seconds.
        /// </summary>
        public int CountdownMilliseconds { get; set; } = 5000;

        public bool CreatesKeyEvents { get; set; } = true;
        public bool CreatesMouseClickEvents { get; set; } = true;
        /// <summary>
        /// Of the event kinds, only mouse-move events start off, and RealtimeMouseMoveEvents starts
        /// off as well.
        /// </summary>
        public bool CreatesMouseMoveEvents { get; set; } = false;
        public bool CreatesMouseUpDownEvents { get; set; } = true;
        public bool RealtimeMouseMoveEvents { get; set; } = false;
    }

    /// <summary>
    /// One group of commands; Visible says whether the group is shown.
    /// </summary>
    public class CommandGroupSettings
    {
        /// <summary>
        /// Every group starts out visible.
        /// </summary>
        public bool Visible { get; set; } = true;
    }
}
