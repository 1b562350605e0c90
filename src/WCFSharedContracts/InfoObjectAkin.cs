using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.Engine.SearchIndexes;

namespace DorneRix.Akin.WCFSharedContracts
{
    public class InfoObjectAkin : InfoValueString
    {
        public InfoObjectAkin()
        {
            throw new NotImplementedException();
        }

        public InfoObjectAkin(uint id, string value, string s3, string s4, string s5, InfoObjectTypes type)
        {
            throw new NotImplementedException();
        }

        public uint InfoObjectId { get; set; }

        public uint ContextRelationId { get { throw new NotImplementedException(); } }

        public string ContextPath { get { throw new NotImplementedException(); } }

        public List<Relation> Relations { get; set; }

        public string OutlookEntryId { get { throw new NotImplementedException(); } }

        public bool IsEmail { get; set; }

        public bool IsContentSearchResult { get; set; }

        public FuzzyContentSearchScoredDoc FuzzyScoredContentDoc { get; set; }

        public InformationTypesSpecification GeneralItemTypes { get { throw new NotImplementedException(); } }

        public string FileExtension { get { throw new NotImplementedException(); } }

        public string KeyWords { get { throw new NotImplementedException(); } }
    }
}
