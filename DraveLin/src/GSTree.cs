/*
 * Hosts a storey tree view under a clickable header that switches the control between a narrow
 * collapsed strip and its expanded width. Each click flips isCollapsed, resizes the control from
 * the two width fields, hides or shows the tree, and swaps the header text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DraveLin
{
    /// <summary>
    /// A tree view under a header that collapses the panel to CollapsedWidth and expands it to
    /// ExpandableWidth when clicked; the quantity manager's storey navigator.
    /// </summary>
    public class GSTree : UserControl
    {
        private TreeView treeView = new TreeView();
        private Label lblHeader = new Label();
        private int _CollapsedWidth = 27;
        private int _ExpandedWidth = 150;
        private bool isCollapsed = false;

        public GSTree()
        {
            treeView.Dock = DockStyle.Fill;
            // Keeps the selected node highlighted after focus moves to another control.
            treeView.HideSelection = false;
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Height = 21;
            lblHeader.Text = "Storeys <<";
            lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblHeader.Click += new EventHandler(lblHeader_Click);
            Controls.Add(treeView);
            // The header is added after the tree so it docks to the top first, and the tree then
            // fills the space that remains.
            Controls.Add(lblHeader);
        }

        [Browsable(false)]
        public TreeView TreeView
        {
            get { return treeView; }
        }

        [Category("GSTree")]
        [Description("Collspsable Width")]
        [DefaultValue(27)]
        public int CollapsedWidth
        {
            set { _CollapsedWidth = value; }
            get { return _CollapsedWidth; }
        }

        [Category("GSTree")]
        [Description("Expandable Width")]
        [DefaultValue(150)]
        public int ExpandableWidth
        {
            set { _ExpandedWidth = value; }
            get { return _ExpandedWidth; }
        }

        private void lblHeader_Click(object sender, EventArgs e)
        {
            isCollapsed = !isCollapsed;
            // Width is set only here, so a change to CollapsedWidth or ExpandableWidth takes
            // effect at the next click. With the defaults, collapsing sets 27 and expanding sets
            // 150.
            Width = isCollapsed ? _CollapsedWidth : _ExpandedWidth;
            treeView.Visible = !isCollapsed;
            lblHeader.Text = isCollapsed ? ">>" : "Storeys <<";
        }
    }
}
