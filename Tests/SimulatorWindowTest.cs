/*
 * Gives each window test a shown main window with the test job already opened. The helpers find
 * tree nodes and controls by walking their children depth first, and call protected event methods
 * by reflection. WithoutMessageBox runs an action of the window and fails if any other form opens
 * meanwhile. Dispose puts the static Shared view flags back before the base class cleans up.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Globals;
using Xunit;

/// <summary>
/// Base of the tests that drive the main window, on the sample job and any extra rows, under Xvfb.
/// </summary>
public abstract class SimulatorWindowTest : JobDatabaseTest
{
    protected readonly Verifire_Simulator.Verifire_Simulator objWindow;

    protected SimulatorWindowTest(string strExtraSql) : base(strExtraSql)
    {
        objWindow = new Verifire_Simulator.Verifire_Simulator();
        objWindow.Show();
        objWindow.OpenJob(JobPath);
    }

    public override void Dispose()
    {
        objWindow.Dispose();
        // Shared is static and the next window's View items take their check marks from it, so
        // both flags go back to their defaults: Show All off, extended labels on.
        Shared.IsShowAll = false;
        Shared.IsShowExtendedLabel = true;
        base.Dispose();
    }

    protected static TreeNode Node(TreeNodeCollection objNodes, string strText)
    {
        foreach (TreeNode objNode in objNodes)
        {
            // A node is checked before its children, and its whole subtree before its next
            // sibling, so the first match in display order wins; the result is null if none
            // matches.
            TreeNode objFound = objNode.Text == strText ? objNode : Node(objNode.Nodes, strText);
            if (objFound != null)
                return objFound;
        }
        return null;
    }

    protected static string[] Texts(TreeNode objNode)
    {
        return objNode.Nodes.Cast<TreeNode>().Select(objChild => objChild.Text).ToArray();
    }

    protected static T Find<T>(Control objParent) where T : Control
    {
        foreach (Control objChild in objParent.Controls)
        {
            // A control of type T is returned at once without looking inside it; otherwise its
            // children are searched before the next sibling.
            T objFound = objChild as T ?? Find<T>(objChild);
            if (objFound != null)
                return objFound;
        }
        return null;
    }

    /// <summary>
    /// Runs an action of the window and fails if it opened a message box, which is closed so that
    /// the test goes on.
    /// </summary>
    protected void WithoutMessageBox(Action objAction)
    {
        string strMessage = null;
        using (Timer objTimer = new Timer { Interval = 200 })
        {
            // Tick runs on the UI thread even while objAction is blocked in a modal box, because
            // the box pumps messages; closing the box lets objAction return. Any form other than
            // the window counts, and the last title closed is the one reported.
            objTimer.Tick += delegate
            {
                // The forms are copied first because closing one changes OpenForms.
                foreach (Form objForm in Application.OpenForms.Cast<Form>().Where(objForm => objForm != objWindow).ToArray())
                {
                    strMessage = objForm.Text;
                    objForm.Close();
                }
            };
            objTimer.Start();
            objAction();
        }
        Assert.True(strMessage == null, "A message box opened: " + strMessage);
    }

    /// <summary>
    /// Chooses a device in the window's tree and returns the linked-devices tree shown beside it.
    /// </summary>
    protected TreeView Choose(string strDevice)
    {
        WithoutMessageBox(() => objWindow.projectTreeView.SelectedNode = Node(objWindow.projectTreeView.Nodes, strDevice));
        UserControl objUserCtrl = Find<UserControl>(objWindow);
        // The field is read by name, so every linked view needs a public field called IOTreeView.
        // The first UserControl found is the view in the right pane.
        return (TreeView)objUserCtrl.GetType().GetField("IOTreeView").GetValue(objUserCtrl);
    }

    protected void ClickViewItem(string strItem)
    {
        // Item texts keep the & of their mnemonic, so callers pass "Show &All". Single throws when
        // no item or several items match.
        ToolStripMenuItem objView = (ToolStripMenuItem)objWindow.MainMenuStrip.Items.Cast<ToolStripItem>().Single(objItem => objItem.Text == "&View");
        objView.DropDownItems.Cast<ToolStripItem>().Single(objItem => objItem.Text == strItem).PerformClick();
    }

    protected static void Raise(Control objControl, string strMethod, EventArgs objArgs)
    {
        // This calls the protected On… method, which raises the event as user input would, with no
        // pointer or keyboard involved.
        objControl.GetType().GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objControl, new object[] { objArgs });
    }

    protected static void DoubleClick(TreeView objTree, TreeNode objNode)
    {
        Raise(objTree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(objNode, MouseButtons.Left, 2, 0, 0));
    }
}
