using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin
{
    public class AkinApplication : System.Windows.Forms.ApplicationContext
    {
        public AkinApplication(string startingSearchTopic, Point mainFormLocation, bool dev)
        {
            throw new NotImplementedException();
        }

        public void InitializeData(string passArg)
        {
            throw new NotImplementedException();
        }

        public bool ShutdownAppEarly { get { throw new NotImplementedException(); } }

        public void WriteStartupErrorLogFileItem(string item)
        {
            throw new NotImplementedException();
        }

        public bool KeywordsHaveChanged { get { throw new NotImplementedException(); } }
    }
}
