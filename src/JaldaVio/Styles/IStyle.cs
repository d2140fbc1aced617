namespace JaldaVio.Styles
{
    /// <summary>
    /// The style of a polyline: a <see cref="LineDashStyle"/> or a <see cref="LineArrowStyle"/>.
    /// </summary>
    public interface IStyle
    {
    }

    /// <summary>
    /// A polyline style chosen by an option; two styles are equal when they are of one kind and have the same option.
    /// </summary>
    public abstract class LineStyle<TOption> : IStyle
    {
        private readonly TOption option;

        protected LineStyle(TOption option)
        {
            this.option = option;
        }

        /// <summary>
        /// Gets the option of this style.
        /// </summary>
        public TOption Option
        {
            get { return option; }
        }

        public override bool Equals(object obj)
        {
            var rhs = obj as LineStyle<TOption>;
            return rhs != null && Option.Equals(rhs.Option);
        }

        public override int GetHashCode()
        {
            return Option.GetHashCode();
        }

        /// <summary>
        /// Gets the name of the option, as the map page takes it.
        /// </summary>
        public override string ToString()
        {
            return Option.ToString();
        }
    }
}
