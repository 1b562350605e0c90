using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// The filters pop-up under the main window's filter button: for each information type the user
    /// chooses whether searches show only that type ("Only") or leave it out ("Exclude"). Each
    /// change sets GlobalFormOperations.IncludeFilter and ExcludeFilter, which the searches read;
    /// a filter with no type is null.
    /// </summary>
    public class FiltersForm : Form
    {
        private readonly List<InformationType> types = new List<InformationType>(GlobalsAkin.InfoTypesMap.Types);
        private readonly List<CheckBox> includeBoxes = new List<CheckBox>();
        private readonly List<CheckBox> excludeBoxes = new List<CheckBox>();

        /// <summary>
        /// Builds the pop-up at the screen location, its boxes showing the filters in force.
        /// </summary>
        /// <param name="dataAccess">not used: the filters are global</param>
        public FiltersForm(Point screenLocation, IDataAccess dataAccess)
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = screenLocation;
            BackColor = Color.FromArgb(225, 233, 244);
            ClientSize = new Size(230, 32 + types.Count * 22);
            Controls.Add(new Label { Text = "Only", Location = new Point(130, 6), AutoSize = true });
            Controls.Add(new Label { Text = "Exclude", Location = new Point(170, 6), AutoSize = true });

            for (int i = 0; i < types.Count; i++)
            {
                int top = 28 + i * 22;
                Controls.Add(new Label { Text = types[i].Name, Location = new Point(8, top + 2), AutoSize = true });
                includeBoxes.Add(AddBox("chkOnly" + types[i].Name, new Point(136, top), GlobalFormOperations.IncludeFilter, types[i]));
                excludeBoxes.Add(AddBox("chkExclude" + types[i].Name, new Point(184, top), GlobalFormOperations.ExcludeFilter, types[i]));
            }

            ResumeLayout();
        }

        private CheckBox AddBox(string name, Point location, SearchFilter filter, InformationType type)
        {
            CheckBox box = new CheckBox { Name = name, Location = location, Size = new Size(18, 18) };
            box.Checked = filter != null && filter.TypesToFilter != null && filter.TypesToFilter.GetIsType(type);
            box.CheckedChanged += FilterBox_CheckedChanged;
            Controls.Add(box);
            return box;
        }

        /// <summary>
        /// A type is either shown only or excluded: checking one box of a type clears its other box.
        /// Then the two global filters are rebuilt from the boxes.
        /// </summary>
        private void FilterBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            int row = Math.Max(includeBoxes.IndexOf(box), excludeBoxes.IndexOf(box));
            if (box.Checked)
            {
                (includeBoxes.Contains(box) ? excludeBoxes : includeBoxes)[row].Checked = false;
            }

            GlobalFormOperations.IncludeFilter = CreateFilter(includeBoxes);
            GlobalFormOperations.ExcludeFilter = CreateFilter(excludeBoxes);
        }

        private SearchFilter CreateFilter(List<CheckBox> boxes)
        {
            InformationTypesSpecification chosen = new InformationTypesSpecification(GlobalsAkin.InfoTypesMap);
            for (int i = 0; i < boxes.Count; i++)
            {
                if (boxes[i].Checked)
                {
                    chosen.SetType(types[i]);
                }
            }

            return chosen.HasTypes() ? new SearchFilter(chosen, GlobalsAkin.InfoTypesMap) : null;
        }
    }
}
