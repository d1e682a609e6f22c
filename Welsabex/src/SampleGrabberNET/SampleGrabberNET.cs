using System.Drawing;

namespace SampleGrabberNET
{
    #region IComponent custom interface defintions

    /// <summary>
    /// The playstate for a piece of media.
    /// </summary>
    enum PlayState
    {
        /// <summary>
        /// Values follow declaration order, so Init is 0, the enum's default value.
        /// </summary>
        Init,
        Stopped,
        Paused,
        Running
    };

    /// <summary>
    /// Callback when a frame is drawn.
    /// </summary>
    public delegate void UpdateImage(Image image);

    #endregion
}
