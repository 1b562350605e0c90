using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class InformationTypesSpecification
    {
        public InformationTypesSpecification(InfoTypesMap map)
        {
            throw new NotImplementedException();
        }

        public void SetType(InformationType type)
        {
            throw new NotImplementedException();
        }

        public void SetAllTypesToTrueExcept(List<InformationType> except)
        {
            throw new NotImplementedException();
        }

        public bool ContainsAnyTypes(InformationTypesSpecification other)
        {
            throw new NotImplementedException();
        }

        public bool HasTypes()
        {
            throw new NotImplementedException();
        }

        public bool IsNone { get { throw new NotImplementedException(); } }

        public bool GetIsType(InformationType type)
        {
            throw new NotImplementedException();
        }
    }
}
