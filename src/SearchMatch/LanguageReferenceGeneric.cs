using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.SearchMatch
{
    public class LanguageReferenceGeneric
    {
        public LanguageReferenceGeneric(Stream stream, string name, string type, GeoLinguisticCulture culture, bool flag)
        {
            throw new NotImplementedException();
        }

        public void SerializeReferenceSet(Stream stream, string timestamp)
        {
            throw new NotImplementedException();
        }
    }
}
