using System.Windows;

namespace InputDaddy
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Kept for the program's run; dlgSettings edits it in place.
        /// </summary>
        private InputDaddySettings _settings = new InputDaddySettings();

        public MainWindow()
        {
            InitializeComponent();
            ctlKeyModifiers.Modifiers = "";
        }

        private void btnSettings_Click(object sender, RoutedEventArgs e)
        {
            dlgSettings settings = new dlgSettings(_settings);
            settings.Owner = this;
            settings.ShowDialog();
        }

        private void btnCountdown_Click(object sender, RoutedEventArgs e)
        {
            dlgCountdown countdown = new dlgCountdown(_settings.CountdownMilliseconds / 1000);
            countdown.Owner = this;
            countdown.ShowDialog();
        }

        private void btnAbout_Click(object sender, RoutedEventArgs e)
        {
            dlgAboutUs about = new dlgAboutUs();
            about.Owner = this;
            about.ShowDialog();
        }

        /// <summary>
        /// The control's check boxes and radio button bubble Checked and Unchecked up to here.
        /// </summary>
        private void ctlKeyModifiers_Changed(object sender, RoutedEventArgs e)
        {
            txtModifiers.Text = ctlKeyModifiers.Modifiers;
        }
    }
}
