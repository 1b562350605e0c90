using System;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls.MouseKeyboard
{
    /// <summary>
    /// Message filter that raises TheMouseMoved for each mouse move over the program's windows and
    /// passes every message on. Mono shares message filters among all threads, .NET keeps them per
    /// thread; only the moves seen by the thread that built the filter count, as they would on .NET.
    /// </summary>
    public class MouseMoveMessageFilter : IMessageFilter
    {
        private const int WM_MOUSEMOVE = 0x0200;

        private readonly Thread thread = Thread.CurrentThread;

        /// <summary>
        /// Raised on the filter's thread when the mouse moves.
        /// </summary>
        public event Action TheMouseMoved;

        /// <summary>
        /// Raises TheMouseMoved for a mouse move; never keeps a message from its window.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            Action handler = TheMouseMoved;
            if (m.Msg == WM_MOUSEMOVE && handler != null && Thread.CurrentThread == thread)
            {
                handler();
            }
            return false;
        }
    }
}
