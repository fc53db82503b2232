using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace Verifire_Simulator
{
	public partial class LinkedOPDevices_UserCtrl
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkedOPDevices_UserCtrl));
            this.IOTreeView = new System.Windows.Forms.TreeView();
            this.ExpAndCollContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbSearchSelection = new System.Windows.Forms.ComboBox();
            this.btnGO = new System.Windows.Forms.Button();
            this.txtBxSearch = new System.Windows.Forms.TextBox();
            this.lblGoTo = new System.Windows.Forms.Label();
            this.tsRightHeader = new System.Windows.Forms.ToolStrip();
            this.img_treeview = new System.Windows.Forms.ImageList(this.components);
            this.searchToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ExpAndCollContextMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // IOTreeView
            // 
            this.IOTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.IOTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IOTreeView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IOTreeView.HideSelection = false;
            this.IOTreeView.Indent = 49;
            this.IOTreeView.ItemHeight = 22;
            this.IOTreeView.LineColor = System.Drawing.Color.Red;
            this.IOTreeView.Location = new System.Drawing.Point(0, 0);
            this.IOTreeView.Name = "IOTreeView";
            this.IOTreeView.ShowNodeToolTips = true;
            this.IOTreeView.Size = new System.Drawing.Size(760, 700);
            this.IOTreeView.TabIndex = 4;
            this.IOTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.IOTreeView_NodeMouseDoubleClick);
            this.IOTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.IOTreeView_BeforeExpand);
            this.IOTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IOTreeView_MouseDown);
            this.IOTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.IOTreeView_NodeMouseClick);
            // 
            // ExpAndCollContextMenu
            // 
            this.ExpAndCollContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandAllToolStripMenuItem,
            this.collapseAllToolStripMenuItem});
            this.ExpAndCollContextMenu.Name = "ExpAndCollContextMenu";
            this.ExpAndCollContextMenu.Size = new System.Drawing.Size(140, 48);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.expandAllToolStripMenuItem.Text = "Expand All";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.collapseAllToolStripMenuItem.Text = "Collapse All";
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 725);
            this.panel1.TabIndex = 119;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.IOTreeView);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 25);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(760, 700);
            this.panel3.TabIndex = 128;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbSearchSelection);
            this.panel2.Controls.Add(this.btnGO);
            this.panel2.Controls.Add(this.txtBxSearch);
            this.panel2.Controls.Add(this.lblGoTo);
            this.panel2.Controls.Add(this.tsRightHeader);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 25);
            this.panel2.TabIndex = 127;
            // 
            // cmbSearchSelection
            // 
            this.cmbSearchSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchSelection.FormattingEnabled = true;
            this.cmbSearchSelection.Items.AddRange(new object[] {
            "Device Address",
            "Labels"});
            this.cmbSearchSelection.Location = new System.Drawing.Point(3, 1);
            this.cmbSearchSelection.Name = "cmbSearchSelection";
            this.cmbSearchSelection.Size = new System.Drawing.Size(121, 21);
            this.cmbSearchSelection.TabIndex = 120;
            this.cmbSearchSelection.SelectedIndexChanged += new System.EventHandler(this.cmbSearchSelection_SelectedIndexChanged);
            // 
            // btnGO
            // 
            this.btnGO.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGO.Location = new System.Drawing.Point(339, 0);
            this.btnGO.Name = "btnGO";
            this.btnGO.Size = new System.Drawing.Size(37, 23);
            this.btnGO.TabIndex = 134;
            this.btnGO.Text = "Go ";
            this.btnGO.UseVisualStyleBackColor = false;
            this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // txtBxSearch
            // 
            this.txtBxSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxSearch.Location = new System.Drawing.Point(187, 2);
            this.txtBxSearch.Name = "txtBxSearch";
            this.txtBxSearch.Size = new System.Drawing.Size(144, 21);
            this.txtBxSearch.TabIndex = 133;
            this.searchToolTip.SetToolTip(this.txtBxSearch, "The syntax for the device address search should be NxxxLyyDzzz or LyyDzzz or NxxxLy" +
        "yMzzz or LyyMzzz.\r\nHere xx is the node number, yy is the loop number and zz is th" +
        "e device number.");
            this.txtBxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBxSearch_KeyPress);
            this.txtBxSearch.MouseHover += new System.EventHandler(this.txtBxSearch_MouseHover);
            // 
            // lblGoTo
            // 
            this.lblGoTo.AutoSize = true;
            this.lblGoTo.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblGoTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoTo.Location = new System.Drawing.Point(130, 5);
            this.lblGoTo.Name = "lblGoTo";
            this.lblGoTo.Size = new System.Drawing.Size(47, 13);
            this.lblGoTo.TabIndex = 132;
            this.lblGoTo.Text = "Go to :";
            // 
            // tsRightHeader
            // 
            this.tsRightHeader.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.tsRightHeader.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsRightHeader.Location = new System.Drawing.Point(0, 0);
            this.tsRightHeader.Name = "tsRightHeader";
            this.tsRightHeader.Size = new System.Drawing.Size(760, 25);
            this.tsRightHeader.TabIndex = 127;
            this.tsRightHeader.Text = "toolStrip2";
            // 
            // img_treeview
            // 
            this.img_treeview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img_treeview.ImageStream")));
            this.img_treeview.TransparentColor = System.Drawing.Color.Transparent;
            this.img_treeview.Images.SetKeyName(0, "ASM_ ANU.ico");
            this.img_treeview.Images.SetKeyName(1, "Audio Messages_2.ico");
            this.img_treeview.Images.SetKeyName(2, "CAM AOM Telephone Module_Opt2.ico");
            this.img_treeview.Images.SetKeyName(3, "CAM ASM_ANU_Option2.ico");
            this.img_treeview.Images.SetKeyName(4, "CAM Audio Outputs_Option2.ico");
            this.img_treeview.Images.SetKeyName(5, "CAM Cross Zone.ico");
            this.img_treeview.Images.SetKeyName(6, "CAM Phone Functions_option2.ico");
            this.img_treeview.Images.SetKeyName(7, "CAM Special functions_Option2.ico");
            this.img_treeview.Images.SetKeyName(8, "CAM Zone Outputs_Option2.ico");
            this.img_treeview.Images.SetKeyName(9, "CAM.ico");
            this.img_treeview.Images.SetKeyName(10, "CAM_Text_Messages.ico");
            this.img_treeview.Images.SetKeyName(11, "Cong_Port.ico");
            this.img_treeview.Images.SetKeyName(12, "Cross_Zones.ico");
            this.img_treeview.Images.SetKeyName(13, "DAC output.ico");
            this.img_treeview.Images.SetKeyName(14, "DACT_Setting.ico");
            this.img_treeview.Images.SetKeyName(15, "Display Priorities .ico");
            this.img_treeview.Images.SetKeyName(16, "Exit.ico");
            this.img_treeview.Images.SetKeyName(17, "General_Settings_Option2.ico");
            this.img_treeview.Images.SetKeyName(18, "Help.ico");
            this.img_treeview.Images.SetKeyName(19, "Holiday_schedule_Option2.ico");
            this.img_treeview.Images.SetKeyName(20, "ILIMB-E3.ico");
            this.img_treeview.Images.SetKeyName(21, "ILIMB-E3_Node.ico");
            this.img_treeview.Images.SetKeyName(22, "ILIS-E3.ico");
            this.img_treeview.Images.SetKeyName(23, "ILIS-E3_Node.ico");
            this.img_treeview.Images.SetKeyName(24, "INCC.ico");
            this.img_treeview.Images.SetKeyName(25, "INCC_Node.ico");
            this.img_treeview.Images.SetKeyName(26, "INI-7100.ico");
            this.img_treeview.Images.SetKeyName(27, "INI-7100_Node.ico");
            this.img_treeview.Images.SetKeyName(28, "INI-VGE.ico");
            this.img_treeview.Images.SetKeyName(29, "INI-VGE_Node.ico");
            this.img_treeview.Images.SetKeyName(30, "Input_Zones.ico");
            this.img_treeview.Images.SetKeyName(31, "InputDevices_Option2.ico");
            this.img_treeview.Images.SetKeyName(32, "INX.ico");
            this.img_treeview.Images.SetKeyName(33, "INX_Node.ico");
            this.img_treeview.Images.SetKeyName(34, "Label Groups .ico");
            this.img_treeview.Images.SetKeyName(35, "LED Annunciator Labels.ico");
            this.img_treeview.Images.SetKeyName(36, "Load_Application.ico");
            this.img_treeview.Images.SetKeyName(37, "Download.ico");
            this.img_treeview.Images.SetKeyName(38, "Miscellaneous.ico");
            this.img_treeview.Images.SetKeyName(39, "NAC output.ico");
            this.img_treeview.Images.SetKeyName(40, "New_Project.ico");
            this.img_treeview.Images.SetKeyName(41, "Network settings.ico");
            this.img_treeview.Images.SetKeyName(42, "NGA.ico");
            this.img_treeview.Images.SetKeyName(43, "NGA_Node.ico");
            this.img_treeview.Images.SetKeyName(44, "Open_Project.ico");
            this.img_treeview.Images.SetKeyName(45, "Output Devices_Option2.ico");
            this.img_treeview.Images.SetKeyName(46, "Password.ico");
            this.img_treeview.Images.SetKeyName(47, "Project_tree.ico");
            this.img_treeview.Images.SetKeyName(48, "Probject_Globals.ico");
            this.img_treeview.Images.SetKeyName(49, "Regional_settings.ico");
            this.img_treeview.Images.SetKeyName(50, "Save_Project.ico");
            this.img_treeview.Images.SetKeyName(51, "System_status_Option2.ico");
            this.img_treeview.Images.SetKeyName(52, "Text_Message.ico");
            this.img_treeview.Images.SetKeyName(53, "Toolbar.ico");
            this.img_treeview.Images.SetKeyName(54, "User Defined Types.ico");
            this.img_treeview.Images.SetKeyName(55, "zip_database_Option2.ico");
            this.img_treeview.Images.SetKeyName(56, "Zone Code .ico");
            this.img_treeview.Images.SetKeyName(57, "SLCLoop.gif");
            this.img_treeview.Images.SetKeyName(58, "Operator.ico");
            this.img_treeview.Images.SetKeyName(59, "GenDetector.gif");
            this.img_treeview.Images.SetKeyName(60, "GenOutputMod.gif");
            this.img_treeview.Images.SetKeyName(61, "GenPanel.gif");
            this.img_treeview.Images.SetKeyName(62, "GenPurZone.gif");
            this.img_treeview.Images.SetKeyName(63, "ReleasingZone.gif");
            this.img_treeview.Images.SetKeyName(64, "LogicEqBld.gif");
            this.img_treeview.Images.SetKeyName(65, "TroubleZone.ico");
            this.img_treeview.Images.SetKeyName(66, "SpecFunctionZone.ico");
            this.img_treeview.Images.SetKeyName(67, "Forward.gif");
            this.img_treeview.Images.SetKeyName(68, "Rewind.gif");
            this.img_treeview.Images.SetKeyName(69, "GenInputMod.ico");
            // 
            // searchToolTip
            // 
            this.searchToolTip.AutomaticDelay = 0;
            this.searchToolTip.AutoPopDelay = 550000;
            this.searchToolTip.InitialDelay = 0;
            this.searchToolTip.IsBalloon = true;
            this.searchToolTip.ReshowDelay = 0;
            this.searchToolTip.ShowAlways = true;
            this.searchToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.searchToolTip.ToolTipTitle = "Syntax for the search.";
            // 
            // LinkedOPDevices_UserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LinkedOPDevices_UserCtrl";
            this.Size = new System.Drawing.Size(760, 725);
            this.Load += new System.EventHandler(this.TreeRepresentation_Load);
            this.ExpAndCollContextMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
