/*
 * A modal dialog for viewing and editing an InputDaddySettings object. InitializeFromSettings
 * copies each setting into a checkbox, radio button, text box or key button. Key bindings live in
 * each button's Tag until ApplySettings copies them, the check states and the parsed numbers back
 * into _settings on Apply. Close sets DialogResult to false and stores nothing. In this file the
 * key buttons' Tags are set only by InitializeFromSettings and ShowKeyBinding, and ApplySettings
 * casts each Tag to Key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace InputDaddy
{
    /// <summary>
    /// Interaction logic for dlgSettings.xaml
    /// </summary>
    public partial class dlgSettings : Window
    {
        /// <summary>
        /// Settings being edited: InitializeFromSettings only reads it, and ApplySettings is the
        /// only method here that writes to it.
        /// </summary>
        private InputDaddySettings _settings;

        #region construction

        /// <summary>
        /// Starts from a new InputDaddySettings but does not call InitializeFromSettings, so the
        /// controls keep whatever state the XAML gives them.
        /// </summary>
        public dlgSettings()
        {
            InitializeComponent();
            _settings = new InputDaddySettings();
        }

        public dlgSettings(InputDaddySettings settings)
        {
            // InitializeComponent must run first, because InitializeFromSettings writes to the
            // named controls it creates.
            InitializeComponent();

            _settings = settings;
            InitializeFromSettings();
        }

        /// <summary>
        /// Copies every setting into its control: booleans go to IsChecked, numbers become text,
        /// and each key becomes a button caption plus a Tag that ApplySettings casts back to Key.
        /// </summary>
        private void InitializeFromSettings()
        {
            chkActionKeys.IsChecked = _settings.ActionKeys.Visible;
            chkFunctionKeys.IsChecked = _settings.FunctionKeys.Visible;
            chkMovementKeys.IsChecked = _settings.MovementKeys.Visible;
            chkAlphaKeys.IsChecked = _settings.AlphaKeys.Visible;
            chkOtherKeys.IsChecked = _settings.OtherKeys.Visible;

            chkSendstring.IsChecked = _settings.SendString.Visible;
            chkMouseClick.IsChecked = _settings.MouseClick.Visible;
            chkMouseUpdown.IsChecked = _settings.MouseUpdown.Visible;
            chkDelays.IsChecked = _settings.Delays.Visible;
            chkMouseMove.IsChecked = _settings.MouseMove.Visible;
            chkPrecision.IsChecked = _settings.PrecisionDelays.Visible;

            chkWindowsFocus.IsChecked = _settings.WindowsFocus.Visible;
            chkEnvironmentVariables.IsChecked = _settings.EnvironmentVariables.Visible;

            // Each key block follows the same rule as ShowKeyBinding: Key.None shows "UNBOUND",
            // and any other key shows its name. For example, Key.F5 shows "F5". Either way the Key
            // itself goes into Tag.
            if (_settings.RecordScriptKey == Key.None)
            {
                btnRecordScript.Content = "UNBOUND";
                btnRecordScript.Tag = Key.None;
            }
            else
            {
                btnRecordScript.Content = _settings.RecordScriptKey.ToString();
                btnRecordScript.Tag = _settings.RecordScriptKey;
            }

            if (_settings.StopRecordingKey == Key.None)
            {
                btnStopRecording.Content = "UNBOUND";
                btnStopRecording.Tag = Key.None;
            }
            else
            {
                btnStopRecording.Content = _settings.StopRecordingKey.ToString();
                btnStopRecording.Tag = _settings.StopRecordingKey;
            }

            if (_settings.RunScriptKey == Key.None)
            {
                btnRunScript.Content = "UNBOUND";
                btnRunScript.Tag = Key.None;
            }
            else
            {
                btnRunScript.Content = _settings.RunScriptKey.ToString();
                btnRunScript.Tag = _settings.RunScriptKey;
            }

            if (_settings.RunToEndKey == Key.None)
            {
                btnRunToEnd.Content = "UNBOUND";
                btnRunToEnd.Tag = Key.None;
            }
            else
            {
                btnRunToEnd.Content = _settings.RunToEndKey.ToString();
                btnRunToEnd.Tag = _settings.RunToEndKey;
            }

            if (_settings.StepForwardKey == Key.None)
            {
                btnStepForward.Content = "UNBOUND";
                btnStepForward.Tag = Key.None;
            }
            else
            {
                btnStepForward.Content = _settings.StepForwardKey.ToString();
                btnStepForward.Tag = _settings.StepForwardKey;
            }

            if (_settings.StopScriptKey == Key.None)
            {
                btnStopScript.Content = "UNBOUND";
                btnStopScript.Tag = Key.None;
            }
            else
            {
                btnStopScript.Content = _settings.StopScriptKey.ToString();
                btnStopScript.Tag = _settings.StopScriptKey;
            }

            if (_settings.PauseScriptKey == Key.None)
            {
                btnPauseScript.Content = "UNBOUND";
                btnPauseScript.Tag = Key.None;
            }
            else
            {
                btnPauseScript.Content = _settings.PauseScriptKey.ToString();
                btnPauseScript.Tag = _settings.PauseScriptKey;
            }

            chkScriptExecution.IsChecked = _settings.ShowScript;
            chkOutput.IsChecked = _settings.ShowOutput;

            chkUseDelayNoise.IsChecked = _settings.UseDelayNoise;
            // Numbers round-trip through text, for example 250 becomes "250", and ApplySettings
            // parses them back with Int32.TryParse.
            txtDelayNoiseMilliseconds.Text = _settings.DelayNoiseMilliseconds.ToString();

            txtTimerInterval.Text = _settings.TimerInterval.ToString();

            chkUseCountDown.IsChecked = _settings.UseStartCountdown;
            chkUseCountDownUI.IsChecked = _settings.UseVisualCountdown;
            txtCountdownDelayMilliseconds.Text = _settings.CountdownMilliseconds.ToString();

            chkRecordKeys.IsChecked = _settings.CreatesKeyEvents;
            chkRecordMouseClicks.IsChecked = _settings.CreatesMouseClickEvents;
            chkRecordMouseMoves.IsChecked = _settings.CreatesMouseMoveEvents;
            chkRecordMouseUpDown.IsChecked = _settings.CreatesMouseUpDownEvents;
            // The two radio buttons mirror one flag: RealtimeMouseMoveEvents false checks the
            // discrete option, and true checks the verbose one. ApplySettings reads back only the
            // verbose button.
            rdoDiscreteMouseMove.IsChecked = !_settings.RealtimeMouseMoveEvents;
            rdoVerboseMouseMove.IsChecked = _settings.RealtimeMouseMoveEvents ;
            chkRecordMouseClicks.IsChecked = _settings.CreatesMouseClickEvents;
        }

        #endregion construction

        private void btnApplySettings_Click(object sender, RoutedEventArgs e)
        {
            // A bad number keeps the dialog open with _settings untouched.
            if (!ApplySettings())
            {
                return;
            }

            // Setting DialogResult to true is what makes the caller's ShowDialog return true,
            // which signals that _settings now holds the edited values.
            this.DialogResult = true;
            this.Close();
        }
        private void chkUseDelayNoise_Checked(object sender, RoutedEventArgs e)
        {
            // This handler has no IsLoaded guard, so it also runs while InitializeFromSettings
            // sets the checkbox during construction. The disabled box is still parsed by
            // ApplySettings, so it must hold a whole number anyway.
            txtDelayNoiseMilliseconds.IsEnabled = true;
        }

        private void chkUseDelayNoise_Unchecked(object sender, RoutedEventArgs e)
        {
            txtDelayNoiseMilliseconds.IsEnabled = false;
        }

        private void chkUseCountDown_Checked(object sender, RoutedEventArgs e)
        {
            // IsChecked changes made in the constructor happen before the window is loaded, so
            // they are ignored here. The enabled state of the countdown fields therefore follows
            // the XAML until the user toggles the box.
            if (this.IsLoaded)
            {
                txtCountdownDelayMilliseconds.IsEnabled = true;
                chkUseCountDownUI.IsEnabled = true;
            }
        }

        private void chkUseCountDown_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.IsLoaded)
            {
                txtCountdownDelayMilliseconds.IsEnabled = false;
                chkUseCountDownUI.IsEnabled = false;
            }
        }

        private void btnRecordScript_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled or closed key dialog yields Key.None, so cancelling clears the existing
            // binding rather than keeping it.
            // Only the button's Tag and caption change; ApplySettings copies the Tag to _settings.
            ShowKeyBinding(btnRecordScript, UpdateKeyBinding());
        }

        private void btnStopRecording_Click(object sender, RoutedEventArgs e)
        {
            // The same path as btnRecordScript_Click: a cancelled key dialog leaves this button
            // UNBOUND.
            ShowKeyBinding(btnStopRecording, UpdateKeyBinding());
        }

        private void btnRunScript_Click(object sender, RoutedEventArgs e)
        {
            ShowKeyBinding(btnRunScript, UpdateKeyBinding());
        }

        private void btnRunToEnd_Click(object sender, RoutedEventArgs e)
        {
            ShowKeyBinding(btnRunToEnd, UpdateKeyBinding());
        }

        private void btnStepForward_Click(object sender, RoutedEventArgs e)
        {
            ShowKeyBinding(btnStepForward, UpdateKeyBinding());
        }

        private void btnStopScript_Click(object sender, RoutedEventArgs e)
        {
            ShowKeyBinding(btnStopScript, UpdateKeyBinding());
        }

        private void btnPauseScript_Click(object sender, RoutedEventArgs e)
        {
            ShowKeyBinding(btnPauseScript, UpdateKeyBinding());
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is written back, so _settings keeps its values even if key buttons or
            // checkboxes were changed in the dialog.
            this.DialogResult = false;
            this.Close();
        }

        private void WindowMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove lets the window be dragged from any point. WPF throws if DragMove is called
            // without the left button held down, hence the state check.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private bool ApplySettings()
        {
            // Every number is read before anything is stored, so a bad entry changes nothing.
            int timerInterval, delayNoiseMilliseconds, countdownMilliseconds;
            // Any Int32 is accepted, including 0 and negative values. Empty text, "1.5" or a value
            // outside the Int32 range fails. The delay-noise and countdown boxes are parsed even
            // when they are disabled.
            if (!Int32.TryParse(txtTimerInterval.Text, out timerInterval)
                || !Int32.TryParse(txtDelayNoiseMilliseconds.Text, out delayNoiseMilliseconds)
                || !Int32.TryParse(txtCountdownDelayMilliseconds.Text, out countdownMilliseconds))
            {
                MessageBox.Show(this, "Enter a whole number in each millisecond field.", this.Title);
                return false;
            }

            // IsChecked is a bool?, and comparing it with true turns an indeterminate (null) state
            // into false.
            _settings.ActionKeys.Visible = chkActionKeys.IsChecked == true;
            _settings.FunctionKeys.Visible = chkFunctionKeys.IsChecked == true;
            _settings.MovementKeys.Visible = chkMovementKeys.IsChecked == true;
            _settings.AlphaKeys.Visible = chkAlphaKeys.IsChecked == true;
            _settings.OtherKeys.Visible = chkOtherKeys.IsChecked == true;
            _settings.SendString.Visible = chkSendstring.IsChecked == true;
            _settings.MouseUpdown.Visible = chkMouseUpdown.IsChecked == true;
            _settings.Delays.Visible = chkDelays.IsChecked == true;
            _settings.MouseClick.Visible = chkMouseClick.IsChecked == true;
            _settings.MouseMove.Visible = chkMouseMove.IsChecked == true;
            _settings.PrecisionDelays.Visible = chkPrecision.IsChecked == true;
            _settings.WindowsFocus.Visible = chkWindowsFocus.IsChecked == true;
            _settings.EnvironmentVariables.Visible = chkEnvironmentVariables.IsChecked == true;

            // Unboxes the Key kept in each button's Tag, which was set by InitializeFromSettings
            // or ShowKeyBinding.
            _settings.RecordScriptKey = (Key)btnRecordScript.Tag;
            _settings.StopRecordingKey = (Key)btnStopRecording.Tag;
            _settings.RunScriptKey = (Key)btnRunScript.Tag;
            _settings.RunToEndKey = (Key)btnRunToEnd.Tag;
            _settings.StepForwardKey = (Key)btnStepForward.Tag;
            _settings.StopScriptKey = (Key)btnStopScript.Tag;
            _settings.PauseScriptKey = (Key)btnPauseScript.Tag;

            _settings.ShowScript = chkScriptExecution.IsChecked == true;
            _settings.ShowOutput = chkOutput.IsChecked == true;

            // The parsed values from the check above are stored only now, after all three have
            // been read successfully.
            _settings.TimerInterval = timerInterval;

            _settings.UseDelayNoise = chkUseDelayNoise.IsChecked == true;
            _settings.DelayNoiseMilliseconds = delayNoiseMilliseconds;

            _settings.UseStartCountdown = chkUseCountDown.IsChecked == true;
            _settings.UseVisualCountdown = chkUseCountDownUI.IsChecked == true;
            _settings.CountdownMilliseconds = countdownMilliseconds;

            _settings.CreatesKeyEvents = chkRecordKeys.IsChecked == true;
            _settings.CreatesMouseClickEvents = chkRecordMouseClicks.IsChecked == true;
            _settings.CreatesMouseUpDownEvents = chkRecordMouseUpDown.IsChecked == true;
            _settings.CreatesMouseMoveEvents = chkRecordMouseMoves.IsChecked == true;
            // The discrete radio button is not read: unchecking verbose is the only way to turn
            // realtime mouse moves off.
            _settings.RealtimeMouseMoveEvents = rdoVerboseMouseMove.IsChecked == true;
            return true;
        }

        private Key UpdateKeyBinding( )
        {
            // A new key dialog is created on every click, so it keeps no state from a previous
            // binding.
            dlgSetKeyBinding formKeyBinding = new dlgSetKeyBinding();
            // Owning the dialog centres it on this window via CenterOwner and keeps it in front
            // while it is modal.
            formKeyBinding.Owner = this;
            formKeyBinding.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            // ShowDialog returns a bool?, and only an explicit true counts as confirmation. A
            // false or null result falls through to Key.None.
            if (formKeyBinding.ShowDialog() == true)
            {
                return formKeyBinding.KeyBinding;
            }
            else
            {
                return Key.None;
            }
        }

        /// <summary>
        /// Shows the key on its button and keeps it in Tag, "UNBOUND" standing for Key.None.
        /// </summary>
        private void ShowKeyBinding(Button button, Key key)
        {
            // For example, Key.F9 gives the caption "F9" and the Tag Key.F9, while Key.None gives
            // "UNBOUND" and the Tag Key.None.
            button.Content = key == Key.None ? "UNBOUND" : key.ToString();
            button.Tag = key;
        }
    }
}
