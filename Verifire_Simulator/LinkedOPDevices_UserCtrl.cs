/*
 * Shows one input device as the root of a tree, with the zones and output devices linked to it
 * beneath, and lets the user page through long lists and search the captions. Load builds the
 * whole tree from the data given to the three-argument constructor: each Fill*Node method adds one
 * section, and the Update* methods recurse through output devices, logic zones and trouble zones.
 * Each section node keeps its source ArrayList in Tag, and each entry node keeps its data object,
 * whose multiple field is its 1-based position. BeforeExpand and the double-click handler use Tag
 * and multiple to rebuild sections one page at a time, and a search highlights matches in light
 * blue.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using Globals;
using BusinessLogic;

namespace Verifire_Simulator
{
	public partial class LinkedOPDevices_UserCtrl : System.Windows.Forms.UserControl
	{
		//all the objects used

		public Globals.LinkedOPDevices objLinkedOPDevices;
		/// <summary>
		/// The input device whose links are shown. Load reads its NodeID, LoopNumber, IDeviceNumber
		/// and IsInputModule to build the root caption and to choose the root icon, so it must be
		/// set whenever objLinkedOPDevices is.
		/// </summary>
		public Globals.IODevice objIODevice;
		/// <summary>
		/// Set only inside Load, and only when objLinkedOPDevices is not null. It stays null
		/// otherwise, which is what Load tests before adding anything to IOTreeView.
		/// </summary>
		private System.Windows.Forms.TreeNode RootNode;
		/// <summary>
		/// Parent form. Load and both search handlers clear highlights in its projectTreeView, so
		/// this must be set whenever objLinkedOPDevices is, or those calls throw.
		/// </summary>
		public Verifire_Simulator objVerifireSimulator=null;

		//Property variable to know whether search has succeded or not.
		public static bool IsLinkedDeviceAvailable = false;
		// True while the search walks the tree, so the sections it opens are not rebuilt under it.
		private bool IsSearching = false;

		/// <summary>
		/// Public, unlike the other controls on this control. Every section, page and search
		/// highlight produced here lives in its Nodes collection.
		/// </summary>
		public System.Windows.Forms.TreeView IOTreeView;
		
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnGO;
		private System.Windows.Forms.TextBox txtBxSearch;
		private System.Windows.Forms.ToolStrip tsRightHeader;
		private System.Windows.Forms.ImageList img_treeview;
		private System.Windows.Forms.ContextMenuStrip ExpAndCollContextMenu;
		private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
		private System.Windows.Forms.ComboBox cmbSearchSelection;
		private System.Windows.Forms.Label lblGoTo;
		private ToolTip searchToolTip;
		/// <summary>
		/// Holds the context menu, image list and tooltip created in InitializeComponent; Dispose
		/// releases them through this container.
		/// </summary>
		private IContainer components = null;


		/// <summary>
		/// Used by the designer. Fields stay null, so Load shows an empty tree.
		/// </summary>
		public LinkedOPDevices_UserCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Takes the linked-devices data, the parent form and the input device. Load needs all
		/// three: it reads the data's lists and labels, the device's address parts, and the form's
		/// projectTreeView.
		/// </summary>
		public LinkedOPDevices_UserCtrl(Globals.LinkedOPDevices objLinkeddevices
			, Verifire_Simulator TempVerifire_Simulator,Globals.IODevice TempIODevice)
		{
			// The designer controls are created first; the data is only stored here and is not
			// read until Load runs.
			InitializeComponent();

			this.objLinkedOPDevices = objLinkeddevices;
			this.objVerifireSimulator = TempVerifire_Simulator;
			objIODevice = TempIODevice;
		}

		/// <summary>
		/// Runs when the control loads. It resets old highlights, builds the root caption, fills
		/// the five sections in a fixed order (general, releasing, special function, logic,
		/// trouble), adds the root, and then opens the first branch down to four levels so some
		/// content is visible at once.
		/// </summary>
		private void TreeRepresentation_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Selecting Device Address raises SelectedIndexChanged, which also sets the length
				// limit and the address-syntax tooltip before the first search.
				cmbSearchSelection.SelectedIndex = 0;
				// Eleven characters fit the longest address form, NxxxLyyDzzz: N, three digits, L,
				// two digits, D and three digits, which is 1+3+1+2+1+3 = 11.
				txtBxSearch.MaxLength = 11;
				// Without a LinkedOPDevices object, nothing under this block runs and the tree
				// stays empty. The linked devices come only through the three-argument
				// constructor, because the parameterless one leaves all data fields null.
				if (objLinkedOPDevices != null)
				{
					//This method was used to make sure tht any selected node has to be reseted.
					ResetTreeView(IOTreeView);
					// Highlights left in the parent form's project tree by an earlier search are
					// cleared too. This reads objVerifireSimulator, so the form must have been
					// passed to the constructor.
					ResetTreeView(objVerifireSimulator.projectTreeView);

					// The ImageIndex and SelectedImageIndex values set on every node below are
					// positions in this list, so it is attached before any node is built.
					IOTreeView.ImageList = img_treeview;
					
					// An empty ExtLabel means the root caption never carries an extended part,
					// whatever IsShowExtendedLabel says.
					if (objLinkedOPDevices.ExtLabel == "")
					{
						if(objIODevice.IsInputModule)
						{
							// The root caption is N<node>L<loop>, then M for an input module or D
							// otherwise, then the device number and the custom label. For example,
							// node 1, loop 2, device 3 and label Lobby give N1L2D3(Lobby).
							RootNode=new System.Windows.Forms.TreeNode("N"+objIODevice.NodeID +"L"+objIODevice.LoopNumber +"M"+objIODevice.IDeviceNumber+"("+objLinkedOPDevices.CustLabel+")");
						}
						else
						{
							RootNode=new System.Windows.Forms.TreeNode("N"+objIODevice.NodeID +"L"+objIODevice.LoopNumber +"D"+objIODevice.IDeviceNumber+"("+objLinkedOPDevices.CustLabel+")");
						}
					}
					else
					{
						// Trim writes the result back to the shared data object. A label of only
						// spaces is not empty, so it reaches this branch, and once trimmed it
						// shows as an empty second bracket when extended labels are on.
						objLinkedOPDevices.ExtLabel = objLinkedOPDevices.ExtLabel.Trim();
						//this is to check whether to show extended label or not
						if (Globals.Shared.IsShowExtendedLabel)
						{
							if(objIODevice.IsInputModule)
							{
								// Extended captions add the trimmed ExtLabel in a second bracket.
								// For example, node 1, loop 2, module 3, label Lobby and extended
								// label East give N1L2M3(Lobby)(East).
								RootNode=new System.Windows.Forms.TreeNode("N"+objIODevice.NodeID +"L"+objIODevice.LoopNumber +"M"+objIODevice.IDeviceNumber+"("+objLinkedOPDevices.CustLabel+")("+objLinkedOPDevices.ExtLabel+")");
							}
							else
							{
								RootNode=new System.Windows.Forms.TreeNode("N"+objIODevice.NodeID +"L"+objIODevice.LoopNumber +"D"+objIODevice.IDeviceNumber+"("+objLinkedOPDevices.CustLabel+")("+objLinkedOPDevices.ExtLabel+")");
							}
						}
						else
						{
							// With extended labels off, the caption is the same as when ExtLabel
							// is empty; the trimmed label is stored but not shown.
							if(objIODevice.IsInputModule)
							{
								RootNode=new System.Windows.Forms.TreeNode("N"+objIODevice.NodeID +"L"+objIODevice.LoopNumber +"M"+objIODevice.IDeviceNumber+"("+objLinkedOPDevices.CustLabel+")");
							}
							else
							{
								RootNode=new System.Windows.Forms.TreeNode("N"+objIODevice.NodeID +"L"+objIODevice.LoopNumber +"D"+objIODevice.IDeviceNumber+"("+objLinkedOPDevices.CustLabel+")");
							}
						}
					}

					// The icon uses the same IsInputModule test as the caption letter, so M
					// captions get IP_UM_Modules and D captions get GenDetector.
					if(objIODevice.IsInputModule)
					{
						RootNode.SelectedImageIndex=(int)Images.IP_UM_Modules;
						RootNode.ImageIndex=(int)Images.IP_UM_Modules;
					}
					else
					{
						RootNode.SelectedImageIndex=(int)Images.GenDetector;
						RootNode.ImageIndex=(int)Images.GenDetector;
					}


					//if no linked devices are there then hide the context menu strip
					if (objLinkedOPDevices.TroubleZonesList.Count == 0)
					{
						//to remove the context menu strip
						RootNode.ContextMenuStrip = null;
					}

					//this method is called to fill all the general zones associated with
					//the input device if any
					FillGeneralZonesNode(RootNode);

					//call the method to fill the releasing zone nodes
					FillReleasingZonesNode(RootNode);

					//call the method to fill the spl functions
					FillSplFuncZonesNode(RootNode);

					//call the method to fill the logic zones
					FillLogicZonesNode(RootNode);

					//call the method to fill the trouble zones
					FillTroubleZonesNode(RootNode);
				}

				// Without linked devices there is no root to show.
				if (RootNode == null)
					return;
				// The root is attached only after every section has been built beneath it. Each
				// Fill method adds its section only when its list has entries, so a device with no
				// links shows a lone root.
				this.IOTreeView.Nodes.Add(RootNode);
				//Expand the nodes to show all the levels
				//Check whether some linked devices are there or not
				if (IOTreeView.Nodes.Count != 0)
				{
					// Expanding raises BeforeExpand. The root's caption matches no section name,
					// so it is left as built. When IsShowAll is off, however, the first section
					// opened below it is rebuilt from its Tag as a first page, and that page
					// replaces the nodes the Fill methods built.
					IOTreeView.Nodes[0].Expand();
					//level-1
					if (IOTreeView.Nodes[0].Nodes.Count != 0)
					{
						// Nodes[0].Nodes[0] is the first section present. This is General Zones
						// when that list has entries; otherwise it is the next section in fill
						// order.
						IOTreeView.Nodes[0].Nodes[0].Expand();
						//level-2		
						if (IOTreeView.Nodes[0].Nodes[0].Nodes.Count != 0)
						{               
							// Level three is the first entry of that section. Its caption is a
							// label, not a section name, so BeforeExpand leaves its children as
							// they are.
							IOTreeView.Nodes[0].Nodes[0].Nodes[0].Expand();
							//level-3
							if (IOTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes.Count != 0)
							{
								// Level four is that entry's first sub-branch, such as its Output
								// Devices node. When IsShowAll is off, this node is filled with
								// its own first page.
								IOTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Expand();
								//level-4
							}
						}
					}
				}
			}
			catch (Exception objException)
			{
				// The exception is thrown again to whatever raised Load. When a Fill method fails,
				// the root has not yet been added to the tree.
				throw (objException);
			}
		}

		/// <summary>
		/// This method will display the general zones which shall be
		/// linked to the above popped out input device node.
		/// </summary>
		/// <param name="objTreeNode"></param>
		private void FillGeneralZonesNode(System.Windows.Forms.TreeNode objTreeNode)
		{
			// Builds the General Zones section. It sorts the shared list, numbers each zone by
			// position, captions it with its custom label or GZLabel, and adds output devices,
			// logic zones and trouble zones under it through the Update methods.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the general zones associated with the panel/loop/lcmb
				System.Windows.Forms.TreeNode objTreeNodeGenZones;

				//this checks whether atleast one linked device is there or not
				if (objLinkedOPDevices.GeneralZonesList.Count != 0)
				{
					//general zones' root node
					objTreeNodeGenZones = new System.Windows.Forms.TreeNode("General Zones");
					//giving font to the generalzone node
					objTreeNodeGenZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// The section keeps the list itself in Tag, not a copy. BeforeExpand and
					// FillGeneralZones read it back to rebuild pages, so they see the order
					// produced by the sort below.
					objTreeNodeGenZones.Tag = objLinkedOPDevices.GeneralZonesList;
					objTreeNodeGenZones.SelectedImageIndex=(int)Images.PurposeZone;
					objTreeNodeGenZones.ImageIndex=(int)Images.PurposeZone;

					//sorting the general zones in ascending order
					if (objLinkedOPDevices.GeneralZonesList.Count != 0)
					{
						// The sort reorders the shared list in place, using the zones' own
						// comparison. Every later page rebuild reads the list in this order.
						objLinkedOPDevices.GeneralZonesList.Sort();
					}

					//Copy all the general zones nodes to a temp treenodes
					LOGeneralZones[] forCopyTo = new LOGeneralZones[objLinkedOPDevices.GeneralZonesList.Count];
					//copying all the general zone nodes into a temp treenodes array
					objLinkedOPDevices.GeneralZonesList.CopyTo(forCopyTo);
					
					string strTemp="";
					//iterate through all the general zones
					for (int genZonesIndex = 0; genZonesIndex < forCopyTo.Length; genZonesIndex++)
					{
						// multiple is the zone's 1-based position in sorted order, stored on the
						// zone object. Paging picks entries by it; for example, the third zone
						// gets 3 and falls on the first page.
						forCopyTo[genZonesIndex].multiple = genZonesIndex + 1;
						// A zone with no custom label falls back to GZLabel. For example, an empty
						// custom label and GZLabel X give the caption X, while the tooltip shows
						// GZLabel in both cases.
						strTemp=forCopyTo[genZonesIndex].CustLabel;
						if(strTemp=="")
							strTemp=forCopyTo[genZonesIndex].GZLabel;

						System.Windows.Forms.TreeNode objTreeNodeFroGenZone = new System.Windows.Forms.TreeNode(strTemp);
						objTreeNodeFroGenZone.ToolTipText=forCopyTo[genZonesIndex].GZLabel;
						// Tag holds the zone object, so paging can read its multiple back from the
						// node.
						objTreeNodeFroGenZone.Tag=forCopyTo[genZonesIndex];
						objTreeNodeFroGenZone.SelectedImageIndex=(int)Images.PurposeZone;
						objTreeNodeFroGenZone.ImageIndex=(int)Images.PurposeZone;
						// The order of these three calls fixes the order of the sub-branches:
						// Output Devices, then Logic Zones, then Trouble Zones. Each call adds its
						// branch only when its list has entries.
						UpdateOPDevices(objTreeNodeFroGenZone,forCopyTo[genZonesIndex]);
						UpdateLZonesForGenZones(objTreeNodeFroGenZone,forCopyTo[genZonesIndex]);
						UpdateTZonesForGenZones(objTreeNodeFroGenZone,forCopyTo[genZonesIndex]);
						objTreeNodeGenZones.Nodes.Add(objTreeNodeFroGenZone);
					}
					// The section is added only when it has zones, so an empty list leaves no
					// General Zones node at all.
					objTreeNode.Nodes.Add(objTreeNodeGenZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		/// <summary>
		/// Builds the Releasing Zones section in the same way, with two differences. Each zone
		/// always gets an Output Devices node, even when its list is empty, and the devices under
		/// it get no logic or trouble branches.
		/// </summary>
		private void FillReleasingZonesNode(System.Windows.Forms.TreeNode objTreeNode)
		{
			try
			{
				//this variable holds a nodes object which is repetitively created for
				//showing the releasing zones associated with the panel/loop/lcmb
				System.Windows.Forms.TreeNode objTreeNodeRelZones;

				//this checks whether atleast one linked device is there or not
				if (objLinkedOPDevices.ReleasingZonesList.Count != 0)
				{
					//relreasing zones' root node
					objTreeNodeRelZones = new System.Windows.Forms.TreeNode("Releasing Zones");
					// Tag holds the shared list that BeforeExpand and FillReleasingZones read back
					// when they rebuild the section page by page.
					objTreeNodeRelZones.Tag = objLinkedOPDevices.ReleasingZonesList;
					objTreeNodeRelZones.SelectedImageIndex=(int)Images.ReleasingZone;
					objTreeNodeRelZones.ImageIndex=(int)Images.ReleasingZone;

					//sorting the releasing zones in ascending order
					if (objLinkedOPDevices.ReleasingZonesList.Count != 0)
					{
						// Sorted in place, so multiple, which is assigned next, matches the order
						// in which pages are cut later.
						objLinkedOPDevices.ReleasingZonesList.Sort();
					}

					//Copy all the releasing zone nodes to a temp treenodes
					LOReleasingZones[] forCopyTo = new LOReleasingZones[objLinkedOPDevices.ReleasingZonesList.Count];
					//copying all the releasing zone nodes into a temp treenodes array
					objLinkedOPDevices.ReleasingZonesList.CopyTo(forCopyTo);

					//iterate through all the releasing zones
					for (int relZonesIndex = 0; relZonesIndex < forCopyTo.Length; relZonesIndex++)
					{
						// Zones are numbered 1, 2, 3 in sorted order. With SHOWONLYFIVEDEVICES at
						// 5, a forward page after zones 1 to 5 shows the zones numbered 6 to 10.
						forCopyTo[relZonesIndex].multiple = relZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroRelZone = new System.Windows.Forms.TreeNode(forCopyTo[relZonesIndex].RZLabel);
						objTreeNodeFroRelZone.Tag=forCopyTo[relZonesIndex];
						objTreeNodeFroRelZone.SelectedImageIndex=(int)Images.ReleasingZone;
						objTreeNodeFroRelZone.ImageIndex=(int)Images.ReleasingZone;
                        
						// Built without a count check, so a zone with no devices shows an Output
						// Devices child that has no entries.
						System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
						objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
						// Tag keeps the zone's device list, so FillOutputDevices and BeforeExpand
						// can page it later.
						objTreeNodeFroOPDevices.Tag=forCopyTo[relZonesIndex].OPDevicesList;
						objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
						objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;

						//sorting all the OP Devices present in any of the Releasing Zones
						if (forCopyTo[relZonesIndex].OPDevicesList.Count != 0)
						{
							// The device list is sorted in place before numbering, matching the
							// order that FillOutputDevices pages through.
							forCopyTo[relZonesIndex].OPDevicesList.Sort();
						}

						//Copy all the OP Devices nodes to a temp treenodes
						OPDevice[] forOPDevicesCopyTo = new OPDevice[forCopyTo[relZonesIndex].OPDevicesList.Count];

						//copying all the releasing zone's linked nodes into a temp treenodes array
						forCopyTo[relZonesIndex].OPDevicesList.CopyTo(forOPDevicesCopyTo);

						System.Windows.Forms.TreeNode objTreeNodeFroOPDev=null;
						//iterate through all the output devices of the releasing zone
						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							// multiple is overwritten each time a list containing this device is
							// filled, so it holds the device's position in whichever list was
							// filled last.
							forOPDevicesCopyTo[oPDevicesIndex].multiple = oPDevicesIndex + 1;
							//check whether to show extended label or not.
							if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
							{	
								// An output device caption is "N" plus NodeID plus OPLabel plus
								// the custom label in brackets. For example, NodeID 2, OPLabel X
								// and custom label Y give N2X(Y).
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
							}
							else
							{
								// Trim writes back to the device object, so the stored ExtLabel
								// loses any leading and trailing spaces.
								forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
								if (Globals.Shared.IsShowExtendedLabel)
								{
									// With extended labels on, NodeID 2, OPLabel X, custom label Y
									// and extended label Z give N2X(Y)(Z).
									objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
										+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
										+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
										+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
								}
								else
								{
									objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
										+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
										+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
								}
							}

							// Tag holds the device object. FillOutputDevices reads its multiple
							// and its logic and trouble lists from here.
							objTreeNodeFroOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
							objTreeNodeFroOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
							objTreeNodeFroOPDev.ImageIndex=(int)Images.GenOutputMod;

							//add the nodes to the output devices node
							objTreeNodeFroOPDevices.Nodes.Add(objTreeNodeFroOPDev);
						}


						//add the nodes to the releasing zones' node
						objTreeNodeFroRelZone.Nodes.Add(objTreeNodeFroOPDevices);
						// The zone node joins the section only after its Output Devices child is
						// complete.
						objTreeNodeRelZones.Nodes.Add(objTreeNodeFroRelZone);
					}
					//add the parent node with child nodes to the root node
					objTreeNode.Nodes.Add(objTreeNodeRelZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		/// <summary>
		/// Builds the Spl Function Zones section. Zones are sorted, numbered and captioned by
		/// SPLFZLabel, and each gets output devices and logic zones beneath it.
		/// </summary>
		private void FillSplFuncZonesNode(System.Windows.Forms.TreeNode objTreeNode)
		{
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the special function zones associated with the panel/loop/lcmb
				System.Windows.Forms.TreeNode objTreeNodeSplFuncZones;

				//this checks whether atleast one linked device is there or not
				if (objLinkedOPDevices.SplFuncZonesList.Count != 0)
				{
					//special function zones' root node
					objTreeNodeSplFuncZones = new System.Windows.Forms.TreeNode("Spl Function Zones");
					//giving font to the special function zone node
					objTreeNodeSplFuncZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag holds the shared list, which BeforeExpand and FillSpecialFunctionZones
					// page from later.
					objTreeNodeSplFuncZones.Tag = objLinkedOPDevices.SplFuncZonesList;
					objTreeNodeSplFuncZones.SelectedImageIndex=(int)Images.SplFuncZone;
					objTreeNodeSplFuncZones.ImageIndex=(int)Images.SplFuncZone;

					//sorting the special functionzones in ascending order
					if (objLinkedOPDevices.SplFuncZonesList.Count != 0)
					{
						// Sorted in place on the shared list before copying. The loop below numbers
						// multiple in this order, so page boundaries line up with display order.
						objLinkedOPDevices.SplFuncZonesList.Sort();
					}

					//Copy all the special function zones nodes to a temp treenodes
					LOSPLFunctionZones[] forCopyTo = new LOSPLFunctionZones[objLinkedOPDevices.SplFuncZonesList.Count];
					//copying all the special function zone nodes into a temp treenodes array
					objLinkedOPDevices.SplFuncZonesList.CopyTo(forCopyTo);

					//iterate through all the special function zones
					for (int splFuncZonesIndex = 0; splFuncZonesIndex < forCopyTo.Length; splFuncZonesIndex++)
					{
						// multiple follows the sorted order, so the first zone after the sort gets
						// 1 and the sixth gets 6.
						forCopyTo[splFuncZonesIndex].multiple = splFuncZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroSplFuncZone = new System.Windows.Forms.TreeNode(forCopyTo[splFuncZonesIndex].SPLFZLabel);
						objTreeNodeFroSplFuncZone.Tag = forCopyTo[splFuncZonesIndex];
						objTreeNodeFroSplFuncZone.SelectedImageIndex=(int)Images.SplFuncZone;
						objTreeNodeFroSplFuncZone.ImageIndex=(int)Images.SplFuncZone;
						// Output devices are added before logic zones, so they appear first among
						// the zone's children.
						UpdateOPDevices(objTreeNodeFroSplFuncZone,forCopyTo[splFuncZonesIndex]);
						UpdateLZonesForSplFuncZones(objTreeNodeFroSplFuncZone,forCopyTo[splFuncZonesIndex]);
						UpdateTZonesForSplFuncZones(objTreeNodeFroSplFuncZone,forCopyTo[splFuncZonesIndex]);
						objTreeNodeSplFuncZones.Nodes.Add(objTreeNodeFroSplFuncZone);
					}
					// The section node is added only when the list has at least one zone.
					objTreeNode.Nodes.Add(objTreeNodeSplFuncZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		/// <summary>
		/// Builds the Logic Zones section. Unlike the sections before it, the list is not sorted,
		/// so zones appear and are numbered in list order. Each zone gets a tooltip with its
		/// equation and comment, plus output devices and nested logic zones.
		/// </summary>
		private void FillLogicZonesNode(System.Windows.Forms.TreeNode objTreeNode)
		{
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the logic zones associated with the panel/loop/lcmb
				System.Windows.Forms.TreeNode objTreeNodeLogZones;

				//this checks whether atleast one linked device is there or not
				if (objLinkedOPDevices.LogicZonesList.Count != 0)
				{
					//logic zones' root node
					objTreeNodeLogZones = new System.Windows.Forms.TreeNode("Logic Zones");
					//giving font to the logic zone node
					objTreeNodeLogZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag keeps the unsorted list. Paging later follows the same order as the
					// multiple values set below.
					objTreeNodeLogZones.Tag = objLinkedOPDevices.LogicZonesList;
					objTreeNodeLogZones.SelectedImageIndex=(int)Images.LogicEqnBld;
					objTreeNodeLogZones.ImageIndex=(int)Images.LogicEqnBld;

					//Copy all the logic zone nodes to a temp treenodes
					LOLogicZone[] forCopyTo = new LOLogicZone[objLinkedOPDevices.LogicZonesList.Count];
					//copying all the logic zone nodes into a temp treenodes array
					objLinkedOPDevices.LogicZonesList.CopyTo(forCopyTo);

					//iterate through all the logic zones
					for (int logZonesIndex = 0; logZonesIndex < forCopyTo.Length; logZonesIndex++)
					{
						// Numbered in list order, so the zone at index 0 gets 1 and the zone at
						// index 5 gets 6.
						forCopyTo[logZonesIndex].multiple = logZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forCopyTo[logZonesIndex].LZLabel);
						objTreeNodeFroLogZone.Tag=forCopyTo[logZonesIndex];
						objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
						// The tooltip puts LogicEquation on the first line and LogicEqComment on
						// the second, joined by a newline.
						objTreeNodeFroLogZone.ToolTipText=forCopyTo[logZonesIndex].LogicEquation+"\n"+forCopyTo[logZonesIndex].LogicEqComment;
						// Output devices come before nested logic zones. The nested call builds a
						// Logic Zones branch under this zone from the zone's own LogicZonesList.
						UpdateOPDevices(objTreeNodeFroLogZone,forCopyTo[logZonesIndex]);
						UpdateLZonesForLogicZones(objTreeNodeFroLogZone,forCopyTo[logZonesIndex]);
						objTreeNodeLogZones.Nodes.Add(objTreeNodeFroLogZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeLogZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		/// <summary>
		/// Builds the Trouble Zones section, unsorted. Each zone gets its equation tooltip, its
		/// output devices and any trouble zones nested in it.
		/// </summary>
		private void FillTroubleZonesNode(System.Windows.Forms.TreeNode objTreeNode)
		{
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the trouble zones associated with the panel/loop/lcmb
				System.Windows.Forms.TreeNode objTreeNodeTroubleZones;

				//this checks whether atleast one linked device is there or not
				if (objLinkedOPDevices.TroubleZonesList.Count != 0)
				{
					//trouble zones' root node
					objTreeNodeTroubleZones = new System.Windows.Forms.TreeNode("Trouble Zones");
					//giving font to the trouble zone node
					objTreeNodeTroubleZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag holds the shared list that BeforeExpand and FillTroubleZones read back.
					objTreeNodeTroubleZones.Tag = objLinkedOPDevices.TroubleZonesList;
					objTreeNodeTroubleZones.SelectedImageIndex=(int)Images.TroubleZone;
					objTreeNodeTroubleZones.ImageIndex=(int)Images.TroubleZone;

					//Copy all the trouble zone nodes to a temp treenodes
					LOTroubleZone[] forCopyTo = new LOTroubleZone[objLinkedOPDevices.TroubleZonesList.Count];
					//copying all the trouble zone nodes into a temp treenodes array
					objLinkedOPDevices.TroubleZonesList.CopyTo(forCopyTo);

					//iterate through all the trouble zones
					for (int troubleZonesIndex = 0; troubleZonesIndex < forCopyTo.Length; troubleZonesIndex++)
					{
						// Numbered in list order, since this list is not sorted.
						forCopyTo[troubleZonesIndex].multiple = troubleZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode(forCopyTo[troubleZonesIndex].TZLabel);
						objTreeNodeFroTroubleZone.Tag = forCopyTo[troubleZonesIndex];
						objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
						objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
						// The tooltip shows TroubleEquation with TroubleEqComment on a second
						// line.
						objTreeNodeFroTroubleZone.ToolTipText=forCopyTo[troubleZonesIndex].TroubleEquation+"\n"+forCopyTo[troubleZonesIndex].TroubleEqComment;
						UpdateOPDevices(objTreeNodeFroTroubleZone,forCopyTo[troubleZonesIndex]);
						// Nested trouble zones are built from this zone's own TroubleZonesList.
						// Their devices come through UpdateOPDevices again.
						UpdateTZonesForTroubleZones(objTreeNodeFroTroubleZone,forCopyTo[troubleZonesIndex]);
						objTreeNodeTroubleZones.Nodes.Add(objTreeNodeFroTroubleZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeTroubleZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		/////////Many overloaded methods used for updating the treenode for op devices.

		#region Update OPDevice childnodes
		private void UpdateOPDevices(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOGeneralZones objGeneralZone)
		{
			// Adds an Output Devices branch under a general zone node. It sorts the zone's device
			// list in place, numbers each device by position, captions it as N plus NodeID plus
			// OPLabel plus bracketed labels, and gives each device its own logic and trouble
			// branches.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the output devices associated with the zone
				System.Windows.Forms.TreeNode objTreeNodeOPDevices;

				//this checks whether atleast one linked device is there or not
				if (objGeneralZone.OPDevicesList.Count != 0)
				{
					//op devices' root node
					objTreeNodeOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
					//giving font to the op devicesnode
					objTreeNodeOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag keeps the zone's device list, which paging reads back later.
					objTreeNodeOPDevices.Tag = objGeneralZone.OPDevicesList;
					objTreeNodeOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
					objTreeNodeOPDevices.ImageIndex=(int)Images.GenOutputMod;


					//sorting the OP Devices nodes in ascending order
					if (objGeneralZone.OPDevicesList.Count != 0)
					{
						// An in-place sort, so the multiple values assigned below follow display
						// order.
						objGeneralZone.OPDevicesList.Sort();
					}

					//Copy all the OP Devices nodes to a temp treenodes
					OPDevice[] forOPDevicesCopyTo = new OPDevice[objGeneralZone.OPDevicesList.Count];

					//copying all the general zone's linked nodes into a temp treenodes array
					objGeneralZone.OPDevicesList.CopyTo(forOPDevicesCopyTo);

					System.Windows.Forms.TreeNode objTreeNodeFroOPDev=null;
					//iterate through all the output devices
					for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
					{
                        // multiple is the device's 1-based position here. With SHOWONLYFIVEDEVICES
                        // at 5, the sixth device gets 6 and opens the second page.
                        forOPDevicesCopyTo[oPDevicesIndex].multiple = oPDevicesIndex + 1;
                        //check whether to show extended label or not.
						if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
						{	
							objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
								+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
								+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
						}
						else
						{
							// Trim changes the label stored on the device object, not just the
							// caption.
							forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
							if (Globals.Shared.IsShowExtendedLabel)
							{
								// A label of only spaces trims to empty. With extended labels on,
								// it then shows as an empty second bracket, for example N2X(Y)().
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
									+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
							}
							else
							{
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
							}
						}
                        
						// Tag ties the node to its device, so paging can read multiple and the
						// device's own lists.
						objTreeNodeFroOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
						objTreeNodeFroOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
						objTreeNodeFroOPDev.ImageIndex=(int)Images.GenOutputMod;

						//Add the logic zone branch to the OP Device node
						UpdateLZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

						//Add the Trouble Zone branch to the OP Device node
						UpdateTZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

						// Each device node is complete, with its logic and trouble branches,
						// before it joins the branch.
						objTreeNodeOPDevices.Nodes.Add(objTreeNodeFroOPDev);
					}
					// The branch is attached only when the zone has at least one device.
					objTreeNode.Nodes.Add(objTreeNodeOPDevices);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		private void UpdateOPDevices(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOSPLFunctionZones objSplFuncZone)
		{
			// Builds the same branch for a special function zone's device list. The sort,
			// numbering, captions and sub-branches follow the general-zone overload.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the output devices associated with the zone
				System.Windows.Forms.TreeNode objTreeNodeOPDevices;

				//this checks whether atleast one linked device is there or not
				if (objSplFuncZone.OPDevicesList.Count != 0)
				{
					//op devices' root node
					objTreeNodeOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
					//giving font to the op devices node
					objTreeNodeOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag holds the zone's device list for later paging by BeforeExpand and
					// FillOutputDevices.
					objTreeNodeOPDevices.Tag = objSplFuncZone.OPDevicesList;
					objTreeNodeOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
					objTreeNodeOPDevices.ImageIndex=(int)Images.GenOutputMod;


					//sorting the OP Devices nodes in ascending order
					if (objSplFuncZone.OPDevicesList.Count != 0)
					{
						// Sorted in place before numbering, as for general zones.
						objSplFuncZone.OPDevicesList.Sort();
					}

					//Copy all the OP Devices nodes to a temp treenodes
					OPDevice[] forOPDevicesCopyTo = new OPDevice[objSplFuncZone.OPDevicesList.Count];
					//copying all the special function zone's linked nodes into a temp treenodes array
					objSplFuncZone.OPDevicesList.CopyTo(forOPDevicesCopyTo);

					//iterate through all the output devices
					System.Windows.Forms.TreeNode objTreeNodeFroOPDev=null;
					// The loop runs once per device. An empty list never reaches it, because of
					// the count check above.
					for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
					{
						forOPDevicesCopyTo[oPDevicesIndex].multiple = oPDevicesIndex + 1;
						//check whether to show extended label or not.
						if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
						{	
							objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
								+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
								+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
						}
						else
						{
							// The trimmed label is stored back on the device, so later captions
							// built from it need no further trimming.
							forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
							if (Globals.Shared.IsShowExtendedLabel)
							{
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
									+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
							}
							else
							{
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
							}
						}

						// The device object goes in Tag for paging.
						objTreeNodeFroOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
						objTreeNodeFroOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
						objTreeNodeFroOPDev.ImageIndex=(int)Images.GenOutputMod;

						//Add the logic zone branch to the OP Device node
						UpdateLZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

						//Add the Trouble Zone branch to the OP Device node
						UpdateTZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

						objTreeNodeOPDevices.Nodes.Add(objTreeNodeFroOPDev);
					}
					// Added under the zone node only when the zone has devices.
					objTreeNode.Nodes.Add(objTreeNodeOPDevices);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		private void UpdateOPDevices(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOLogicZone objLogicZone)
		{
			// Builds the same branch for a logic zone's devices. This overload is reached for
			// every logic zone built anywhere, including those under general zones, special
			// function zones, output devices and other logic zones.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the output devices associated with the zone
				System.Windows.Forms.TreeNode objTreeNodeOPDevices;

				//this checks whether atleast one linked device is there or not
				if (objLogicZone.OPDevicesList.Count != 0)
				{
					//op devices' root node
					objTreeNodeOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
					//giving font to the op devices node
					objTreeNodeOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					objTreeNodeOPDevices.Tag = objLogicZone.OPDevicesList;
					objTreeNodeOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
					objTreeNodeOPDevices.ImageIndex=(int)Images.GenOutputMod;


					//sorting the OP Devices nodes in ascending order
					if (objLogicZone.OPDevicesList.Count != 0)
					{
						// Sorted in place, so device numbering here follows display order.
						objLogicZone.OPDevicesList.Sort();
					}

					//Copy all the OP Devices nodes to a temp treenodes
					OPDevice[] forOPDevicesCopyTo = new OPDevice[objLogicZone.OPDevicesList.Count];

					//copying all the logic zone's linked nodes into a temp treenodes array
					objLogicZone.OPDevicesList.CopyTo(forOPDevicesCopyTo);

					System.Windows.Forms.TreeNode objTreeNodeFroOPDev=null;
					//iterate through all the output devices
					for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
					{
						// Each device is numbered by its position in this logic zone's sorted
						// list.
						forOPDevicesCopyTo[oPDevicesIndex].multiple = oPDevicesIndex + 1;
						//check whether to show extended label or not.
						if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
						{	
							objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
								+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
								+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
						}
						else
						{
							forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
							if (Globals.Shared.IsShowExtendedLabel)
							{
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
									+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
							}
							else
							{
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
							}
						}
                        
						// Tag keeps the device, so its multiple can be read when the branch is
						// paged.
						objTreeNodeFroOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
						objTreeNodeFroOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
						objTreeNodeFroOPDev.ImageIndex=(int)Images.GenOutputMod;

						//Add the logic zone branch to the OP Device node
						UpdateLZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

						//Add the Trouble Zone branch to the OP Device node
						UpdateTZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

						objTreeNodeOPDevices.Nodes.Add(objTreeNodeFroOPDev);
					}
					objTreeNode.Nodes.Add(objTreeNodeOPDevices);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		private void UpdateOPDevices(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOTroubleZone objTroubleZone)
		{
			// Builds the same branch for a trouble zone's devices, except that the list is not
			// sorted, so devices keep and are numbered in list order.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the output devices associated with the zone
				System.Windows.Forms.TreeNode objTreeNodeOPDevices;

				//this checks whether atleast one linked device is there or not
				if (objTroubleZone.OPDevicesList.Count != 0)
				{
					//op devices' root node
					objTreeNodeOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
					//giving font to the op devices node
					objTreeNodeOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					objTreeNodeOPDevices.Tag = objTroubleZone.OPDevicesList;
					objTreeNodeOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
					objTreeNodeOPDevices.ImageIndex=(int)Images.GenOutputMod;

					//Copy all the OP Devices nodes to a temp treenodes
					OPDevice[] forOPDevicesCopyTo = new OPDevice[objTroubleZone.OPDevicesList.Count];

					//copying all the trouble zone's linked nodes into a temp treenodes array
					objTroubleZone.OPDevicesList.CopyTo(forOPDevicesCopyTo);

					System.Windows.Forms.TreeNode objTreeNodeFroOPDev=null;
					//iterate through all the output devices
					for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
					{
						// Numbered in unsorted list order.
						forOPDevicesCopyTo[oPDevicesIndex].multiple = oPDevicesIndex + 1;
						//check whether to show extended label or not.
						if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
						{	
							objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
								+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
								+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
						}
						else
						{
							forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
							if (Globals.Shared.IsShowExtendedLabel)
							{
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
									+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
							}
							else
							{
								objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
							}
						}
                        
						// The device object is kept in Tag for paging.
						objTreeNodeFroOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
						objTreeNodeFroOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
						objTreeNodeFroOPDev.ImageIndex=(int)Images.GenOutputMod;

						//Add the logic zone branch to the OP Device node
						UpdateLZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

						//Add the Trouble Zone branch to the OP Device node
						UpdateTZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

						objTreeNodeOPDevices.Nodes.Add(objTreeNodeFroOPDev);
					}
					objTreeNode.Nodes.Add(objTreeNodeOPDevices);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		#endregion

		#region Update LZ childnodes
		private void UpdateLZonesForGenZones(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOGeneralZones objGeneralZone)
		{
			// Adds the Logic Zones branch under a general zone. Zones stay in list order without
			// sorting, and each gets its equation tooltip and its own output devices.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the logic zones associated with the zone
				System.Windows.Forms.TreeNode objTreeNodeLogZones;

				//this checks whether atleast one linked device is there or not
				if (objGeneralZone.LogicZonesList.Count != 0)
				{
					//logic zones' root node
					objTreeNodeLogZones = new System.Windows.Forms.TreeNode("Logic Zones");
					//giving font to the logic zone node
					objTreeNodeLogZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag holds the general zone's logic list, which BeforeExpand and
					// FillLogicalZones page from.
					objTreeNodeLogZones.Tag = objGeneralZone.LogicZonesList;
					objTreeNodeLogZones.SelectedImageIndex=(int)Images.LogicEqnBld;
					objTreeNodeLogZones.ImageIndex=(int)Images.LogicEqnBld;

					//Copy all the logic zone nodes to a temp treenodes
					LOLogicZone[] forCopyTo = new LOLogicZone[objGeneralZone.LogicZonesList.Count];
					//copying all the logic zone nodes into a temp treenodes array
					objGeneralZone.LogicZonesList.CopyTo(forCopyTo);

					//iterate through all the logic zones
					for (int logZonesIndex = 0; logZonesIndex < forCopyTo.Length; logZonesIndex++)
					{
						// Numbered by list position, since this list is not sorted here.
						forCopyTo[logZonesIndex].multiple = logZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forCopyTo[logZonesIndex].LZLabel);
						objTreeNodeFroLogZone.Tag=forCopyTo[logZonesIndex];
						objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ToolTipText=forCopyTo[logZonesIndex].LogicEquation+"\n"+forCopyTo[logZonesIndex].LogicEqComment;
						// Each logic zone's devices come through the logic-zone overload of
						// UpdateOPDevices, which adds their own logic and trouble branches.
						UpdateOPDevices(objTreeNodeFroLogZone,forCopyTo[logZonesIndex]);
						objTreeNodeLogZones.Nodes.Add(objTreeNodeFroLogZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeLogZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		private void UpdateTZonesForGenZones(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOGeneralZones objGeneralZone)
		{
			// Adds the Trouble Zones branch under a general zone. Zones stay in list order, and
			// each gets its equation tooltip and its own output devices.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the trouble zones associated with the zone
				System.Windows.Forms.TreeNode objTreeNodeTroubleZones;

				//this checks whether atleast one linked device is there or not
				if (objGeneralZone.TroubleZonesList.Count != 0)
				{
					//trouble zones' root node
					objTreeNodeTroubleZones = new System.Windows.Forms.TreeNode("Trouble Zones");
					//giving font to the trouble zone node
					objTreeNodeTroubleZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag keeps the general zone's trouble list for paging.
					objTreeNodeTroubleZones.Tag = objGeneralZone.TroubleZonesList;
					objTreeNodeTroubleZones.SelectedImageIndex=(int)Images.TroubleZone;
					objTreeNodeTroubleZones.ImageIndex=(int)Images.TroubleZone;

					//Copy all the trouble zone nodes to a temp treenodes
					LOTroubleZone[] forCopyTo = new LOTroubleZone[objGeneralZone.TroubleZonesList.Count];
					//copying all the trouble zone nodes into a temp treenodes array
					objGeneralZone.TroubleZonesList.CopyTo(forCopyTo);

					//iterate through all the trouble zones
					for (int troubleZonesIndex = 0; troubleZonesIndex < forCopyTo.Length; troubleZonesIndex++)
					{
						// Numbered in list order within this general zone.
						forCopyTo[troubleZonesIndex].multiple = troubleZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode(forCopyTo[troubleZonesIndex].TZLabel);
						objTreeNodeFroTroubleZone.Tag = forCopyTo[troubleZonesIndex];
						objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
						objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
						objTreeNodeFroTroubleZone.ToolTipText=forCopyTo[troubleZonesIndex].TroubleEquation+"\n"+forCopyTo[troubleZonesIndex].TroubleEqComment;
						UpdateOPDevices(objTreeNodeFroTroubleZone,forCopyTo[troubleZonesIndex]);
						objTreeNodeTroubleZones.Nodes.Add(objTreeNodeFroTroubleZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeTroubleZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		/// <summary>
		/// Builds the Logic Zones branch of an output device. Each logic zone gets an Output
		/// Devices branch through UpdateOPDevices, which again adds logic and trouble branches to
		/// those devices, so building continues down the links until a list is empty.
		/// </summary>
		private void UpdateLZonesForOPDevices(System.Windows.Forms.TreeNode objTreeNode
			,Globals.OPDevice objOPDevice)
		{
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the logic zones associated with the output device
				System.Windows.Forms.TreeNode objTreeNodeLogZones;

				//this checks whether atleast one linked device is there or not
				if (objOPDevice.LogicZonesList.Count != 0)
				{
					//logic zones' root node
					objTreeNodeLogZones = new System.Windows.Forms.TreeNode("Logic Zones");
					//giving font to the logic zone node
					objTreeNodeLogZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag holds the device's logic list, which BeforeExpand reads when the branch
					// is reopened.
					objTreeNodeLogZones.Tag = objOPDevice.LogicZonesList;
					objTreeNodeLogZones.SelectedImageIndex=(int)Images.LogicEqnBld;
					objTreeNodeLogZones.ImageIndex=(int)Images.LogicEqnBld;

					//Copy all the logic zone nodes to a temp treenodes
					LOLogicZone[] forCopyTo = new LOLogicZone[objOPDevice.LogicZonesList.Count];
					//copying all the logic zone nodes into a temp treenodes array
					objOPDevice.LogicZonesList.CopyTo(forCopyTo);

					//iterate through all the logic zones
					for (int logZonesIndex = 0; logZonesIndex < forCopyTo.Length; logZonesIndex++)
					{
						// Numbered by position in the device's unsorted logic list.
						forCopyTo[logZonesIndex].multiple = logZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forCopyTo[logZonesIndex].LZLabel);
						objTreeNodeFroLogZone.Tag=forCopyTo[logZonesIndex];
						objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ToolTipText=forCopyTo[logZonesIndex].LogicEquation+"\n"+forCopyTo[logZonesIndex].LogicEqComment;
						UpdateOPDevices(objTreeNodeFroLogZone,forCopyTo[logZonesIndex]);
						objTreeNodeLogZones.Nodes.Add(objTreeNodeFroLogZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeLogZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		/// <summary>
		/// Builds the Trouble Zones branch of an output device. Each trouble zone gets its own
		/// Output Devices branch, which in turn recurses through further device links.
		/// </summary>
		private void UpdateTZonesForOPDevices(System.Windows.Forms.TreeNode objTreeNode
			,Globals.OPDevice objOPDevice)
		{
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the trouble zones associated with the output device
				System.Windows.Forms.TreeNode objTreeNodeTroubleZones;

				//this checks whether atleast one linked device is there or not
				if (objOPDevice.TroubleZonesList.Count != 0)
				{
					//trouble zones' root node
					objTreeNodeTroubleZones = new System.Windows.Forms.TreeNode("Trouble Zones");
					//giving font to the trouble zone node
					objTreeNodeTroubleZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag holds the device's trouble list for paging.
					objTreeNodeTroubleZones.Tag = objOPDevice.TroubleZonesList;
					objTreeNodeTroubleZones.SelectedImageIndex=(int)Images.TroubleZone;
					objTreeNodeTroubleZones.ImageIndex=(int)Images.TroubleZone;

					//Copy all the trouble zone nodes to a temp treenodes
					LOTroubleZone[] forCopyTo = new LOTroubleZone[objOPDevice.TroubleZonesList.Count];
					//copying all the trouble zone nodes into a temp treenodes array
					objOPDevice.TroubleZonesList.CopyTo(forCopyTo);

					//iterate through all the trouble zones
					for (int troubleZonesIndex = 0; troubleZonesIndex < forCopyTo.Length; troubleZonesIndex++)
					{
						// Numbered in list order within this device's trouble list.
						forCopyTo[troubleZonesIndex].multiple = troubleZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode(forCopyTo[troubleZonesIndex].TZLabel);
						objTreeNodeFroTroubleZone.Tag = forCopyTo[troubleZonesIndex];
						objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
						objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
						objTreeNodeFroTroubleZone.ToolTipText=forCopyTo[troubleZonesIndex].TroubleEquation+"\n"+forCopyTo[troubleZonesIndex].TroubleEqComment;
						UpdateOPDevices(objTreeNodeFroTroubleZone,forCopyTo[troubleZonesIndex]);
						objTreeNodeTroubleZones.Nodes.Add(objTreeNodeFroTroubleZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeTroubleZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		private void UpdateLZonesForSplFuncZones(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOSPLFunctionZones objSPLFunctionZones)
		{
			// Adds the Logic Zones branch under a special function zone. Unlike the other
			// logic-zone branches, it sorts the zone's list in place before numbering.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the logic zones associated with the zone
				System.Windows.Forms.TreeNode objTreeNodeLogZones;

				//this checks whether atleast one linked device is there or not
				if (objSPLFunctionZones.LogicZonesList.Count != 0)
				{
					//logic zones' root node
					objTreeNodeLogZones = new System.Windows.Forms.TreeNode("Logic Zones");
					//giving font to the logic zone node
					objTreeNodeLogZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					objTreeNodeLogZones.Tag = objSPLFunctionZones.LogicZonesList;
					objTreeNodeLogZones.SelectedImageIndex=(int)Images.LogicEqnBld;
					objTreeNodeLogZones.ImageIndex=(int)Images.LogicEqnBld;

					//sorting the Logic zones in ascending order
					if (objSPLFunctionZones.LogicZonesList.Count != 0)
					{
						// This in-place sort changes the shared list, so later page rebuilds see
						// the sorted order.
						objSPLFunctionZones.LogicZonesList.Sort();
					}

					//Copy all the logic zone nodes to a temp treenodes
					LOLogicZone[] forCopyTo = new LOLogicZone[objSPLFunctionZones.LogicZonesList.Count];
					//copying all the logic zone nodes into a temp treenodes array
					objSPLFunctionZones.LogicZonesList.CopyTo(forCopyTo);

					//iterate through all the logic zones
					for (int logZonesIndex = 0; logZonesIndex < forCopyTo.Length; logZonesIndex++)
					{
						// Numbered after the sort, so multiple follows display order.
						forCopyTo[logZonesIndex].multiple = logZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forCopyTo[logZonesIndex].LZLabel);
						objTreeNodeFroLogZone.Tag=forCopyTo[logZonesIndex];
						objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ToolTipText=forCopyTo[logZonesIndex].LogicEquation+"\n"+forCopyTo[logZonesIndex].LogicEqComment;
						UpdateOPDevices(objTreeNodeFroLogZone,forCopyTo[logZonesIndex]);
						objTreeNodeLogZones.Nodes.Add(objTreeNodeFroLogZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeLogZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		private void UpdateTZonesForSplFuncZones(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOSPLFunctionZones objSPLFunctionZones)
		{
		}

		private void UpdateLZonesForLogicZones(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOLogicZone objLogicZone)
		{
			// Adds the logic zones nested in a logic zone, built from that zone's own
			// LogicZonesList. Only their output devices are added beneath them, not a further
			// nested logic branch.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the logic zones associated with the logic zone
				System.Windows.Forms.TreeNode objTreeNodeLogZones;

				//this checks whether atleast one linked device is there or not
				if (objLogicZone.LogicZonesList.Count != 0)
				{
					//logic zones' root node
					objTreeNodeLogZones = new System.Windows.Forms.TreeNode("Logic Zones");
					//giving font to the logic zone node
					objTreeNodeLogZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag holds the nested list. Its caption is also Logic Zones, so BeforeExpand
					// handles it like any other logic section.
					objTreeNodeLogZones.Tag = objLogicZone.LogicZonesList;
					objTreeNodeLogZones.SelectedImageIndex=(int)Images.LogicEqnBld;
					objTreeNodeLogZones.ImageIndex=(int)Images.LogicEqnBld;

					//Copy all the logic zone nodes to a temp treenodes
					LOLogicZone[] forCopyTo = new LOLogicZone[objLogicZone.LogicZonesList.Count];
					//copying all the logic zone nodes into a temp treenodes array
					objLogicZone.LogicZonesList.CopyTo(forCopyTo);

					//iterate through all the logic zones
					for (int logZonesIndex = 0; logZonesIndex < forCopyTo.Length; logZonesIndex++)
					{
						// Numbered by position in the nested list.
						forCopyTo[logZonesIndex].multiple = logZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forCopyTo[logZonesIndex].LZLabel);
						objTreeNodeFroLogZone.Tag=forCopyTo[logZonesIndex];
						objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
						objTreeNodeFroLogZone.ToolTipText=forCopyTo[logZonesIndex].LogicEquation+"\n"+forCopyTo[logZonesIndex].LogicEqComment;
						UpdateOPDevices(objTreeNodeFroLogZone,forCopyTo[logZonesIndex]);
						objTreeNodeLogZones.Nodes.Add(objTreeNodeFroLogZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeLogZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		private void UpdateTZonesForTroubleZones(System.Windows.Forms.TreeNode objTreeNode
			,Globals.LOTroubleZone objTroubleZone)
		{
			// Adds the trouble zones nested in a trouble zone, each with its tooltip and its own
			// output devices.
			try
			{
				//this variable holds a nodes object which is repetedy created for
				//showing the trouble zones associated with the trouble zone
				System.Windows.Forms.TreeNode objTreeNodeTroubleZones;

				//this checks whether atleast one linked device is there or not
				if (objTroubleZone.TroubleZonesList.Count != 0)
				{
					//trouble zones' root node
					objTreeNodeTroubleZones = new System.Windows.Forms.TreeNode("Trouble Zones");
					//giving font to the trouble zone node
					objTreeNodeTroubleZones.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
					// Tag keeps the nested list. The caption Trouble Zones lets BeforeExpand and
					// FillTroubleZones page it.
					objTreeNodeTroubleZones.Tag = objTroubleZone.TroubleZonesList;
					objTreeNodeTroubleZones.SelectedImageIndex=(int)Images.TroubleZone;
					objTreeNodeTroubleZones.ImageIndex=(int)Images.TroubleZone;

					//Copy all the trouble zone nodes to a temp treenodes
					LOTroubleZone[] forCopyTo = new LOTroubleZone[objTroubleZone.TroubleZonesList.Count];
					//copying all the trouble zone nodes into a temp treenodes array
					objTroubleZone.TroubleZonesList.CopyTo(forCopyTo);

					//iterate through all the trouble zones
					for (int troubleZonesIndex = 0; troubleZonesIndex < forCopyTo.Length; troubleZonesIndex++)
					{
						// Numbered in list order within the nested list.
						forCopyTo[troubleZonesIndex].multiple = troubleZonesIndex + 1;
						System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode(forCopyTo[troubleZonesIndex].TZLabel);
						objTreeNodeFroTroubleZone.Tag = forCopyTo[troubleZonesIndex];
						objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
						objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
						objTreeNodeFroTroubleZone.ToolTipText=forCopyTo[troubleZonesIndex].TroubleEquation+"\n"+forCopyTo[troubleZonesIndex].TroubleEqComment;
						UpdateOPDevices(objTreeNodeFroTroubleZone,forCopyTo[troubleZonesIndex]);
						objTreeNodeTroubleZones.Nodes.Add(objTreeNodeFroTroubleZone);
					}
					objTreeNode.Nodes.Add(objTreeNodeTroubleZones);
				}
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}
		#endregion


		//This is the function being called on click of Search Button.
		#region Finding the searched node in the treeview.

		//This functions is for finding the node in the treeview.
		private void btnGO_Click(object sender, System.EventArgs e)
		{
			// Runs a search from the Go button; pressing Enter in the text box runs the same
			// steps. Empty text does nothing.
			try
			{
				if(txtBxSearch.Text != "")
				{
					string SearchText = txtBxSearch.Text;
					// Index 0 is Device Address, and only then is the text passed through
					// UpdateSearchString. A null result stops the search with no message. Label
					// searches use the text as typed.
					if(cmbSearchSelection.SelectedIndex == 0)
					{
						SearchText = Globals.CommonMethods.UpdateSearchString(SearchText);
					}

					if(SearchText != null)
					{
						// Cleared first, so this search's matches alone decide whether the
						// no-match message appears.
						IsLinkedDeviceAvailable = false;
                        //Make sure that any selected node has to be reset before processing.
                        ResetTreeView(IOTreeView);
                        // The parent form's project tree is cleared as well as this one, so no
                        // highlight from any earlier search remains.
                        ResetTreeView(objVerifireSimulator.projectTreeView);
						// Matching is a case-insensitive substring test on captions. For example,
						// N1L2D1 also matches N1L2D10 and N1L2D100, since each contains it.
						this.FindNameInTreeView(IOTreeView,SearchText);
						// The root is selected after the search, whatever matched. With no nodes
						// in the tree, Nodes[0] throws and the catch shows the failure message.
						IOTreeView.SelectedNode = IOTreeView.Nodes[0];
						// Any single match sets IsLinkedDeviceAvailable during the walk, and that
						// is enough to skip the message.
						if(!IsLinkedDeviceAvailable)
							Globals.Shared.showErrorMessage("This text does not match with any of the devices.",MessageBoxButtons.OK , MessageBoxIcon.Information);
					}
				}
			}
			catch(Exception objException)
			{
				// Any failure, including one from UpdateSearchString or from the walk, is shown in
				// a message box and not passed on.
				Globals.Shared.showErrorMessage("Verifire Simulator failed to show the devices linked." + objException.Message,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// The cursor returns to the default on every exit path, whether or not a search
				// ran.
				this.Cursor = Cursors.Default;
			}
		}
		
		//This function is for finding the node in the treeview.
		private void FindNameInTreeView(TreeView treeView, string name)
		{
			// Set before the walk because EnsureVisible opens collapsed ancestors, which raises
			// BeforeExpand. Without the flag, a section being walked could have its children
			// cleared and rebuilt partway through the loop. The finally below clears the flag even
			// if the walk throws.
			IsSearching = true;
			try
			{
				// Walks each root in turn. The recursive overload highlights its own matches as it
				// goes.
				for(int i=0; i < treeView.Nodes.Count; i++)
				{
					TreeNode foundNode = FindNameInTreeView(treeView.Nodes[i], name);
					if(foundNode != null)
					{
						foundNode.EnsureVisible();
						foundNode.BackColor = Color.LightBlue;
						IsLinkedDeviceAvailable = true;
					}
				}
			}
			finally
			{
				IsSearching = false;
			}
		}
		
		/// <summary>
		/// Depth-first walk of one subtree. It highlights every match it meets and returns null in
		/// all cases, so results show only through BackColor and IsLinkedDeviceAvailable. Only
		/// nodes currently in the tree are tested: entries on other pages, or under a placeholder
		/// child not yet opened, are not.
		/// </summary>
		private TreeNode FindNameInTreeView(TreeNode node, string name)
		{
			if(node == null)
				return null;
				
			// Both sides are lowered, so case is ignored. A match is scrolled into view and
			// coloured LightBlue, which is the exact colour ResetTreeView looks for.
			if(node.Text.ToLower().Contains(name.ToLower()))
			{
				node.EnsureVisible();
				node.BackColor = Color.LightBlue;
				IsLinkedDeviceAvailable = true;
			}

			// A match on Name counts as found and is scrolled into view, but it is not coloured.
			if(node.Name.ToLower().Contains(name.ToLower()))
			{
				node.EnsureVisible();
				IsLinkedDeviceAvailable = true;
			}
			
			// Children are searched even when the parent matched, so a caption and captions
			// beneath it can all be highlighted.
			for(int i=0; i < node.Nodes.Count; i++)
			{
				TreeNode foundNode = FindNameInTreeView(node.Nodes[i], name);
				if(foundNode != null)
				{
					foundNode.EnsureVisible();
					IsLinkedDeviceAvailable = true;
				}
			}
			
			return null;
		}

		#endregion

		#region Reset the highlight.

		private void ResetTreeView(TreeView treeView)
		{
			// Clears search highlights from every root and its subtree. Only LightBlue is reset,
			// to White, so nodes in any other colour keep it.
			for(int i=0; i < treeView.Nodes.Count; i++)
			{
				TreeNode ResetNode = ResetTreeView(treeView.Nodes[i]);
				if(ResetNode != null && ResetNode.BackColor == Color.LightBlue)
					ResetNode.BackColor = Color.White;
			}
		}
		
		/// <summary>
		/// Depth-first: resets this node, then each child's subtree. It returns null in every case,
		/// so the work is done entirely through the recursion.
		/// </summary>
		private TreeNode ResetTreeView(TreeNode node)
		{
			if(node == null)
				return null;
				
			// Only the exact LightBlue that the search sets is changed.
			if(node.BackColor == Color.LightBlue )
			{
				node.BackColor = Color.White;
			}
			
			for(int i=0; i < node.Nodes.Count; i++)
			{
				TreeNode foundNode = ResetTreeView(node.Nodes[i]);
				if(foundNode != null && foundNode.BackColor == Color.LightBlue)
					foundNode.BackColor = Color.White;
			}
			
			return null;
		}

		#endregion
		
		#region Keypress event for the textbox
		//This is the function being called on click of Enter key
		private void txtBxSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// KeyPress reports Enter as the carriage return character. Other keys reach the
				// text box unchanged.
				if(e.KeyChar == '\r')
				{
					if(txtBxSearch.Text != "")
					{
						string SearchText = txtBxSearch.Text;
						// The same steps as the Go button: the address form is normalised first,
						// and a null result ends the search silently.
						if(cmbSearchSelection.SelectedIndex == 0)
						{
							SearchText = Globals.CommonMethods.UpdateSearchString(SearchText);
						}

						if(SearchText != null)
						{
							IsLinkedDeviceAvailable = false;
							//Make sure that any selected node has to be reset before processing.
                            ResetTreeView(IOTreeView);
                            // Highlights in both trees are cleared before matching, as for the
                            // button.
                            ResetTreeView(objVerifireSimulator.projectTreeView);
							this.FindNameInTreeView(IOTreeView,SearchText);
							// With an empty tree this throws, and the catch below reports it.
							IOTreeView.SelectedNode = IOTreeView.Nodes[0];
							if(!IsLinkedDeviceAvailable)
								Globals.Shared.showErrorMessage("This text does not match with any of the devices.",MessageBoxButtons.OK , MessageBoxIcon.Information);
						}
					}
				}
			}
			catch(Exception objException)
			{
				Globals.Shared.showErrorMessage("Verifire Simulator failed to show the devices linked." + objException.Message,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		#endregion
		
		/// <summary>
		/// Finds the first node whose caption equals objTreeNode.Text exactly and returns its
		/// children: all of them when IsViewAll is true, otherwise only the first
		/// SHOWONLYFIVEDEVICES. If no caption matches, objSelectedNode is null, reading its Nodes
		/// throws, and the exception is passed on.
		/// </summary>
		private System.Windows.Forms.TreeNode[] GetChildNodes(int IMultiple ,bool IsViewAll , System.Windows.Forms.TreeNode objTreeNode)	
		{
			try
			{
				//Find the node with the same text in the treeview.
				TreeNode objSelectedNode = FindNodeByText(IOTreeView,objTreeNode.Text);
				ArrayList arlist = new System.Collections.ArrayList();

				//Collect all the childnodes, or only the first five of them.
				for(int i = 0 ;i < objSelectedNode.Nodes.Count ;i++)
				{
					if(IsViewAll)
					{
						arlist.Add(objSelectedNode.Nodes[i]);
					}
					else
					{
						// Later children are skipped. For example, with 8 children and
						// SHOWONLYFIVEDEVICES at 5, indexes 0 to 4 are returned.
						if(i < Constants.SHOWONLYFIVEDEVICES)
						{
							arlist.Add(objSelectedNode.Nodes[i]);
						}
					}
				}
				TreeNode[] objNewTreeNodes = new TreeNode[arlist.Count];
				// CopyTo moves the collected nodes into a typed array of the same length, in their
				// tree order.
				arlist.CopyTo(objNewTreeNodes);
				return objNewTreeNodes;
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		//This is a helper function for the above function.
		private TreeNode FindNodeByText(TreeNode node, string name)
		{
			// Exact, case-sensitive caption match, depth-first, testing each node before its
			// children. The first match in that order is returned, so a caption used many times,
			// such as Output Devices, resolves to the earliest one in pre-order.
			try
			{
				if(node == null)
					return null; 
				if(node.Text == name)
				{
					return node;   
				}

				for(int i=0; i < node.Nodes.Count; i++)
				{
					TreeNode foundNode = FindNodeByText(node.Nodes[i], name);
					if(foundNode != null)
						return foundNode;
				}

				return null;
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		//This is a helper function for the above function.
		private TreeNode FindNodeByText(TreeView treeView, string name)
		{
			// Searches each root in turn and stops at the first match. A null view gives null.
			try
			{
				if(treeView == null)
					return null;

				for(int i=0; i < treeView.Nodes.Count; i++)
				{
					TreeNode foundNode = FindNodeByText(treeView.Nodes[i], name);
					if(foundNode != null)
						return foundNode;
				}

				return null;
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		#region To load the treeview five nodes at a time on expand.
		/// <summary>
		/// Rebuilds a section's children from the list in its Tag whenever a node captioned Output
		/// Devices, Releasing Zones, General Zones, Spl Function Zones, Logic Zones or Trouble
		/// Zones opens. Lists longer than SHOWONLYFIVEDEVICES show only their first entries,
		/// followed by a Forward marker; shorter lists are shown whole. Rebuilt zones get
		/// placeholder sub-branches, while rebuilt devices get full logic and trouble branches.
		/// </summary>
		private void IOTreeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			try
			{
				// When IsShowAll is false, each section is rebuilt on every expand from the list
				// kept in its Tag, except while the search opens it. Anything added to the node's
				// children beforehand is thrown away by Nodes.Clear.
				if(!Globals.Shared.IsShowAll && !IsSearching)
				{
					System.Windows.Forms.TreeNode objnode = e.Node;
					// The caption, not the data type, picks the rebuild, so every node titled
					// Output Devices, at any depth, is handled here.
					if(e.Node.Text == "Output Devices")
					{
						// Tag must hold the ArrayList stored when the node was built. Otherwise
						// the cast throws and the catch below reports it.
						ArrayList objlist = (ArrayList)objnode.Tag;
						ArrayList objNewData = new ArrayList();
						
						Globals.OPDevice[] forOPDevicesCopyTo = new OPDevice[objlist.Count];


						//copying all the linked output devices into a temp array
						objlist.CopyTo(forOPDevicesCopyTo);

						// Only lists longer than the limit are paged. With SHOWONLYFIVEDEVICES at
						// 5, a list of 7 shows devices 1 to 5 and then the Forward marker, while a
						// list of exactly 5 is shown whole without a marker.
						if(objlist.Count > Constants.SHOWONLYFIVEDEVICES)
						{
							TreeNode objTreeNodeFroOPDev=null;

							for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
							{
								// Entries past the first page are skipped, although the loop still
								// runs over the whole array.
								if(oPDevicesIndex < Constants.SHOWONLYFIVEDEVICES)
								{
									//check whether to show extended label or not.
									if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
									{	
										objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
											+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
											+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
									}
									else
									{
										forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
										if (Globals.Shared.IsShowExtendedLabel)
										{
											objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
												+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
												+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
												+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
										}
										else
										{
											objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
												+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
												+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
										}
									}
                        
									objTreeNodeFroOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
									objTreeNodeFroOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDev.ImageIndex=(int)Images.GenOutputMod;

									//Add the logic zone branch to the OP Device node
									UpdateLZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

									//Add the Trouble Zone branch to the OP Device node
									UpdateTZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

									objNewData.Add(objTreeNodeFroOPDev);
								}
							}

							// Clearing drops whatever children the node had, whether a placeholder
							// or the full branch built in Load, before the first page goes in.
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
							// The marker is recognised by its caption and its Forward image
							// together. Double-clicking it calls the matching Fill method with
							// blnIsFwd true.
							System.Windows.Forms.TreeNode objTreeNodeFroMaxNode = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFroMaxNode.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";

							objnode.Nodes.Add(objTreeNodeFroMaxNode);
						}
						else
						{
							// Short lists are rebuilt whole, again with full logic and trouble
							// branches under each device.
							TreeNode objTreeNodeFroOPDev=null;

							for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
							{
								//check whether to show extended label or not.
								if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
								{	
									objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
										+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
										+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
								}
								else
								{
									forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
									if (Globals.Shared.IsShowExtendedLabel)
									{
										objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
											+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
											+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
											+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
									}
									else
									{
										objTreeNodeFroOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
											+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
											+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
									}
								}
                        
								objTreeNodeFroOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
								objTreeNodeFroOPDev.ImageIndex=(int)Images.GenOutputMod;

								//Add the logic zone branch to the OP Device node
								UpdateLZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

								//Add the Trouble Zone branch to the OP Device node
								UpdateTZonesForOPDevices(objTreeNodeFroOPDev,forOPDevicesCopyTo[oPDevicesIndex]);

								objNewData.Add(objTreeNodeFroOPDev);
							}

							
							// The new nodes are added only after all of them are built, so a
							// failure while building leaves the old children in place.
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
						}
					}	
					else if(e.Node.Text == "Releasing Zones")
					{
						// The releasing zone list comes from the section's Tag, already sorted by
						// FillReleasingZonesNode.
						ArrayList objlist = (ArrayList)objnode.Tag;
						ArrayList objNewData = new ArrayList();
						
						Globals.LOReleasingZones[] forCopyTo = new LOReleasingZones[objlist.Count];


						//copying all the releasing zones into a temp array
						objlist.CopyTo(forCopyTo);

						if(objlist.Count > Constants.SHOWONLYFIVEDEVICES)
						{
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								if(oPDevicesIndex < Constants.SHOWONLYFIVEDEVICES)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroRelZone = new System.Windows.Forms.TreeNode(forCopyTo[oPDevicesIndex].RZLabel);
									objTreeNodeFroRelZone.Tag=forCopyTo[oPDevicesIndex];
									objTreeNodeFroRelZone.SelectedImageIndex=(int)Images.ReleasingZone;
									objTreeNodeFroRelZone.ImageIndex=(int)Images.ReleasingZone;
									// Rebuilt releasing zones get an Output Devices child only
									// when they have devices, unlike the build in Load.
									if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
										objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
										objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
										objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
										// The empty child makes the branch show an expand box.
										// When the branch opens, BeforeExpand clears it and puts
										// the devices in its place.
										objTreeNodeFroOPDevices.Nodes.Add("");

										objTreeNodeFroRelZone.Nodes.Add(objTreeNodeFroOPDevices);
									}
									objNewData.Add(objTreeNodeFroRelZone);
								}
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
							// Marks that more zones lie beyond this first page.
							System.Windows.Forms.TreeNode objTreeNodeFroMaxNode = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFroMaxNode.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";

							objnode.Nodes.Add(objTreeNodeFroMaxNode);
						}
						else
						{
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroRelZone = new System.Windows.Forms.TreeNode(forCopyTo[oPDevicesIndex].RZLabel);
								objTreeNodeFroRelZone.Tag=forCopyTo[oPDevicesIndex];
								objTreeNodeFroRelZone.SelectedImageIndex=(int)Images.ReleasingZone;
								objTreeNodeFroRelZone.ImageIndex=(int)Images.ReleasingZone;
								if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");

									objTreeNodeFroRelZone.Nodes.Add(objTreeNodeFroOPDevices);
								}
								objNewData.Add(objTreeNodeFroRelZone);
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}

						}
					}
					else if(e.Node.Text == "General Zones")
					{
						// Rebuilds General Zones, reading the sorted list from Tag.
						ArrayList objlist = (ArrayList)objnode.Tag;
						ArrayList objNewData = new ArrayList();
						
						Globals.LOGeneralZones[] forCopyTo = new LOGeneralZones[objlist.Count];


						//copying all the general zones into a temp array
						objlist.CopyTo(forCopyTo);
						System.Windows.Forms.TreeNode objTreeNodeFroGenZone=null;

                        
						if(objlist.Count > Constants.SHOWONLYFIVEDEVICES)
						{
							string strTemp="";
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								if(oPDevicesIndex < Constants.SHOWONLYFIVEDEVICES)
								{
									// The caption falls back to GZLabel when the custom label is
									// empty, as in Load.
									strTemp=forCopyTo[oPDevicesIndex].CustLabel;
									if(strTemp=="")
										strTemp=forCopyTo[oPDevicesIndex].GZLabel;

									objTreeNodeFroGenZone = new System.Windows.Forms.TreeNode(strTemp);
									objTreeNodeFroGenZone.ToolTipText=forCopyTo[oPDevicesIndex].GZLabel;
									objTreeNodeFroGenZone.Tag=forCopyTo[oPDevicesIndex];
									objTreeNodeFroGenZone.SelectedImageIndex=(int)Images.PurposeZone;
									objTreeNodeFroGenZone.ImageIndex=(int)Images.PurposeZone;
									if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
										objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
										objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
										objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
										// Each sub-branch holds only a placeholder until it is
										// opened, so the whole depth is not built at once.
										objTreeNodeFroOPDevices.Nodes.Add("");
										objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroOPDevices);
									}

									if(forCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
										objTreeNodeFroLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroLogZone.Tag=forCopyTo[oPDevicesIndex].LogicZonesList;
										objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
										objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
										objTreeNodeFroLogZone.Nodes.Add("");
										objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroLogZone);
									}
									
									if(forCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode("Trouble Zones");
										objTreeNodeFroTroubleZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroTroubleZone.Tag=forCopyTo[oPDevicesIndex].TroubleZonesList;
										objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
										objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
										objTreeNodeFroTroubleZone.Nodes.Add("");
										objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroTroubleZone);
									}

									objNewData.Add(objTreeNodeFroGenZone);

								}
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
							System.Windows.Forms.TreeNode objTreeNodeFroMaxNode = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFroMaxNode.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";

							objnode.Nodes.Add(objTreeNodeFroMaxNode);
						}
						else
						{
							string strTemp="";
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								strTemp=forCopyTo[oPDevicesIndex].CustLabel;
								if(strTemp=="")
									strTemp=forCopyTo[oPDevicesIndex].GZLabel;

								objTreeNodeFroGenZone = new System.Windows.Forms.TreeNode(strTemp);
								objTreeNodeFroGenZone.ToolTipText=forCopyTo[oPDevicesIndex].GZLabel;
								objTreeNodeFroGenZone.Tag=forCopyTo[oPDevicesIndex];
								objTreeNodeFroGenZone.SelectedImageIndex=(int)Images.PurposeZone;
								objTreeNodeFroGenZone.ImageIndex=(int)Images.PurposeZone;
								if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroOPDevices);
								}

								if(forCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone.Tag=forCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroLogZone);
								}
									
								if(forCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode("Trouble Zones");
									objTreeNodeFroTroubleZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroTroubleZone.Tag=forCopyTo[oPDevicesIndex].TroubleZonesList;
									objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroTroubleZone);
								}

								objNewData.Add(objTreeNodeFroGenZone);
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}

						}
					}
					else if(e.Node.Text == "Spl Function Zones")
					{
						// Rebuilt special function zones get Output Devices and Logic Zones
						// placeholders only; no trouble branch is added here.
						ArrayList objlist = (ArrayList)objnode.Tag;
						ArrayList objNewData = new ArrayList();
						
						Globals.LOSPLFunctionZones[] forCopyTo = new LOSPLFunctionZones[objlist.Count];


						//copying all the SPL function zones into a temp array
						objlist.CopyTo(forCopyTo);

						if(objlist.Count > Constants.SHOWONLYFIVEDEVICES)
						{
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								if(oPDevicesIndex < Constants.SHOWONLYFIVEDEVICES)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroSplFuncZone = new System.Windows.Forms.TreeNode(forCopyTo[oPDevicesIndex].SPLFZLabel);
									objTreeNodeFroSplFuncZone.Tag=forCopyTo[oPDevicesIndex];
									objTreeNodeFroSplFuncZone.SelectedImageIndex=(int)Images.SplFuncZone;
									objTreeNodeFroSplFuncZone.ImageIndex=(int)Images.SplFuncZone;
									// The devices branch is added only when the zone has devices,
									// with a placeholder to be replaced on expand.
									if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
										objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
										objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
										objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
										objTreeNodeFroOPDevices.Nodes.Add("");
										objTreeNodeFroSplFuncZone.Nodes.Add(objTreeNodeFroOPDevices);
									}

									if(forCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
										objTreeNodeFroLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroLogZone.Tag=forCopyTo[oPDevicesIndex].LogicZonesList;
										objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
										objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
										objTreeNodeFroLogZone.Nodes.Add("");
										objTreeNodeFroSplFuncZone.Nodes.Add(objTreeNodeFroLogZone);
									}
									objNewData.Add(objTreeNodeFroSplFuncZone);
								}
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
							System.Windows.Forms.TreeNode objTreeNodeFroMaxNode = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFroMaxNode.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";

							objnode.Nodes.Add(objTreeNodeFroMaxNode);
						}
						else
						{
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroSplFuncZone = new System.Windows.Forms.TreeNode(forCopyTo[oPDevicesIndex].SPLFZLabel);
								objTreeNodeFroSplFuncZone.Tag=forCopyTo[oPDevicesIndex];
								objTreeNodeFroSplFuncZone.SelectedImageIndex=(int)Images.SplFuncZone;
								objTreeNodeFroSplFuncZone.ImageIndex=(int)Images.SplFuncZone;
								if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroSplFuncZone.Nodes.Add(objTreeNodeFroOPDevices);
								}

								if(forCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone.Tag=forCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.Nodes.Add("");
									objTreeNodeFroSplFuncZone.Nodes.Add(objTreeNodeFroLogZone);
								}
								objNewData.Add(objTreeNodeFroSplFuncZone);
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}

						}
					}
					else if(e.Node.Text == "Logic Zones")
					{
						// Each logic zone gets placeholders for its devices and for its nested
						// logic zones. The nested node is also titled Logic Zones, so opening it
						// comes back to this same branch with the inner list.
						ArrayList objlist = (ArrayList)objnode.Tag;
						ArrayList objNewData = new ArrayList();
						
						Globals.LOLogicZone[] forCopyTo = new LOLogicZone[objlist.Count];


						//copying all the Logic zones into a temp array
						objlist.CopyTo(forCopyTo);

						if(objlist.Count > Constants.SHOWONLYFIVEDEVICES)
						{
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								if(oPDevicesIndex < Constants.SHOWONLYFIVEDEVICES)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forCopyTo[oPDevicesIndex].LZLabel);
									objTreeNodeFroLogZone.ToolTipText=forCopyTo[oPDevicesIndex].LogicEquation+"\n"+forCopyTo[oPDevicesIndex].LogicEqComment;
									objTreeNodeFroLogZone.Tag=forCopyTo[oPDevicesIndex];
									objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
									if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
										objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
										objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
										objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
										objTreeNodeFroOPDevices.Nodes.Add("");
										objTreeNodeFroLogZone.Nodes.Add(objTreeNodeFroOPDevices);
									}
									// The nested branch uses the zone's own LogicZonesList as Tag,
									// so paging it walks the inner list, not this one.
									if(forCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroLogZone2 = new System.Windows.Forms.TreeNode("Logic Zones");
										objTreeNodeFroLogZone2.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroLogZone2.Tag=forCopyTo[oPDevicesIndex].LogicZonesList;
										objTreeNodeFroLogZone2.SelectedImageIndex=(int)Images.LogicEqnBld;
										objTreeNodeFroLogZone2.ImageIndex=(int)Images.LogicEqnBld;
										objTreeNodeFroLogZone2.Nodes.Add("");
										objTreeNodeFroLogZone.Nodes.Add(objTreeNodeFroLogZone2);
									}
									objNewData.Add(objTreeNodeFroLogZone);
								}
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
							System.Windows.Forms.TreeNode objTreeNodeFroMaxNode = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFroMaxNode.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ImageIndex = (int)Images.Forward;
							objTreeNodeFroMaxNode.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";

							objnode.Nodes.Add(objTreeNodeFroMaxNode);
						}
						else
						{
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forCopyTo[oPDevicesIndex].LZLabel);
								objTreeNodeFroLogZone.ToolTipText=forCopyTo[oPDevicesIndex].LogicEquation+"\n"+forCopyTo[oPDevicesIndex].LogicEqComment;
								objTreeNodeFroLogZone.Tag=forCopyTo[oPDevicesIndex];
								objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
								objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
								if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroLogZone.Nodes.Add(objTreeNodeFroOPDevices);
								}
								if(forCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone2 = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone2.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone2.Tag=forCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone2.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone2.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone2.Nodes.Add("");
									objTreeNodeFroLogZone.Nodes.Add(objTreeNodeFroLogZone2);
								}
								objNewData.Add(objTreeNodeFroLogZone);
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
						}
					}
					else if(e.Node.Text == "Trouble Zones")
					{
						// Rebuilt trouble zones get placeholders for their devices and nested
						// trouble zones, and keep their equation tooltip.
						ArrayList objlist = (ArrayList)objnode.Tag;
						ArrayList objNewData = new ArrayList();
						
						Globals.LOTroubleZone[] forCopyTo = new LOTroubleZone[objlist.Count];


						//copying all the trouble zones into a temp array
						objlist.CopyTo(forCopyTo);

						if(objlist.Count > Constants.SHOWONLYFIVEDEVICES)
						{
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								if(oPDevicesIndex < Constants.SHOWONLYFIVEDEVICES)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode(forCopyTo[oPDevicesIndex].TZLabel);
									objTreeNodeFroTroubleZone.ToolTipText=forCopyTo[oPDevicesIndex].TroubleEquation+"\n"+forCopyTo[oPDevicesIndex].TroubleEqComment;
									objTreeNodeFroTroubleZone.Tag=forCopyTo[oPDevicesIndex];
									objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
									if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
										objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
										objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
										objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
										objTreeNodeFroOPDevices.Nodes.Add("");
										objTreeNodeFroTroubleZone.Nodes.Add(objTreeNodeFroOPDevices);
									}
									// The nested node is also titled Trouble Zones, so opening it
									// runs this same branch on the inner list.
									if(forCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
									{
										System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone2 = new System.Windows.Forms.TreeNode("Trouble Zones");
										objTreeNodeFroTroubleZone2.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
										objTreeNodeFroTroubleZone2.Tag=forCopyTo[oPDevicesIndex].TroubleZonesList;
										objTreeNodeFroTroubleZone2.SelectedImageIndex=(int)Images.TroubleZone;
										objTreeNodeFroTroubleZone2.ImageIndex=(int)Images.TroubleZone;
										objTreeNodeFroTroubleZone2.Nodes.Add("");
										objTreeNodeFroTroubleZone.Nodes.Add(objTreeNodeFroTroubleZone2);
									}

									objNewData.Add(objTreeNodeFroTroubleZone);
								}
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
							if(forCopyTo.Length > Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroMaxNode = new System.Windows.Forms.TreeNode(".. .. .. ..");
								objTreeNodeFroMaxNode.SelectedImageIndex = (int)Images.Forward;
								objTreeNodeFroMaxNode.ImageIndex = (int)Images.Forward;
								objTreeNodeFroMaxNode.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";

								objnode.Nodes.Add(objTreeNodeFroMaxNode);
							}
						}
						else
						{
							for (int oPDevicesIndex = 0; oPDevicesIndex < forCopyTo.Length; oPDevicesIndex++)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode(forCopyTo[oPDevicesIndex].TZLabel);
								objTreeNodeFroTroubleZone.ToolTipText=forCopyTo[oPDevicesIndex].TroubleEquation+"\n"+forCopyTo[oPDevicesIndex].TroubleEqComment;
								objTreeNodeFroTroubleZone.Tag=forCopyTo[oPDevicesIndex];
								objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
								objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
								if(forCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroTroubleZone.Nodes.Add(objTreeNodeFroOPDevices);
								}
								if(forCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone2 = new System.Windows.Forms.TreeNode("Trouble Zones");
									objTreeNodeFroTroubleZone2.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroTroubleZone2.Tag=forCopyTo[oPDevicesIndex].TroubleZonesList;
									objTreeNodeFroTroubleZone2.SelectedImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone2.ImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone2.Nodes.Add("");
									objTreeNodeFroTroubleZone.Nodes.Add(objTreeNodeFroTroubleZone2);
								}
								objNewData.Add(objTreeNodeFroTroubleZone);
							}
							objnode.Nodes.Clear();
							for (int index=0;index < objNewData.Count; index++)
							{
								objnode.Nodes.Add((System.Windows.Forms.TreeNode)objNewData[index]);
							}
						}
					}
				}
			}
			catch(Exception objException)
			{
				// Failures are reported in a message box instead of being passed on.
				Globals.Shared.showErrorMessage("Verifire Simulator failed to expand the linked devices." + objException.Message,MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		#endregion

		#region Show linked devices and expand
		private void IOTreeView_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
		}

		//Function to add the texts of the childnodes of the node with the given name to the temp node
		private System.Windows.Forms.TreeNode GetAllOutputDevices(System.Windows.Forms.TreeNode node, string name,System.Windows.Forms.TreeNode TempNode)
		{
			// Copies into TempNode the captions of the children of every node whose caption equals
			// name. A matching node's own subtree is not searched any further. The copies are new
			// nodes that hold only the caption, with no Tag and no children.
			try
			{
				if(node == null)
					return null;
				if(node.Text == name)
				{
					for(int i=0;i < node.Nodes.Count;i++)
					{
						System.Windows.Forms.TreeNode objNew = node.Nodes[i];
						// Nodes.Add with a string makes a new node with that text, so TempNode
						// gets captions only, not the original nodes.
						TempNode.Nodes.Add(objNew.Text);
					}
					return null;   
				}

				for(int i=0; i < node.Nodes.Count; i++)
				{
					System.Windows.Forms.TreeNode foundNode = GetAllOutputDevices(node.Nodes[i], name,TempNode);
					if(foundNode != null)
					{
						for(int j=0;j < foundNode.Nodes.Count;j++)
						{
							System.Windows.Forms.TreeNode objNew = foundNode.Nodes[j];
							TempNode.Nodes.Add(objNew.Text);
						}
						return foundNode;
					}
				}

				return null;
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		//Function to add the texts of the childnodes of the node with the given name to the temp node
		private System.Windows.Forms.TreeNode GetAllOutputDevices(System.Windows.Forms.TreeView treeView, string name,System.Windows.Forms.TreeNode TempNode)
		{
			// Runs the node overload over each root in turn, always with the same TempNode, so
			// captions from several matches collect in it in tree order.
			try
			{
				if(treeView == null)
					return null;

				for(int i=0; i < treeView.Nodes.Count; i++)
				{
					System.Windows.Forms.TreeNode foundNode = GetAllOutputDevices(treeView.Nodes[i], name,TempNode);
					if(foundNode != null)
					{
						for(int j=0;j < foundNode.Nodes.Count;j++)
						{
							System.Windows.Forms.TreeNode objNew = foundNode.Nodes[j];
							TempNode.Nodes.Add(objNew.Text);
						}
						return foundNode;
					}
				}

				return null;
			}
			catch (Exception objException)
			{
				throw (objException);
			}
		}

		#endregion

		#region Show more entries by double clicking the continued nodes
		private void IOTreeView_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			try
			{
				// Only the ellipsis markers respond. The caption alone is not enough: the image
				// must also be Forward or Rewind, and that decides the direction.
				System.Windows.Forms.TreeNode objSelectedNode = e.Node;
				if(objSelectedNode.Text == ".. .. .. .." && objSelectedNode.SelectedImageIndex == (int)Images.Forward)
				{
					// The marker's parent is the section node whose Tag holds the full list, and
					// its caption picks the Fill method. A marker under any Output Devices node
					// therefore pages that node's own device list.
					System.Windows.Forms.TreeNode objNewParentNode = objSelectedNode.Parent;
					if(objNewParentNode.Text == "Output Devices" )
					{
						FillOutputDevices(objNewParentNode,true);
					}
					if(objNewParentNode.Text == "Releasing Zones")
					{
						FillReleasingZones(objNewParentNode,true);
					}
					if(objNewParentNode.Text == "General Zones")
					{
						FillGeneralZones(objNewParentNode,true);
					}
					if(objNewParentNode.Text == "Spl Function Zones")
					{
						FillSpecialFunctionZones(objNewParentNode,true);
					}
					if(objNewParentNode.Text == "Logic Zones")
					{
						FillLogicalZones(objNewParentNode,true);
					}
					if(objNewParentNode.Text == "Trouble Zones")
					{
						FillTroubleZones(objNewParentNode,true);
					}
				}

				// Rewind markers page back with blnIsFwd false.
				if(objSelectedNode.Text == ".. .. .. .." && objSelectedNode.SelectedImageIndex == (int)Images.Rewind)
				{
					System.Windows.Forms.TreeNode objNewParentNode = objSelectedNode.Parent;
					if(objNewParentNode.Text == "Output Devices" )
					{
						FillOutputDevices(objNewParentNode,false);
					}
					if(objNewParentNode.Text == "Releasing Zones")
					{
						FillReleasingZones(objNewParentNode,false);
					}
					if(objNewParentNode.Text == "General Zones")
					{
						FillGeneralZones(objNewParentNode,false);
					}
					if(objNewParentNode.Text == "Spl Function Zones")
					{
						FillSpecialFunctionZones(objNewParentNode,false);
					}
					if(objNewParentNode.Text == "Logic Zones")
					{
						FillLogicalZones(objNewParentNode,false);
					}
					if(objNewParentNode.Text == "Trouble Zones")
					{
						FillTroubleZones(objNewParentNode,false);
					}
				}
			}
			catch(Exception objException)
			{
				Globals.Shared.showErrorMessage("Verifire Simulator failed to show the linked devices." + objException.Message,MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

		}

		private void FillOutputDevices(System.Windows.Forms.TreeNode objSelectedNode,bool blnIsFwd)
		{
			// Replaces the children of an Output Devices node with the next or previous page,
			// using each device's multiple to decide which devices fall on it. Forward starts
			// after the last device now shown; back ends just before the page that holds the first
			// device now shown.
			try
			{
				if(blnIsFwd)
				{
					int Start =1;
					// Start ends as the multiple of the last device shown, because the loop does
					// not stop early. Markers are skipped by caption, so their null Tag is never
					// cast.
					for(int i=0;i < objSelectedNode.Nodes.Count;i++)
					{
						if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
						{
							Globals.OPDevice objForMultiple = (Globals.OPDevice)objSelectedNode.Nodes[i].Tag;
							Start = objForMultiple.multiple ;
						}
					}
					System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
					Globals.OPDevice[] forOPDevicesCopyTo = new OPDevice[objList.Count];

					objList.CopyTo(forOPDevicesCopyTo);
					// Start is read before this clear, since it comes from the children being
					// removed.
					objSelectedNode.Nodes.Clear();
					TreeNode objOPDev=null;

					for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
					{
						// The Rewind marker goes in first whenever the list has entries, because a
						// forward page is never the first page.
						if(oPDevicesIndex == 0)
						{
							TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
							objTreeNodeFr.ImageIndex = (int)Images.Rewind;
							objSelectedNode.Nodes.Add(objTreeNodeFr);
						}
						// Devices numbered above Start and up to Start plus the page size are
						// shown. For example, with SHOWONLYFIVEDEVICES at 5 and devices 1 to 5 on
						// screen, Start is 5 and devices 6 to 10 are shown.
						if(forOPDevicesCopyTo[oPDevicesIndex].multiple > Start && forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start+Constants.SHOWONLYFIVEDEVICES)
						{
							if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
							{	
								objOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
							}
							else
							{
								forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
								if (Globals.Shared.IsShowExtendedLabel)
								{
									objOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
										+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
										+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
										+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
								}
								else
								{
									objOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
										+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
										+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
								}
							}
                        
							objOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
							objOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
							objOPDev.ImageIndex=(int)Images.GenOutputMod;
					
							// Unlike the build in Load, paged devices get placeholder Logic Zones
							// and Trouble Zones children, which are filled when opened.
							if(forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
							{
								System.Windows.Forms.TreeNode objLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
								objLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
								objLogZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList;
								objLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
								objLogZone.ImageIndex=(int)Images.LogicEqnBld;
								objLogZone.Nodes.Add("");
								objOPDev.Nodes.Add(objLogZone);
							}
					
							if(forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
							{
								System.Windows.Forms.TreeNode objTroubleZone = new System.Windows.Forms.TreeNode("Trouble Zones");
								objTroubleZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
								objTroubleZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList;
								objTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
								objTroubleZone.ImageIndex=(int)Images.TroubleZone;
								objTroubleZone.Nodes.Add("");
								objOPDev.Nodes.Add(objTroubleZone);
							}

							objSelectedNode.Nodes.Add(objOPDev);
						}
					}

					if(objSelectedNode.Nodes.Count != 0)
					{
						// Fewer than 6 children means the Rewind marker plus at most four devices,
						// which is the last page, so no Forward marker is added.
						if(objSelectedNode.Nodes.Count < 6)
						{

						}
						else
						{
							//Add the node at the end
							if(Start+Constants.SHOWONLYFIVEDEVICES < forOPDevicesCopyTo.Length)
							{
								// Added only when entries remain past this page. For example, with
								// 12 devices and Start at 5, 5 + 5 = 10 is below 12, so devices 11
								// and 12 are still to come.
								TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
								objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
								objTreeNodeFr.ImageIndex = (int)Images.Forward;
								objSelectedNode.Nodes.Add(objTreeNodeFr);
							}
						}
					}
				}
				else
				{
					int Start =1;
					// Going back, Start is the multiple of the first device shown, as this loop
					// breaks at the first child that is not a marker.
					for(int i=0;i < objSelectedNode.Nodes.Count;i++)
					{
						if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
						{
							Globals.OPDevice objForMultiple = (Globals.OPDevice)objSelectedNode.Nodes[i].Tag;
							Start = objForMultiple.multiple ;
							break;
						}
					}
					int IModulo = Start;
					int Temp;
					// The remainder tells how far Start sits into its page; a remainder of 0 means
					// the last slot of a page, so the full page size is used instead. With
					// SHOWONLYFIVEDEVICES at 5 and devices 11 to 15 shown, Start is 11, the
					// remainder 1, so Start becomes 10 and devices 6 to 10 are shown.
					Temp = IModulo = IModulo % Constants.SHOWONLYFIVEDEVICES;
					if(Temp == 0)
						Temp = Constants.SHOWONLYFIVEDEVICES;
					Start = Start - Temp;
					System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
					Globals.OPDevice[] forOPDevicesCopyTo = new OPDevice[objList.Count];

					objList.CopyTo(forOPDevicesCopyTo);
					objSelectedNode.Nodes.Clear();
					TreeNode objOPDev=null;

					for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
					{
						if(oPDevicesIndex == 0)
						{
							// A Rewind marker is added only when this is not the first page. Going
							// back from devices 6 to 10 gives Start 5, so no marker is added and
							// devices 1 to 5 are shown.
							if(Start > Constants.SHOWONLYFIVEDEVICES)
							{
								TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
								objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
								objTreeNodeFr.ImageIndex = (int)Images.Rewind;
								objSelectedNode.Nodes.Add(objTreeNodeFr);
							}
						}
						// Devices from Start minus the page size plus one up to Start fall on this
						// page.
						if(forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start && forOPDevicesCopyTo[oPDevicesIndex].multiple > Start-Constants.SHOWONLYFIVEDEVICES)
						{
							if (forOPDevicesCopyTo[oPDevicesIndex].ExtLabel == "")
							{	
								objOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
									+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
									+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
							}
							else
							{
								forOPDevicesCopyTo[oPDevicesIndex].ExtLabel = forOPDevicesCopyTo[oPDevicesIndex].ExtLabel.Trim();
								if (Globals.Shared.IsShowExtendedLabel)
								{
									objOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
										+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
										+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")"
										+ "(" + forOPDevicesCopyTo[oPDevicesIndex].ExtLabel + ")");
								}
								else
								{
									objOPDev = new System.Windows.Forms.TreeNode("N"+forOPDevicesCopyTo[oPDevicesIndex].NodeID 
										+ forOPDevicesCopyTo[oPDevicesIndex].OPLabel
										+"(" + forOPDevicesCopyTo[oPDevicesIndex].CustomLabel + ")");
								}
							}
                        
							objOPDev.Tag=forOPDevicesCopyTo[oPDevicesIndex];
							objOPDev.SelectedImageIndex=(int)Images.GenOutputMod;
							objOPDev.ImageIndex=(int)Images.GenOutputMod;
					
							if(forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
							{
								System.Windows.Forms.TreeNode objLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
								objLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
								objLogZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList;
								objLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
								objLogZone.ImageIndex=(int)Images.LogicEqnBld;
								objLogZone.Nodes.Add("");
								objOPDev.Nodes.Add(objLogZone);
							}
					
							if(forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
							{
								System.Windows.Forms.TreeNode objTroubleZone = new System.Windows.Forms.TreeNode("Trouble Zones");
								objTroubleZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
								objTroubleZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList;
								objTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
								objTroubleZone.ImageIndex=(int)Images.TroubleZone;
								objTroubleZone.Nodes.Add("");
								objOPDev.Nodes.Add(objTroubleZone);
							}

							objSelectedNode.Nodes.Add(objOPDev);
						}
					}


					// Going back always leaves a later page, so a Forward marker is added whenever
					// any device was shown.
					if(objSelectedNode.Nodes.Count != 0)
					{
						//Add the node at the end	
						TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
						objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
						objTreeNodeFr.ImageIndex = (int)Images.Forward;
						objSelectedNode.Nodes.Add(objTreeNodeFr);
					}
				}
			}
			catch(Exception objException)
			{
				throw(objException);
			}

		}

		private void FillReleasingZones(System.Windows.Forms.TreeNode objSelectedNode,bool blnIsFwd)
		{
			// Pages a Releasing Zones section in the same way as FillOutputDevices. Rebuilt zones
			// get an Output Devices placeholder only when they have devices.
			try
			{
				if(blnIsFwd)
				{
					int Start =1;
					// Repeats the caption test made by the double-click handler, so a call with
					// any other node leaves it untouched.
					if(objSelectedNode.Text == "Releasing Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOReleasingZones objForMultiple = (Globals.LOReleasingZones)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOReleasingZones[] forOPDevicesCopyTo = new LOReleasingZones[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();

						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
								objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
								objTreeNodeFr.ImageIndex = (int)Images.Rewind;
								objSelectedNode.Nodes.Add(objTreeNodeFr);
							}
							// Zones numbered just after the last one shown are kept, one page's
							// worth.
							if(forOPDevicesCopyTo[oPDevicesIndex].multiple > Start && forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start+Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroRelZone = new System.Windows.Forms.TreeNode(forOPDevicesCopyTo[oPDevicesIndex].RZLabel);
								objTreeNodeFroRelZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroRelZone.SelectedImageIndex=(int)Images.ReleasingZone;
								objTreeNodeFroRelZone.ImageIndex=(int)Images.ReleasingZone;
					
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroRelZone.Nodes.Add(objTreeNodeFroOPDevices);
								}

								objSelectedNode.Nodes.Add(objTreeNodeFroRelZone);
							}
						}

						if(objSelectedNode.Nodes.Count != 0)
						{
							if(objSelectedNode.Nodes.Count < 6)
							{

							}
							else
							{
								//Add the node at the end
								if(Start+Constants.SHOWONLYFIVEDEVICES < forOPDevicesCopyTo.Length)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
									objTreeNodeFr.ImageIndex = (int)Images.Forward;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}
						}
					}
				}
				else
				{
					int Start =1;
					if(objSelectedNode.Text == "Releasing Zones")
					{
						// Going back, Start ends as the multiple of the last zone shown, since
						// this loop has no break, but the modulo below still lands on the page
						// before. With SHOWONLYFIVEDEVICES at 5 and zones 11 to 13 shown, Start 13
						// leaves remainder 3 and becomes 10, so zones 6 to 10 are shown.
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOReleasingZones objForMultiple = (Globals.LOReleasingZones)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						int IModulo = Start;
						int Temp;
						// A remainder of 0 means a full page ended at Start. For example, zones 11
						// to 15 give 15, and subtracting 5 gives 10.
						Temp = IModulo = IModulo % Constants.SHOWONLYFIVEDEVICES;
						if(Temp == 0)
							Temp = Constants.SHOWONLYFIVEDEVICES;
						Start = Start - Temp;
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOReleasingZones[] forOPDevicesCopyTo = new LOReleasingZones[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();

						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								if(Start > Constants.SHOWONLYFIVEDEVICES)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
									objTreeNodeFr.ImageIndex = (int)Images.Rewind;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}

							if(forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start && forOPDevicesCopyTo[oPDevicesIndex].multiple > Start-Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroRelZone = new System.Windows.Forms.TreeNode(forOPDevicesCopyTo[oPDevicesIndex].RZLabel);
								objTreeNodeFroRelZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroRelZone.SelectedImageIndex=(int)Images.ReleasingZone;
								objTreeNodeFroRelZone.ImageIndex=(int)Images.ReleasingZone;
					
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroRelZone.Nodes.Add(objTreeNodeFroOPDevices);
								}

								objSelectedNode.Nodes.Add(objTreeNodeFroRelZone);
							}
						}

						// Going back always leaves more zones ahead, so the Forward marker is
						// added whenever any zone was shown.
						if(objSelectedNode.Nodes.Count != 0)
						{
							//Add the node at the end

							TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFr.ImageIndex = (int)Images.Forward;
							objSelectedNode.Nodes.Add(objTreeNodeFr);
						}
					}
				}
			}
			catch(Exception objException)
			{
				throw (objException);
			}
		}

		private void FillGeneralZones(System.Windows.Forms.TreeNode objSelectedNode,bool blnIsFwd)
		{
			// Pages a General Zones section. Captions use the custom label, with GZLabel as the
			// fallback, and each zone gets placeholders for its devices, logic zones and trouble
			// zones.
			try
			{
				if(blnIsFwd)
				{
					int Start =1;
					if(objSelectedNode.Text == "General Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOGeneralZones objForMultiple = (Globals.LOGeneralZones)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOGeneralZones[] forOPDevicesCopyTo = new LOGeneralZones[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();
						string strTemp="";
						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
								objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
								objTreeNodeFr.ImageIndex = (int)Images.Rewind;
								objSelectedNode.Nodes.Add(objTreeNodeFr);
							}
							if(forOPDevicesCopyTo[oPDevicesIndex].multiple > Start && forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start+Constants.SHOWONLYFIVEDEVICES)
							{
								strTemp=forOPDevicesCopyTo[oPDevicesIndex].CustLabel;
								if(strTemp=="")
									strTemp=forOPDevicesCopyTo[oPDevicesIndex].GZLabel;

								System.Windows.Forms.TreeNode objTreeNodeFroGenZone = new System.Windows.Forms.TreeNode();
								objTreeNodeFroGenZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroGenZone.SelectedImageIndex=(int)Images.PurposeZone;
								objTreeNodeFroGenZone.ImageIndex=(int)Images.PurposeZone;
								objTreeNodeFroGenZone.ToolTipText=forOPDevicesCopyTo[oPDevicesIndex].GZLabel;
								// The caption is set from strTemp after the tooltip, giving the
								// same text as the other builders.
								objTreeNodeFroGenZone.Text=strTemp;

								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroOPDevices);
								}

								if(forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroLogZone);
								}
								
								// A trouble placeholder is added only when the zone has trouble
								// zones, after the devices and logic branches.
								if(forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode("Trouble Zones");
									objTreeNodeFroTroubleZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroTroubleZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList;
									objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroTroubleZone);
								}
								objSelectedNode.Nodes.Add(objTreeNodeFroGenZone);
							}
						}

						if(objSelectedNode.Nodes.Count != 0)
						{
							if(objSelectedNode.Nodes.Count < 6)
							{

							}
							else
							{
								//Add the node at the end
								if(Start+Constants.SHOWONLYFIVEDEVICES < forOPDevicesCopyTo.Length)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
									objTreeNodeFr.ImageIndex = (int)Images.Forward;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}
						}
					}
				}
				else
				{
					int Start =1;
					if(objSelectedNode.Text == "General Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOGeneralZones objForMultiple = (Globals.LOGeneralZones)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						int IModulo = Start;
						int Temp;
						// Same page arithmetic as for releasing zones, based on the last zone
						// shown.
						Temp = IModulo = IModulo % Constants.SHOWONLYFIVEDEVICES;
						if(Temp == 0)
							Temp = Constants.SHOWONLYFIVEDEVICES;
						Start = Start - Temp;
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOGeneralZones[] forOPDevicesCopyTo = new LOGeneralZones[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();
						string strTemp="";
						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								if(Start > Constants.SHOWONLYFIVEDEVICES)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
									objTreeNodeFr.ImageIndex = (int)Images.Rewind;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}
							// Zones from Start minus the page size plus one up to Start are
							// rebuilt for this page.
							if(forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start && forOPDevicesCopyTo[oPDevicesIndex].multiple > Start-Constants.SHOWONLYFIVEDEVICES)
							{
								strTemp=forOPDevicesCopyTo[oPDevicesIndex].CustLabel;
								if(strTemp=="")
									strTemp=forOPDevicesCopyTo[oPDevicesIndex].GZLabel;

								System.Windows.Forms.TreeNode objTreeNodeFroGenZone = new System.Windows.Forms.TreeNode();
								objTreeNodeFroGenZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroGenZone.SelectedImageIndex=(int)Images.PurposeZone;
								objTreeNodeFroGenZone.ImageIndex=(int)Images.PurposeZone;
								objTreeNodeFroGenZone.ToolTipText=forOPDevicesCopyTo[oPDevicesIndex].GZLabel;
								objTreeNodeFroGenZone.Text=strTemp;
					
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroOPDevices);
								}

								if(forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroLogZone);
								}
								
								if(forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode("Trouble Zones");
									objTreeNodeFroTroubleZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroTroubleZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList;
									objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone.Nodes.Add("");
									objTreeNodeFroGenZone.Nodes.Add(objTreeNodeFroTroubleZone);
								}
								objSelectedNode.Nodes.Add(objTreeNodeFroGenZone);
							}
						}

						if(objSelectedNode.Nodes.Count != 0)
						{
							//Add the node at the end

							TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFr.ImageIndex = (int)Images.Forward;
							objSelectedNode.Nodes.Add(objTreeNodeFr);
						}
					}
				}
			}
			catch(Exception objException)
			{
				throw (objException);
			}
		}

		private void FillSpecialFunctionZones(System.Windows.Forms.TreeNode objSelectedNode,bool blnIsFwd)
		{
			// Pages a Spl Function Zones section. Rebuilt zones get Output Devices and Logic Zones
			// placeholders only.
			try
			{
				if(blnIsFwd)
				{
					int Start =1;
					if(objSelectedNode.Text == "Spl Function Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOSPLFunctionZones objForMultiple = (Globals.LOSPLFunctionZones)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOSPLFunctionZones[] forOPDevicesCopyTo = new LOSPLFunctionZones[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();

						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
								objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
								objTreeNodeFr.ImageIndex = (int)Images.Rewind;
								objSelectedNode.Nodes.Add(objTreeNodeFr);
							}
							if(forOPDevicesCopyTo[oPDevicesIndex].multiple > Start && forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start+Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroSplFunZone = new System.Windows.Forms.TreeNode(forOPDevicesCopyTo[oPDevicesIndex].SPLFZLabel);
								objTreeNodeFroSplFunZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroSplFunZone.SelectedImageIndex=(int)Images.SplFuncZone;
								objTreeNodeFroSplFunZone.ImageIndex=(int)Images.SplFuncZone;
								
								// The devices placeholder is added only when the zone has devices.
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroSplFunZone.Nodes.Add(objTreeNodeFroOPDevices);
								}

								if(forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.Nodes.Add("");
									objTreeNodeFroSplFunZone.Nodes.Add(objTreeNodeFroLogZone);
								}
								objSelectedNode.Nodes.Add(objTreeNodeFroSplFunZone);
							}
						}

						if(objSelectedNode.Nodes.Count != 0)
						{
							if(objSelectedNode.Nodes.Count < 6)
							{

							}
							else
							{
								//Add the node at the end
								if(Start+Constants.SHOWONLYFIVEDEVICES < forOPDevicesCopyTo.Length)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
									objTreeNodeFr.ImageIndex = (int)Images.Forward;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}
						}
					}
				}
				else
				{
					int Start =1;
					if(objSelectedNode.Text == "Spl Function Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOSPLFunctionZones objForMultiple = (Globals.LOSPLFunctionZones)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						int IModulo = Start;
						int Temp;
						// A remainder of 0 is treated as a full page, so Start always moves back
						// to the end of the page before.
						Temp = IModulo = IModulo % Constants.SHOWONLYFIVEDEVICES;
						if(Temp == 0)
							Temp = Constants.SHOWONLYFIVEDEVICES;
						Start = Start - Temp;
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOSPLFunctionZones[] forOPDevicesCopyTo = new LOSPLFunctionZones[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();

						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								if(Start > Constants.SHOWONLYFIVEDEVICES)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
									objTreeNodeFr.ImageIndex = (int)Images.Rewind;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}
							if(forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start && forOPDevicesCopyTo[oPDevicesIndex].multiple > Start-Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroSplFunZone = new System.Windows.Forms.TreeNode(forOPDevicesCopyTo[oPDevicesIndex].SPLFZLabel);
								objTreeNodeFroSplFunZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroSplFunZone.SelectedImageIndex=(int)Images.SplFuncZone;
								objTreeNodeFroSplFunZone.ImageIndex=(int)Images.SplFuncZone;
					
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroSplFunZone.Nodes.Add(objTreeNodeFroOPDevices);
								}

								if(forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone.Tag=forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone.Nodes.Add("");
									objTreeNodeFroSplFunZone.Nodes.Add(objTreeNodeFroLogZone);
								}
								objSelectedNode.Nodes.Add(objTreeNodeFroSplFunZone);
							}
						}

						// The Forward marker is appended after the page whenever the page has
						// entries.
						if(objSelectedNode.Nodes.Count != 0)
						{
							//Add the node at the end

							TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFr.ImageIndex = (int)Images.Forward;
							objSelectedNode.Nodes.Add(objTreeNodeFr);
						}
					}
				}
			}
			catch(Exception objException)
			{
				throw (objException);
			}
		}

		private void FillLogicalZones(System.Windows.Forms.TreeNode objSelectedNode,bool blnIsFwd)
		{
			// Pages a Logic Zones section at any depth. Entries keep the equation tooltip and get
			// placeholders for their devices and nested logic zones.
			try
			{
				if(blnIsFwd)
				{
					int Start =1;
					if(objSelectedNode.Text == "Logic Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOLogicZone objForMultiple = (Globals.LOLogicZone)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOLogicZone[] forOPDevicesCopyTo = new LOLogicZone[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();

						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
								objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
								objTreeNodeFr.ImageIndex = (int)Images.Rewind;
								objSelectedNode.Nodes.Add(objTreeNodeFr);
							}
							if(forOPDevicesCopyTo[oPDevicesIndex].multiple > Start && forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start+Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forOPDevicesCopyTo[oPDevicesIndex].LZLabel);
								objTreeNodeFroLogZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
								objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
								// The tooltip has the same two lines as in the full build: the
								// equation, then the comment.
								objTreeNodeFroLogZone.ToolTipText=forOPDevicesCopyTo[oPDevicesIndex].LogicEquation+"\n"+forOPDevicesCopyTo[oPDevicesIndex].LogicEqComment;
					
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroLogZone.Nodes.Add(objTreeNodeFroOPDevices);
								}
								// The nested branch is titled Logic Zones too, so it pages through
								// this same method when its own marker is double-clicked.
								if(forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone2 = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone2.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone2.Tag=forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone2.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone2.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone2.Nodes.Add("");
									objTreeNodeFroLogZone.Nodes.Add(objTreeNodeFroLogZone2);
								}
								objSelectedNode.Nodes.Add(objTreeNodeFroLogZone);
							}
						}

						if(objSelectedNode.Nodes.Count != 0)
						{
							if(objSelectedNode.Nodes.Count < 6)
							{

							}
							else
							{
								//Add the node at the end
								if(Start+Constants.SHOWONLYFIVEDEVICES < forOPDevicesCopyTo.Length)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
									objTreeNodeFr.ImageIndex = (int)Images.Forward;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}
						}
					}
				}
				else
				{
					int Start =1;
					if(objSelectedNode.Text == "Logic Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOLogicZone objForMultiple = (Globals.LOLogicZone)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						int IModulo = Start;
						int Temp;
						// Start moves back by its offset within the page, or by a full page when
						// the remainder is 0.
						Temp = IModulo = IModulo % Constants.SHOWONLYFIVEDEVICES;
						if(Temp == 0)
							Temp = Constants.SHOWONLYFIVEDEVICES;
						Start = Start - Temp;
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOLogicZone[] forOPDevicesCopyTo = new LOLogicZone[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();

						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								if(Start > Constants.SHOWONLYFIVEDEVICES)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
									objTreeNodeFr.ImageIndex = (int)Images.Rewind;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}

							if(forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start && forOPDevicesCopyTo[oPDevicesIndex].multiple > Start-Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroLogZone = new System.Windows.Forms.TreeNode(forOPDevicesCopyTo[oPDevicesIndex].LZLabel);
								objTreeNodeFroLogZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroLogZone.SelectedImageIndex=(int)Images.LogicEqnBld;
								objTreeNodeFroLogZone.ImageIndex=(int)Images.LogicEqnBld;
								objTreeNodeFroLogZone.ToolTipText=forOPDevicesCopyTo[oPDevicesIndex].LogicEquation+"\n"+forOPDevicesCopyTo[oPDevicesIndex].LogicEqComment;
					
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroLogZone.Nodes.Add(objTreeNodeFroOPDevices);
								}
								if(forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroLogZone2 = new System.Windows.Forms.TreeNode("Logic Zones");
									objTreeNodeFroLogZone2.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroLogZone2.Tag=forOPDevicesCopyTo[oPDevicesIndex].LogicZonesList;
									objTreeNodeFroLogZone2.SelectedImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone2.ImageIndex=(int)Images.LogicEqnBld;
									objTreeNodeFroLogZone2.Nodes.Add("");
									objTreeNodeFroLogZone.Nodes.Add(objTreeNodeFroLogZone2);
								}
								objSelectedNode.Nodes.Add(objTreeNodeFroLogZone);
							}
						}

						// A Forward marker follows any non-empty backward page.
						if(objSelectedNode.Nodes.Count != 0)
						{
							//Add the node at the end

							TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFr.ImageIndex = (int)Images.Forward;
							objSelectedNode.Nodes.Add(objTreeNodeFr);
						}
					}
				}
			}
			catch(Exception objException)
			{
				throw (objException);
			}
		}

		private void FillTroubleZones(System.Windows.Forms.TreeNode objSelectedNode,bool blnIsFwd)
		{
			// Pages a Trouble Zones section. Rebuilt zones get placeholders for their devices and
			// for nested trouble zones.
			try
			{
				if(blnIsFwd)
				{
					int Start =1;
					if(objSelectedNode.Text == "Trouble Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOTroubleZone objForMultiple = (Globals.LOTroubleZone)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOTroubleZone[] forOPDevicesCopyTo = new LOTroubleZone[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();

						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
								objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
								objTreeNodeFr.ImageIndex = (int)Images.Rewind;
								objSelectedNode.Nodes.Add(objTreeNodeFr);
							}
							if(forOPDevicesCopyTo[oPDevicesIndex].multiple > Start && forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start+Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode(forOPDevicesCopyTo[oPDevicesIndex].TZLabel);
								objTreeNodeFroTroubleZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
								objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;								
					
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroTroubleZone.Nodes.Add(objTreeNodeFroOPDevices);
								}
								// A nested Trouble Zones placeholder is added only when the zone
								// has its own trouble list.
								if(forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone2 = new System.Windows.Forms.TreeNode("Trouble Zones");
									objTreeNodeFroTroubleZone2.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroTroubleZone2.Tag=forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList;
									objTreeNodeFroTroubleZone2.SelectedImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone2.ImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone2.Nodes.Add("");
									objTreeNodeFroTroubleZone.Nodes.Add(objTreeNodeFroTroubleZone2);
								}
								objSelectedNode.Nodes.Add(objTreeNodeFroTroubleZone);
							}
						}

						if(objSelectedNode.Nodes.Count != 0)
						{
							if(objSelectedNode.Nodes.Count < 6)
							{

							}
							else
							{
								//Add the node at the end
								if(Start+Constants.SHOWONLYFIVEDEVICES < forOPDevicesCopyTo.Length)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
									objTreeNodeFr.ImageIndex = (int)Images.Forward;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}
						}
					}
				}
				else
				{
					int Start =1;
					if(objSelectedNode.Text == "Trouble Zones")
					{
						for(int i=0;i < objSelectedNode.Nodes.Count;i++)
						{
							if(objSelectedNode.Nodes[i].Text != ".. .. .. ..")
							{
								Globals.LOTroubleZone objForMultiple = (Globals.LOTroubleZone)objSelectedNode.Nodes[i].Tag;
								Start = objForMultiple.multiple ;
							}
						}
						int IModulo = Start;
						int Temp;
						// The same modulo step as the other sections: the offset within the page,
						// or a full page when the remainder is 0.
						Temp = IModulo = IModulo % Constants.SHOWONLYFIVEDEVICES;
						if(Temp == 0)
							Temp = Constants.SHOWONLYFIVEDEVICES;
						Start = Start - Temp;
						System.Collections.ArrayList objList = (System.Collections.ArrayList)objSelectedNode.Tag;
						Globals.LOTroubleZone[] forOPDevicesCopyTo = new LOTroubleZone[objList.Count];

						objList.CopyTo(forOPDevicesCopyTo);
						objSelectedNode.Nodes.Clear();

						for (int oPDevicesIndex = 0; oPDevicesIndex < forOPDevicesCopyTo.Length; oPDevicesIndex++)
						{
							if(oPDevicesIndex == 0)
							{
								if(Start > Constants.SHOWONLYFIVEDEVICES)
								{
									TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
									objTreeNodeFr.SelectedImageIndex = (int)Images.Rewind;
									objTreeNodeFr.ImageIndex = (int)Images.Rewind;
									objSelectedNode.Nodes.Add(objTreeNodeFr);
								}
							}
							if(forOPDevicesCopyTo[oPDevicesIndex].multiple <= Start && forOPDevicesCopyTo[oPDevicesIndex].multiple > Start-Constants.SHOWONLYFIVEDEVICES)
							{
								System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone = new System.Windows.Forms.TreeNode(forOPDevicesCopyTo[oPDevicesIndex].TZLabel);
								objTreeNodeFroTroubleZone.Tag=forOPDevicesCopyTo[oPDevicesIndex];
								objTreeNodeFroTroubleZone.SelectedImageIndex=(int)Images.TroubleZone;
								objTreeNodeFroTroubleZone.ImageIndex=(int)Images.TroubleZone;
					
								if(forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroOPDevices = new System.Windows.Forms.TreeNode("Output Devices");
									objTreeNodeFroOPDevices.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroOPDevices.Tag=forOPDevicesCopyTo[oPDevicesIndex].OPDevicesList;
									objTreeNodeFroOPDevices.SelectedImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.ImageIndex=(int)Images.GenOutputMod;
									objTreeNodeFroOPDevices.Nodes.Add("");
									objTreeNodeFroTroubleZone.Nodes.Add(objTreeNodeFroOPDevices);
								}
								if(forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList.Count != 0)
								{
									System.Windows.Forms.TreeNode objTreeNodeFroTroubleZone2 = new System.Windows.Forms.TreeNode("Trouble Zones");
									objTreeNodeFroTroubleZone2.NodeFont = new Font(new FontFamily(GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
									objTreeNodeFroTroubleZone2.Tag=forOPDevicesCopyTo[oPDevicesIndex].TroubleZonesList;
									objTreeNodeFroTroubleZone2.SelectedImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone2.ImageIndex=(int)Images.TroubleZone;
									objTreeNodeFroTroubleZone2.Nodes.Add("");
									objTreeNodeFroTroubleZone.Nodes.Add(objTreeNodeFroTroubleZone2);
								}
								objSelectedNode.Nodes.Add(objTreeNodeFroTroubleZone);
							}
						}


						
						// The Forward marker is added after the page whenever any zone was shown.
						if(objSelectedNode.Nodes.Count != 0)
						{
							//Add the node at the end

							TreeNode objTreeNodeFr = new System.Windows.Forms.TreeNode(".. .. .. ..");
							objTreeNodeFr.SelectedImageIndex = (int)Images.Forward;
							objTreeNodeFr.ImageIndex = (int)Images.Forward;
							objSelectedNode.Nodes.Add(objTreeNodeFr);
						}
					}
				}
			}
			catch(Exception objException)
			{
				throw (objException);
			}
		}
		#endregion


		#region Mouse Event for showing the menu.

		private void IOTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only right-clicks change the tree's menu. A right-click on empty space, where
			// GetNodeAt gives null, leaves the current menu as it was.
			if (e.Button == MouseButtons.Right)
			{
				// Point where the mouse is clicked.
				TreeNode clickedNode= IOTreeView.GetNodeAt(e.X, e.Y);

				if (clickedNode != null)
				{
					if (clickedNode.Level == Constants.RootNode_Level)
					{
						// If node is the root node, select the node
						// and display the context menu strip for root node.
						IOTreeView.SelectedNode = clickedNode;
						// The strip is set on the whole tree, not on the node, so it shows
						// wherever the tree is right-clicked, until a right-click on another node
						// clears it.
						IOTreeView.ContextMenuStrip = ExpAndCollContextMenu;
					}
					else
					{
						// Node is not the rootnode. So disable content menu
						// for this node.
						IOTreeView.ContextMenuStrip = null;
					}
				}
			}
		}
		
		//This function is used to expand all the treeview
		private void expandAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Expanding raises BeforeExpand as nodes open, so with IsShowAll off, sections are
			// paged as they open rather than shown in full.
			IOTreeView.ExpandAll();
		}

		//This function is used to collapse all the nodes in the treeview
		private void collapseAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Collapsing keeps the children already built. A later expand rebuilds sections from
			// Tag again when IsShowAll is off.
			IOTreeView.CollapseAll();
		}

		#endregion

		private void cmbSearchSelection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 is Device Address; any other index is Labels, as listed in the combo box.
			if(cmbSearchSelection.SelectedIndex == 0)
			{
				// MaxLength limits typing only, so text already longer than 11 characters stays as
				// it is until it is edited.
				txtBxSearch.MaxLength = 11;
				searchToolTip.SetToolTip(txtBxSearch,"The syntax for the device address search should be NxxxLyyDzzz or LyyDzzz or NxxxLyyMzzz or LyyMzzz.\r\nHere xx is the node number, yy is the loop number and zz is the device number.");
			}
			else
			{
				txtBxSearch.MaxLength = 50;
				// Label searches allow up to 50 characters, and the tooltip no longer shows the
				// address syntax.
				searchToolTip.SetToolTip(txtBxSearch,"The syntax for the Label search can be any text.");
			}
		}

		private void txtBxSearch_MouseHover(object sender, System.EventArgs e)
		{
		}
	}
}
