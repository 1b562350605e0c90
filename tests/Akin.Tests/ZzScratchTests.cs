using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Forms;
using DorneRix.Akin.WCFSharedContracts;
using Xunit;

namespace DorneRix.Akin.Tests
{
    public class ZzScratchTests
    {
        [Fact]
        public void Scratch()
        {
            AppStart.DeleteDataFolder();
            AppStart.Run(form =>
            {
                Clipboard.SetText("https://example.org/x" + DateTime.Now.Ticks);
                DateTime end = DateTime.Now.AddSeconds(5);
                while (!Application.OpenForms.OfType<ClipboardWebItemHandlerForm>().Any() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
                var w = Application.OpenForms.OfType<ClipboardWebItemHandlerForm>().Single();
                w.FormShowTimer.Stop();
                TreeView tree = (TreeView)w.Controls.Find("treeViewTopics", true).Single();
                tree.SelectedNode = tree.Nodes[0];
                tree.ContextMenuStrip.Items["menuNewSubTopic"].PerformClick();
                Console.WriteLine("SCRATCH selected=" + tree.SelectedNode.Text + " editing=" + tree.SelectedNode.IsEditing + " parent=" + tree.SelectedNode.Parent.Text);
                for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
                tree.SelectedNode.EndEdit(false);
                Console.WriteLine("SCRATCH children of web: " + string.Join(",", DataManager.Instance.GetChildTopics(8, false, null, false).Select(t => t.CurrentValue)) + " labeledit=" + tree.LabelEdit);
                tree.ContextMenuStrip.Items["menuRenameTopic"].PerformClick();
                TextBox edit = tree.Controls.OfType<TextBox>().FirstOrDefault();
                Console.WriteLine("SCRATCH edit box " + (edit != null));
                if (edit != null) { edit.Text = "Renamed"; tree.SelectedNode.EndEdit(false); }
                Console.WriteLine("SCRATCH children of web: " + string.Join(",", DataManager.Instance.GetChildTopics(8, false, null, false).Select(t => t.CurrentValue)) + " node=" + tree.SelectedNode.Text);
            }, "/NOSCAN");
        }
    }
}
