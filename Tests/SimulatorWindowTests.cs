/*
 * Checks the main window against the sample job with no extra rows. It covers the title and the
 * panel, loop and device tree after opening; the linked-outputs and linked-inputs views shown when
 * a device is chosen; and their search box, paging and Show All switch. It also covers the root
 * node's context menu and the Extended Label switch. Each test gets its own window through the
 * base constructor, and every expected text is what this job yields.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Globals;
using Xunit;

/// <summary>
/// The jobs of the main window, on the sample job, through the window itself under Xvfb.
/// </summary>
public class SimulatorWindowTests : SimulatorWindowTest
{
    /// <summary>
    /// No extra SQL, so the job is the sample one as it stands.
    /// </summary>
    public SimulatorWindowTests() : base("")
    {
    }

    [Fact]
    public void OpeningAJobListsItsPanelsInstalledLoopsAndDevices()
    {
        // OpenJob builds the title from the header, " - " and the file name without its extension.
        Assert.Equal("VeriFire Tools Simulator - " + System.IO.Path.GetFileNameWithoutExtension(JobPath), objWindow.Text);
        TreeNode objPanel = Assert.Single(objWindow.projectTreeView.Nodes.Cast<TreeNode>());
        Assert.Equal("N1 SAMPLE JOB PANEL", objPanel.Text);
        Assert.Equal(new[] { "Loop : 1", "Loop : 2" }, Texts(objPanel));
        // The devices keep the order in which the job returns them, not address order; M1 comes
        // last.
        Assert.Equal(new[] { "N1L1M2(HORN STROBE)", "N1L1M3(RELEASE SOLENOID)", "N1L1M4(DOOR HOLDER)", "N1L1M5(BELL)", "N1L1M6(FAN SHUTDOWN)",
            "N1L1M7(STROBE)", "N1L1D1(LOBBY SMOKE)", "N1L1D2(HALL SMOKE)", "N1L1D3(DUCT DETECTOR)", "N1L1M1(PULL STATION)" }, Texts(objPanel.Nodes[0]));
    }

    [Fact]
    public void ChoosingAnInputDeviceShowsTheOutputsItSetsOff()
    {
        TreeView objTree = Choose("N1L1D1(LOBBY SMOKE)");
        // The linking call drove the window's status strip and left it ready.
        StatusStrip objStatus = Find<StatusStrip>(objWindow);
        Assert.Equal("Ready.", objStatus.Items[0].Text);
        // The maximum is the one the linking call last gave UpdateStatusBar for this device.
        Assert.Equal(7, ((ToolStripProgressBar)objStatus.Items[1]).Maximum);
        TreeNode objRoot = objTree.Nodes[0];
        // With extended labels on, which is the default, the root adds the device's second label
        // in a second pair of parentheses; compare the test on the View item.
        Assert.Equal("N1L1D1(LOBBY SMOKE)(MAIN ENTRANCE)", objRoot.Text);
        Assert.Equal(new[] { "General Zones", "Releasing Zones", "Spl Function Zones", "Logic Zones", "Trouble Zones" }, Texts(objRoot));
        Assert.Equal(new[] { "General Alarm", "FIRST FLOOR", "SECOND FLOOR" }, Texts(objRoot.Nodes[0]));
        objTree.ExpandAll();
        Assert.Equal(new[] { "N1L1M5(BELL)" }, Texts(Node(Node(objRoot.Nodes, "General Alarm").Nodes, "Output Devices")));
        Assert.Equal(new[] { "N1L1M2(HORN STROBE)", "N1L1M4(DOOR HOLDER)(WEST CORRIDOR)" }, Texts(Node(Node(objRoot.Nodes, "FIRST FLOOR").Nodes, "Output Devices")));
        // Index 1 is Releasing Zones, 3 is Logic Zones and 4 is Trouble Zones, in the order
        // asserted above; Node returns the first "Output Devices" in each.
        Assert.Equal(new[] { "N1L1M3(RELEASE SOLENOID)" }, Texts(Node(objRoot.Nodes[1].Nodes, "Output Devices")));
        Assert.Equal(new[] { "N1L1M2(HORN STROBE)" }, Texts(Node(objRoot.Nodes[3].Nodes, "Output Devices")));
        Assert.Equal(new[] { "N1L1M5(BELL)" }, Texts(Node(objRoot.Nodes[4].Nodes, "Output Devices")));
    }

    [Fact]
    public void ChoosingAnOutputDeviceShowsTheInputsThatSetItOff()
    {
        TreeView objTree = Choose("N1L1M4(DOOR HOLDER)");
        TreeNode objRoot = objTree.Nodes[0];
        Assert.Equal("N1L1M4(DOOR HOLDER)(WEST CORRIDOR)", objRoot.Text);
        // This output device shows only three of the five sections the input device showed.
        Assert.Equal(new[] { "General Zones", "Logic Zones", "Trouble Zones" }, Texts(objRoot));
        objTree.ExpandAll();
        Assert.Equal(new[] { "N1L1D1(LOBBY SMOKE)(MAIN ENTRANCE)", "N1L2D1(OFFICE SMOKE)", "N1L1D2(HALL SMOKE)" }, Texts(Node(objRoot.Nodes[0].Nodes, "Input Devices")));
        Assert.Equal(new[] { "N1L2D1(OFFICE SMOKE)", "N1L2D2(STORE SMOKE)", "N1L2D3(LAB SMOKE)" }, Texts(Node(objRoot.Nodes[1].Nodes, "Input Devices")));
        // Trouble Zones lists system troubles rather than devices.
        Assert.Equal(new[] { "T1", "T2", "T3" }, Texts(Node(objRoot.Nodes[2].Nodes, "System Troubles")));
    }

    /// <summary>
    /// Types into the shown view's search box and presses Go, or Enter, failing if a message box opens.
    /// </summary>
    private void Search(string strText, bool blnByLabel, bool blnEnter)
    {
        UserControl objUserCtrl = Find<UserControl>(objWindow);
        TextBox objSearch = Find<TextBox>(objUserCtrl);
        // Index 0 searches by address and 1 by label. The text is set before WithoutMessageBox, so
        // only the press is watched for message boxes.
        Find<ComboBox>(objUserCtrl).SelectedIndex = blnByLabel ? 1 : 0;
        objSearch.Text = strText;
        WithoutMessageBox(delegate
        {
            if (blnEnter)
                Raise(objSearch, "OnKeyPress", new KeyPressEventArgs('\r'));
            else
                Find<Button>(objUserCtrl).PerformClick();
        });
    }

    private static void AssertMarkedAndShown(TreeNode objNode)
    {
        // Marked means a LightBlue background. Shown means every ancestor is expanded, so the node
        // is visible without scrolling the tree open.
        Assert.Equal(Color.LightBlue, objNode.BackColor);
        for (TreeNode objParent = objNode.Parent; objParent != null; objParent = objParent.Parent)
            Assert.True(objParent.IsExpanded, objParent.Text + " is not open");
    }

    [Fact]
    public void TheLinkedOutputsSearchMarksEveryMatchAlsoInCollapsedSections()
    {
        TreeView objTree = Choose("N1L1D1(LOBBY SMOKE)");
        // ZT1 starts collapsed, so the search itself has to open it.
        Assert.False(Node(objTree.Nodes, "ZT1").IsExpanded);
        // Lower case and a part of the address are enough: "l1m5" finds the bell both under
        // General Alarm and under ZT1.
        Search("l1m5", false, false);
        // This node is kept so that the next search can be checked to clear its mark.
        TreeNode objBellInTroubleZone = Node(Node(objTree.Nodes, "ZT1").Nodes, "N1L1M5(BELL)");
        AssertMarkedAndShown(Node(Node(objTree.Nodes, "General Alarm").Nodes, "N1L1M5(BELL)"));
        AssertMarkedAndShown(objBellInTroubleZone);
        Assert.NotEqual(Color.LightBlue, Node(objTree.Nodes, "N1L1M3(RELEASE SOLENOID)").BackColor);

        Search("fan shutdown", true, true);
        AssertMarkedAndShown(Node(objTree.Nodes, "N1L1M6(FAN SHUTDOWN)"));
        // A new search first clears the old marks.
        Assert.NotEqual(Color.LightBlue, objBellInTroubleZone.BackColor);
    }

    [Fact]
    public void TheLinkedInputsSearchMarksTheDevicesFoundByAddressAndByLabelAlsoInCollapsedSections()
    {
        TreeView objTree = Choose("N1L1M4(DOOR HOLDER)");
        // "d03" has to find D3, so the address search is not a plain substring match on the node
        // text.
        Search("n1l2d03", false, false);
        // Nodes[1] is Logic Zones, the only section listing the lab smoke.
        AssertMarkedAndShown(Node(objTree.Nodes[0].Nodes[1].Nodes, "N1L2D3(LAB SMOKE)"));
        Assert.NotEqual(Color.LightBlue, Node(objTree.Nodes, "N1L2D2(STORE SMOKE)").BackColor);

        Search("store smoke", true, true);
        AssertMarkedAndShown(Node(objTree.Nodes, "N1L2D2(STORE SMOKE)"));
        Assert.NotEqual(Color.LightBlue, Node(objTree.Nodes, "N1L2D3(LAB SMOKE)").BackColor);
    }

    [Fact]
    public void ShowAllOffPagesFiveAtATimeWithForwardAndRewindNodesAndOnShowsEverything()
    {
        // With Show All off, a section shows five zones and then a forward node. This device's
        // first section has six zones, Z4 to Z9, so page two holds the rewind node and Z9.
        string[] strFirstPage = { "Z4", "Z5", "Z6", "Z7", "Z8", ".. .. .. .." };
        TreeNode objZones = Choose("N1L1M7(STROBE)").Nodes[0].Nodes[0];
        Assert.Equal(strFirstPage, Texts(objZones));
        // The forward and rewind nodes share one text, so only the image tells them apart.
        Assert.Equal((int)Images.Forward, objZones.Nodes[5].ImageIndex);

        // The page is swapped in place under the same section node, so objZones stays valid.
        DoubleClick(objZones.TreeView, objZones.Nodes[5]);
        Assert.Equal(new[] { ".. .. .. ..", "Z9" }, Texts(objZones));
        Assert.Equal((int)Images.Rewind, objZones.Nodes[0].ImageIndex);
        DoubleClick(objZones.TreeView, objZones.Nodes[0]);
        Assert.Equal(strFirstPage, Texts(objZones));

        ClickViewItem("Show &All");
        Assert.True(Shared.IsShowAll);
        // The View item has already rebuilt the view for the selected device and disposed the old
        // one, so the new tree has to be fetched again.
        objZones = Choose("N1L1M7(STROBE)").Nodes[0].Nodes[0];
        Assert.Equal(new[] { "Z4", "Z5", "Z6", "Z7", "Z8", "Z9" }, Texts(objZones));
    }

    [Fact]
    public void BothLinkedDeviceViewsLoadEmptyWithoutLinkedDevices()
    {
        foreach (UserControl objView in new UserControl[] { new Verifire_Simulator.LinkedIPDevices_UserCtrl(), new Verifire_Simulator.LinkedOPDevices_UserCtrl() })
        {
            // Each view is made with no device and no job data. Adding it to the window runs its
            // load, which must open no message box and leave the tree empty.
            WithoutMessageBox(() => objWindow.Controls.Add(objView));
            Assert.Empty(Find<TreeView>(objView).Nodes);
        }
    }

    [Fact]
    public void TheRootsMenuExpandsAndCollapsesTheWholeTree()
    {
        TreeView objTree = Choose("N1L1D1(LOBBY SMOKE)");
        // Collapsing first makes sure Expand All has work to do.
        objTree.CollapseAll();
        Rectangle objBounds = objTree.Nodes[0].Bounds;
        // Two pixels inside the root's bounds, so the right mouse-down lands on the root and the
        // view sets the context menu.
        Raise(objTree, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, objBounds.X + 2, objBounds.Y + 2, 0));
        ContextMenuStrip objMenu = objTree.ContextMenuStrip;

        objMenu.Items.Cast<ToolStripItem>().Single(objItem => objItem.Text == "Expand All").PerformClick();
        // Expand All also reaches nested zones such as ZT1 and ZF1.
        Assert.True(Node(objTree.Nodes, "ZT1").IsExpanded);
        Assert.True(Node(objTree.Nodes, "ZF1").IsExpanded);
        objMenu.Items.Cast<ToolStripItem>().Single(objItem => objItem.Text == "Collapse All").PerformClick();
        Assert.False(objTree.Nodes[0].IsExpanded);
        Assert.False(Node(objTree.Nodes, "ZT1").IsExpanded);
    }

    [Fact]
    public void TheViewItemTurnsExtendedLabelsOffAndOn()
    {
        Assert.Equal("N1L1D1(LOBBY SMOKE)(MAIN ENTRANCE)", Choose("N1L1D1(LOBBY SMOKE)").Nodes[0].Text);
        ClickViewItem("Show &Extended Label");
        Assert.False(Shared.IsShowExtendedLabel);
        // The View item rebuilt the view, so the tree is fetched again.
        TreeView objTree = Choose("N1L1D1(LOBBY SMOKE)");
        Assert.Equal("N1L1D1(LOBBY SMOKE)", objTree.Nodes[0].Text);
        objTree.ExpandAll();
        // With extended labels off, the door holder has no "(WEST CORRIDOR)" and is found by its
        // short text.
        Assert.NotNull(Node(objTree.Nodes, "N1L1M4(DOOR HOLDER)"));
        ClickViewItem("Show &Extended Label");
        Assert.Equal("N1L1D1(LOBBY SMOKE)(MAIN ENTRANCE)", Choose("N1L1D1(LOBBY SMOKE)").Nodes[0].Text);
    }
}
