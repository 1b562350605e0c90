using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class AkinFormBase : System.Windows.Forms.Form
    {
        public AkinFormBase()
        {
            throw new NotImplementedException();
        }

        public string FormTitle { get; set; }

        public bool AllowResize { get; set; }

        public Panel panelFormBody;

        public PictureBox pictureBox1;

        public Panel panelHeader;

        public Label lblFormTitle;

        public Panel panelLeft;

        public Panel panelRight;

        public Panel panelBottom;
    }
}
