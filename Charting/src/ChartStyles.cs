namespace Charting
{
    /// <summary>
    /// 图表类型
    /// </summary>
    public enum ChartStyles
    {
        /// <summary>
        /// 线条图
        /// </summary>
        Lines = 0,
        /// <summary>
        /// 柱状图样式
        /// </summary>
        Bars,
        /// <summary>
        /// 伪3D效果
        /// </summary>
        Bars3D
    }
}
