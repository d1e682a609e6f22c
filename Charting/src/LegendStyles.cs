namespace Charting
{
    /// <summary>
    /// 指定图例的排列方式
    /// </summary>
    public enum LegendStyles
    {
        /// <summary>
        /// Vertical is the default, since it comes first with value zero.
        /// </summary>
        Vertical,
        Horizontal
    }
}
