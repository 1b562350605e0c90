namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Tracks the drop surface under the mouse: a surface sets itself when the mouse enters it and
    /// clears itself when the mouse leaves; an object dropped from a client goes to it.
    /// </summary>
    public static class DragSurfaces
    {
        /// <summary>
        /// The surface the mouse is over; null when none.
        /// </summary>
        public static IDragSurface CurrentDragSurfaceMouseIsOver { get; set; }
    }
}
