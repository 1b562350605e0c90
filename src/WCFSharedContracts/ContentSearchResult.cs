using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class ContentSearchResult
    {
        public ContentSearchResult()
        {
            throw new NotImplementedException();
        }

        public string ItemType { get; set; }

        public string Path { get; set; }

        public string URL { get; set; }
    }
}
