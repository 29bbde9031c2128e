using System.Windows.Shapes;

namespace InputDaddy
{
    /// <summary>
    /// Interaction logic for SevenSegmentControl.xaml
    /// </summary>
    public partial class SevenSegmentControl : System.Windows.Controls.UserControl
    {
        private const string _chars = "0123456789ABCDEF";

        // The lit segments of each character in _chars, in the same order.
        private static readonly string[] _litSegments =
        {
            "abcdef", "bc", "abdeg", "abcdg", "bcfg", "acdfg", "acdefg", "abc", "abcdefg", "abcdfg",
            "abcefg", "cdefg", "adef", "bcdeg", "adefg", "aefg"
        };

        public SevenSegmentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a hex digit, '0' to '9' or 'A' to 'F'. Any other character leaves every segment
        /// dark.
        /// </summary>
        public void SetChar(char c)
        {
            int index = _chars.IndexOf(c);
            string lit = index < 0 ? "" : _litSegments[index];
            Rectangle[] segments = { segA, segB, segC, segD, segE, segF, segG };
            for (int i = 0; i < segments.Length; i++)
            {
                segments[i].Opacity = lit.IndexOf((char)('a' + i)) < 0 ? 0.1 : 1.0;
            }
        }
    }
}
