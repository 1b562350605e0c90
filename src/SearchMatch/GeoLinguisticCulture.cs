using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.SearchMatch
{
    public class GeoLinguisticCulture
    {
        public GeoLinguisticCulture()
        {
            throw new NotImplementedException();
        }
    }
}
