/*
 * Wraps the binding's DotPin backing field; only this class can set it.
 */
using JaldaVio.Features.Markers;

namespace ___codefort
{
    internal partial class DotPinDisplayBinding
    {
        internal DotPin DotPin
        {
            get { return _dotPin; }
            private set { _dotPin = value; }
        }
    }
}
