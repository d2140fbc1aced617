/*
 * Declares an internal void delegate taking a status string and a Color.
 */
using System.Drawing;

namespace JaldaVio
{
    internal delegate void UpdateStatusDelegate(string status, Color color);
}
