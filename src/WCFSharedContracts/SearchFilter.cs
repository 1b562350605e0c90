using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class SearchFilter
    {
        public SearchFilter(InformationTypesSpecification types, string fileExtensionFilters, InfoTypesMap map)
        {
            throw new NotImplementedException();
        }

        public SearchFilter(InformationTypesSpecification types, InfoTypesMap map)
        {
            throw new NotImplementedException();
        }

        public InformationTypesSpecification TypesToFilter { get; set; }

        public string FileExtensionFilters { get { throw new NotImplementedException(); } }

        public SearchFilter Copy()
        {
            throw new NotImplementedException();
        }
    }
}
