namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// A window or control items are flung from (a sticky surface, a topic tree, an items list);
    /// the main window raises the registered ones (FlingControlManager.FlingControlSources) when it
    /// is activated.
    /// </summary>
    public interface IFlingControlSource
    {
        /// <summary>
        /// Brings the source back on top.
        /// </summary>
        void EnsureIsOnTop();
    }
}
