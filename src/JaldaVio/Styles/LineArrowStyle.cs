namespace JaldaVio.Styles
{
    /// <summary>
    /// A polyline drawn with arrow or circle symbols along it.
    /// </summary>
    public class LineArrowStyle : LineStyle<ArrowStyleOption>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineArrowStyle"/> class.
        /// </summary>
        public LineArrowStyle(ArrowStyleOption option) : base(option)
        {
        }
    }
}
