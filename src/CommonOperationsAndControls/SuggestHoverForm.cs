using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public class SuggestHoverForm : System.Windows.Forms.Form
    {
        public ItemsListControl SuggestionsListControl { get { throw new NotImplementedException(); } }

        public bool IsMoving { get; set; }

        public SuggestHoverForm(SetSelectedAkinObjectDelegate onSelect, Func<bool,bool> moveNext)
        {
            throw new NotImplementedException();
        }
    }
}
