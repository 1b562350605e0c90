using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    public static class CommonTopicControlHandlers
    {
        public static void LoadTopicIdsIntoTree(TopicControl tree, List<uint> topicIds, object arg3, object arg4, int arg5, IDataAccess dataAccess, bool b7, bool b8, bool b9, bool b10, bool b11, bool b12)
        {
            throw new NotImplementedException();
        }
    }
}
