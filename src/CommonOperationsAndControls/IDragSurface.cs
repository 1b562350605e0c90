namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// A control objects can be dropped on while the mouse is over it (see DragSurfaces).
    /// </summary>
    public interface IDragSurface
    {
    }
}
