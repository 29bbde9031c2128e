/*
 * An About dialog that closes on OK, can be dragged by its body, and opens hyperlinks outside the
 * window.
 */
namespace InputDaddy
{
    /// <summary>
    /// Interaction logic for dlgAboutUs.xaml
    /// </summary>
    public partial class dlgAboutUs : System.Windows.Window
    {
        public dlgAboutUs()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// DragMove needs the left button held down, so it runs only while the button state is
        /// Pressed.
        /// </summary>
        private void AboutUsMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.ButtonState == System.Windows.Input.MouseButtonState.Pressed) DragMove();
        }

        /// <summary>
        /// Marking the event handled stops the hyperlink from navigating itself.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
