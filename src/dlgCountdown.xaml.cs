/*
 * Shows a draggable countdown window that counts down from a given number of seconds in 100 timer
 * steps. On each step it writes two seconds digits and the first two millisecond digits into four
 * display controls, and it closes itself once the steps run out.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace InputDaddy
{
    /// <summary>
    /// Interaction logic for dlgCountdown.xaml
    /// </summary>
    public partial class dlgCountdown : Window
    {
        DispatcherTimer _timer = new DispatcherTimer();
        int _totalTicks = 100;
        int tickCount;
        int _secondsDelay;
        public dlgCountdown(int secondsDelay)
        {
            InitializeComponent();
            _secondsDelay = secondsDelay;

            // The delay is split into 100 ticks, so 5 seconds gives 5000 / 100 = 50 ms per tick.
            _timer.Interval = TimeSpan.FromMilliseconds(secondsDelay * 1000 / _totalTicks);
            _timer.Tick += _timer_Tick;
            this.Loaded += new RoutedEventHandler(DlgCountdown_Loaded);
        }

        private void DlgCountdown_Loaded(object sender, RoutedEventArgs e)
        {
            // Counting begins only once the window has loaded.
            _timer.Start();
        }

        private void WindowMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            tickCount++;

            int totalMs = _secondsDelay * 1000;

            // For example, with 5 seconds, after tick 30 there are 5000 - 30 * 50 = 3500 ms left,
            // which is shown as the digits 0, 3, 5, 0.
            TimeSpan curTimeRemaining = TimeSpan.FromMilliseconds(totalMs - tickCount * (totalMs / _totalTicks));

            string strSeconds = ((int)curTimeRemaining.TotalSeconds).ToString("D2");
            HexValue1.SetChar(strSeconds[0]);
            HexValue2.SetChar(strSeconds[1]);

            string strMilliseconds = curTimeRemaining.Milliseconds.ToString("D3");
            HexValue3.SetChar(strMilliseconds[0]);
            HexValue4.SetChar(strMilliseconds[1]);

            // This check runs after the display update, so the window closes on tick 101.
            if (tickCount > _totalTicks)
            {
                _timer.Stop();
                this.Close();
            }
        }
    }
}
