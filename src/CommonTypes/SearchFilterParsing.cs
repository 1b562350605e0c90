using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonTypes
{
    public static class SearchFilterParsing
    {
        public static SearchFilterRelevanceParsed ParseSearchTextFilterAndRelevantPartsFromSearchString(string searchText, InfoTypesMap map)
        {
            throw new NotImplementedException();
        }
    }
}
