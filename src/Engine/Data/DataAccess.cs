using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.SearchMatch;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Engine.Data
{
    public class DataAccess : IDataAccess
    {
        private static readonly DataAccess instance = new DataAccess();

        public static DataAccess Instance
        {
            get { return instance; }
        }

        public ICollection<SearchResultGeneric> SearchTopicsAndItems(string searchText, bool keywordSearch, SearchFilter exclude, SearchFilter include, bool b5, bool searchTopics, bool b7, AkinFuzzyRelevanceType relevance = null)
        {
            throw new NotImplementedException();
        }

        public ICollection<InfoObjectSearchCompareResult> SearchTopicsAndItemsCombinedResult(string searchText, SearchFilter exclude, SearchFilter include, bool onlyFilterItems = false, bool searchTopics = true, bool searchItems = true, bool onlyGetFirstInstanceOfItems = false)
        {
            throw new NotImplementedException();
        }

        public void ShowAkin()
        {
            throw new NotImplementedException();
        }

        public void OpenItemInAkin(InfoObjectAkin item)
        {
            throw new NotImplementedException();
        }

        public AssociateMoveObjectResult AssociateObject(InfoObjectAkin source, InfoObjectAkin target, bool doMove, bool isLinked, bool associateChildren, bool flag6)
        {
            throw new NotImplementedException();
        }

        public Relation GetFirstRelationForObject(uint infoObjectId, bool flag)
        {
            throw new NotImplementedException();
        }

        public Relation GetContextRelationForObject(uint infoObjectId, uint contextRelationId, bool flag)
        {
            throw new NotImplementedException();
        }
    }
}
