namespace JaldaVio.Styles
{
    /// <summary>
    /// A polyline drawn solid or dashed.
    /// </summary>
    public class LineDashStyle : LineStyle<DashStyleOption>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineDashStyle"/> class.
        /// </summary>
        public LineDashStyle(DashStyleOption option) : base(option)
        {
        }
    }
}
