using System.Windows;
using System.Windows.Input;

namespace InputDaddy
{
    /// <summary>
    /// Interaction logic for dlgSetKeyBinding.xaml
    /// </summary>
    public partial class dlgSetKeyBinding : Window
    {
        public dlgSetKeyBinding()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key that the user pressed; read it only when ShowDialog returns true.
        /// </summary>
        public Key KeyBinding { get; private set; }

        private void WindowPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F10 and Alt combinations arrive as Key.System, with the real key in SystemKey.
            KeyBinding = e.Key == Key.System ? e.SystemKey : e.Key;
            e.Handled = true;
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
