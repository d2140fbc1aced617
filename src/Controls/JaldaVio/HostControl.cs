using System.Drawing;
using System.Windows.Forms;

namespace JaldaVio
{
    /// <summary>
    /// The line of text that the control shows under the map: the outcome of the licence check.
    /// </summary>
    internal class HostControl : Label
    {
        private Level displayLevel;

        /// <summary>
        /// Gets or sets the heading level the line is shown at: One is the largest, Five the smallest.
        /// </summary>
        internal Level DisplayLevel
        {
            get { return displayLevel; }
            set
            {
                displayLevel = value;
                Font = new Font(Font.FontFamily, 18 - 2 * (int)value);
            }
        }

        /// <summary>
        /// Gets or sets the text of the line.
        /// </summary>
        internal string Content
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>
    /// A heading level.
    /// </summary>
    internal enum Level
    {
        One = 1,
        Two,
        Three,
        Four,
        Five
    }
}
