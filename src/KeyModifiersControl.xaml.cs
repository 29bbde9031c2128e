/*
 * A user control that turns a "None" radio button and Shift, Ctrl and Alt check boxes into a short
 * string of marker characters, and back again. The Checked handlers keep "None" and the three
 * boxes from being selected together.
 */
using System.Linq;

namespace InputDaddy
{
    /// <summary>
    /// Interaction logic for KeyModifiersControl.xaml
    /// </summary>
    public partial class KeyModifiersControl : System.Windows.Controls.UserControl
    {
        public KeyModifiersControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter builds the string in a fixed order of Shift, Ctrl, then Alt, so Shift with
        /// Alt checked gives "+%".
        /// </summary>
        public string Modifiers
        {
            get
            {
                string strResult = "";
                if (rdoNone.IsChecked == true)
                {
                    strResult = "";
                }
                else
                {
                    if (this.chkShiftModifier.IsChecked == true)
                    {
                        strResult += "+";
                    }
                    if (this.chkCtrlModifier.IsChecked == true)
                    {
                        strResult += "^";
                    }
                    if (this.chkAltModifier.IsChecked == true)
                    {
                        strResult += "%";
                    }
                }
                return strResult;
            }
            set
            {
                // The empty string selects "None" and clears every box. Any other string sets each
                // box by whether its character appears, so "%+" checks Alt and Shift and other
                // characters are ignored.
                if (value == "")
                {
                    rdoNone.IsChecked = true;
                    chkAltModifier.IsChecked = false;
                    chkShiftModifier.IsChecked = false;
                    chkCtrlModifier.IsChecked = false;
                }
                else
                {
                    // A non-empty string with no known character still leaves all boxes cleared,
                    // so the getter then returns "".
                    rdoNone.IsChecked = false;
                    chkShiftModifier.IsChecked = value.Contains('+');
                    chkCtrlModifier.IsChecked = value.Contains('^');
                    chkAltModifier.IsChecked = value.Contains('%');

                }
            }
        }

        /// <summary>
        /// Checking "None" clears all three boxes, which is the other half of the exclusion.
        /// </summary>
        private void rdoNone_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            chkAltModifier.IsChecked = false;
            chkShiftModifier.IsChecked = false;
            chkCtrlModifier.IsChecked = false;
        }

        /// <summary>
        /// Checking any box unchecks "None", so the getter reads the boxes.
        /// </summary>
        private void chkShiftModifier_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            rdoNone.IsChecked = false;
        }

        private void chkCtrlModifier_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            rdoNone.IsChecked = false;
        }

        private void chkAltModifier_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            rdoNone.IsChecked = false;
        }
    }
}
