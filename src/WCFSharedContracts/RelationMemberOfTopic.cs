using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class RelationMemberOfTopic : Relation
    {
        public RelationMemberOfTopic(uint relationId, RelationTypes type, InfoObjectAkin member, InfoObjectAkin topic, string contextPath, bool b6, bool b7, uint parentContextRelationId = 0)
        {
            throw new NotImplementedException();
        }
    }
}
