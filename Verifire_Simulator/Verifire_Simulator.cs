/*
 * Builds the main window in code. The left side is a tree of the job's panels, loops and devices;
 * the right side holds one linked-device view at a time; File and View menus and a status strip
 * complete the window. OpenJob fills the tree from the job database and tags each device node with
 * its IODevice. Selecting a tagged node makes a fresh linking object and puts a linked-outputs
 * view for an input device, or a linked-inputs view for an output device, in the right pane. The
 * constructor points Shared's static status delegates at this window, so progress goes to the
 * window made last.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Globals;
using BusinessLogic;

namespace Verifire_Simulator
{
	/// <summary>
	/// The main window: the panels, loops and devices of the open job in projectTreeView, and
	/// beside it the devices linked to the chosen device.
	/// </summary>
	public class Verifire_Simulator : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public so that callers can drive the selection directly.
		/// </summary>
		public System.Windows.Forms.TreeView projectTreeView;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		/// <summary>
		/// Hidden until UpdateStatusBar is called with IsVisible set.
		/// </summary>
		private System.Windows.Forms.ToolStripProgressBar statusProgressBar;
		private System.Windows.Forms.ToolStripMenuItem showAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showExtendedLabelMenuItem;

		public Verifire_Simulator()
		{
			// The title is the header alone until a job opens.
			this.Text = Shared.strSimulatorHeader;
			this.Size = new Size(1000, 760);

			projectTreeView = new TreeView();
			projectTreeView.Dock = DockStyle.Fill;
			projectTreeView.HideSelection = false;
			projectTreeView.AfterSelect += new TreeViewEventHandler(this.projectTreeView_AfterSelect);

			splitContainer = new SplitContainer();
			splitContainer.Dock = DockStyle.Fill;
			// The left pane keeps its width when the window is resized.
			splitContainer.FixedPanel = FixedPanel.Panel1;
			splitContainer.Panel1.Controls.Add(projectTreeView);

			statusLabel = new ToolStripStatusLabel("Ready.");
			statusProgressBar = new ToolStripProgressBar();
			statusProgressBar.Visible = false;
			statusStrip = new StatusStrip();
			statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel, statusProgressBar });

			ToolStripMenuItem fileMenuItem = new ToolStripMenuItem("&File");
			fileMenuItem.DropDownItems.Add("&Open...", null, new EventHandler(this.openMenuItem_Click));
			fileMenuItem.DropDownItems.Add("E&xit", null, delegate { this.Close(); });
			showAllMenuItem = new ToolStripMenuItem("Show &All", null, new EventHandler(this.viewMenuItem_Click));
			showAllMenuItem.CheckOnClick = true;
			showAllMenuItem.Checked = Shared.IsShowAll;
			showExtendedLabelMenuItem = new ToolStripMenuItem("Show &Extended Label", null, new EventHandler(this.viewMenuItem_Click));
			showExtendedLabelMenuItem.CheckOnClick = true;
			showExtendedLabelMenuItem.Checked = Shared.IsShowExtendedLabel;
			ToolStripMenuItem viewMenuItem = new ToolStripMenuItem("&View");
			viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] { showAllMenuItem, showExtendedLabelMenuItem });
			MenuStrip menuStrip = new MenuStrip();
			menuStrip.Items.AddRange(new ToolStripItem[] { fileMenuItem, viewMenuItem });

			this.Controls.Add(splitContainer);
			splitContainer.SplitterDistance = 300;
			this.Controls.Add(statusStrip);
			this.Controls.Add(menuStrip);
			// Setting MainMenuStrip makes the menu reachable from the form, which the tests use to
			// find the View menu.
			this.MainMenuStrip = menuStrip;

			// The linking calls report their progress here.
			Shared.delegateStatusBarUpdate = new Shared.DelegateUpdateStatusBar(this.UpdateStatusBar);
			Shared.delegateStatusMessageUpdate = new Shared.DelegateUpdateStatusMessage(this.UpdateStatusMessage);
		}

		/// <summary>
		/// Opens a job database and lists its panels, installed loops and their devices.
		/// </summary>
		public void OpenJob(string strJobPath)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The old tree and view go first, so a failed open leaves an empty window rather
				// than the last job.
				projectTreeView.Nodes.Clear();
				RemoveLinkedDevices();
				// The path is set before the linking object is made and before any query below.
				CDALOperator.setFilePath(strJobPath);
				CLinkedIPOPDevices objLinkedIPOPDevices = new CLinkedIPOPDevices();
				if (!objLinkedIPOPDevices.IsDBVersionSupported())
				{
					// An unsupported version shows the about text and returns before
					// Shared.ProjectDBPath and the title change, so they still name the previous
					// job while the tree stays empty; finally still restores the cursor.
					Shared.showErrorMessage(Constants.ABOUT_SIMULATOR_TEXT, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				Shared.ProjectDBPath = strJobPath;
				Shared.strGlobalProjectName = Path.GetFileNameWithoutExtension(strJobPath);
				this.Text = Shared.strSimulatorHeader + " - " + Shared.strGlobalProjectName;

				foreach (PanelInfo objPanel in objLinkedIPOPDevices.ReadPanelIds())
				{
					// For example "N1 SAMPLE JOB PANEL": "N", the node number, a space and the
					// panel's label.
					TreeNode objPanelNode = projectTreeView.Nodes.Add("N" + objPanel.NodeID + " " + objPanel.PanelSystemLabel);
					foreach (LoopInfo objLoop in objLinkedIPOPDevices.ReadLoopInformation(objPanel.NodeID, objPanel.NetWorkID, objPanel.PortID))
					{
						TreeNode objLoopNode = objPanelNode.Nodes.Add(objLoop.LoopLabel);
						foreach (IODevice objIODevice in objLinkedIPOPDevices.GetIOInformation(objPanel.NodeID, objPanel.NetWorkID, objPanel.PortID, objLoop.LoopNumber))
						{
							// The text is "N", the node number, the device label and the custom
							// label in parentheses, as in "N1L1M2(HORN STROBE)". The Tag is what
							// selection reads; panel and loop nodes have none.
							TreeNode objDeviceNode = objLoopNode.Nodes.Add("N" + objIODevice.NodeID + objIODevice.Label + "(" + objIODevice.CustomeLabel + ")");
							objDeviceNode.Tag = objIODevice;
						}
					}
				}
				projectTreeView.ExpandAll();
			}
			catch (Exception objException)
			{
				// Any failure while reading leaves the tree with whatever was added before it.
				Shared.showErrorMessage("Verifire Simulator failed to open the job. " + objException.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Shows the output devices an input device sets off, or the input devices that set off
		/// an output device, beside the tree.
		/// </summary>
		private void ShowLinkedDevices(IODevice objIODevice)
		{
			// A panel or loop node carries no device, so choosing one changes nothing.
			if (objIODevice == null)
				return;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// A new instance for each device: its tables keep the zones of one linking walk.
				CLinkedIPOPDevices objLinkedIPOPDevices = new CLinkedIPOPDevices();
				UserControl objLinkedUserCtrl;
				if (objIODevice.IsInput)
					objLinkedUserCtrl = new LinkedOPDevices_UserCtrl(objLinkedIPOPDevices.GetLinkedOpDevicesForIPDevice(objIODevice), this, objIODevice);
				else
					objLinkedUserCtrl = new LinkedIPDevices_UserCtrl(objLinkedIPOPDevices.GetLinkedIPDevicesForIOPDevice(objIODevice), this, objIODevice);
				objLinkedUserCtrl.Dock = DockStyle.Fill;
				// The old view is removed only after the new one is built, so a failure while
				// linking leaves the previous view in place.
				RemoveLinkedDevices();
				splitContainer.Panel2.Controls.Add(objLinkedUserCtrl);
			}
			catch (Exception objException)
			{
				Shared.showErrorMessage("Verifire Simulator failed to show the devices linked. " + objException.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void RemoveLinkedDevices()
		{
			// Disposing a control removes it from its parent's collection, so the count falls and
			// the loop ends.
			while (splitContainer.Panel2.Controls.Count != 0)
				splitContainer.Panel2.Controls[0].Dispose();
		}

		private void projectTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ShowLinkedDevices(e.Node.Tag as IODevice);
		}

		private void openMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog objOpenFileDialog = new OpenFileDialog();
			objOpenFileDialog.Filter = "VeriFire Tools job (*" + Constants.VER_SIM_Extension + ")|*" + Constants.VER_SIM_Extension;
			// The default folder is used only if it exists; otherwise the dialog picks its own.
			if (Directory.Exists(Shared.strDefaultFolderSelection))
				objOpenFileDialog.InitialDirectory = Shared.strDefaultFolderSelection;
			if (objOpenFileDialog.ShowDialog(this) == DialogResult.OK)
				OpenJob(objOpenFileDialog.FileName);
		}

		/// <summary>
		/// The View items set the shared flags that the linked-device views read, and the chosen
		/// device is shown again with them.
		/// </summary>
		private void viewMenuItem_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already flipped Checked by the time Click arrives, so the flags
			// take the new state. Both flags are copied whichever item was clicked.
			Shared.IsShowAll = showAllMenuItem.Checked;
			Shared.IsShowExtendedLabel = showExtendedLabelMenuItem.Checked;
			// The view is rebuilt so that it reads the new flags.
			if (projectTreeView.SelectedNode != null)
				ShowLinkedDevices(projectTreeView.SelectedNode.Tag as IODevice);
		}

		private void UpdateStatusBar(bool IsMaxValueChanged, int MaxValue, bool IsProgressUpdate, bool IsVisible)
		{
			if (IsMaxValueChanged)
			{
				// A new maximum restarts the bar at 0. For example, after a maximum of 7, seven
				// steps fill it and later steps are ignored.
				statusProgressBar.Maximum = MaxValue;
				statusProgressBar.Value = 0;
			}
			// The check keeps Value from passing Maximum, which would make the setter throw.
			if (IsProgressUpdate && statusProgressBar.Value < statusProgressBar.Maximum)
				statusProgressBar.Value++;
			statusProgressBar.Visible = IsVisible;
		}

		private void UpdateStatusMessage(string Status)
		{
			statusLabel.Text = Status;
			// The linking work runs on the UI thread without pumping messages, so the label is
			// repainted at once rather than after the work ends.
			statusStrip.Refresh();
		}
	}
}
