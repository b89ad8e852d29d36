namespace DorleLix
{
    /// <summary>
    /// Fade direction of a tooltip
    /// </summary>
    internal enum FadeDirection
    {
        /// <summary>
        /// In is zero, so an unset FadeDirection field reads as In.
        /// </summary>
        In,
        Out
    }
}
