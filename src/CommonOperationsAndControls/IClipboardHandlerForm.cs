using System.Drawing;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// A window the main window opens for something copied to the clipboard: it places the window
    /// and sets its opacity through this interface.
    /// </summary>
    public interface IClipboardHandlerForm
    {
        /// <summary>
        /// Opacity of the window, 0 to 1.
        /// </summary>
        double Opacity { get; set; }

        /// <summary>
        /// Screen bounds of the window.
        /// </summary>
        Rectangle Bounds { set; }
    }
}
