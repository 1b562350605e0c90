using System;

namespace DorneRix.Akin.Engine
{
    /// <summary>
    ///   Lets the engine ask the window that hosts it to block and unblock the user interface.
    /// </summary>
    public class EngineManager
    {
        private static readonly EngineManager instance = new EngineManager();

        public static EngineManager Instance
        {
            get { return instance; }
        }

        public Action<string, string> MethodToTellHostToTempBlockOperations { get; set; }

        public Action MethodToTellHostToStopBlockingOperations { get; set; }
    }
}
