using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class AddAkinItemResult
    {
        public AddAkinItemResult()
        {
            throw new NotImplementedException();
        }

        public bool Success { get; set; }

        public InfoObjectAkin CurrentSelectedTopic { get; set; }

        public string Message { get; set; }
    }
}
