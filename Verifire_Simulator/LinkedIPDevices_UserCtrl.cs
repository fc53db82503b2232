/*
 * Shows as a tree everything linked to one device. Load labels a root node from objIODevice's
 * node, loop and module numbers, then adds a category node for each non-empty list of
 * objLinkedInputDevices, recursing into nested devices, zones and system troubles. The fill steps
 * sort most lists in place and store each item's 1-based position in multiple. When
 * Shared.IsShowAll is false, IOTreeView_BeforeExpand replaces an opened category's children with
 * its first page plus a marker node, and double-clicking a marker calls a Fill method that pages
 * by multiple. The search highlights matches in LightBlue, and IsSearching stops expansion from
 * rebuilding nodes during the walk.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Globals;
using BusinessLogic;
using Panel = Globals.Panel;

namespace Verifire_Simulator
{
    /// <summary>
    /// User control 
    /// </summary>
    public class LinkedIPDevices_UserCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Source of every list the tree shows. Load builds nothing when this is null, as after the
        /// parameterless constructor. Load also sorts its lists in place and rewrites their items'
        /// multiple values, so other code holding these lists sees the new order and numbering.
        /// </summary>
        public LinkedIPDevices objLinkedInputDevices;
        /// <summary>
        /// Root of the tree. Load builds it from objIODevice's numbers and objLinkedInputDevices'
        /// labels. It stays null when there are no linked devices, and Load uses that to skip
        /// adding anything to IOTreeView.
        /// </summary>
        TreeNode RootNode;
        public Verifire_Simulator objVerifireSimulator;
        /// <summary>
        /// Set by the search whenever a node matches, and read right afterwards to decide whether
        /// to show the no-match message. It is static, so every instance of this control shares one
        /// value, and each search clears it before walking the tree.
        /// </summary>
        public static bool IsLinkedDeviceAvailable = false;
        // True while the search walks the tree, so the categories it opens are not rebuilt under it.
        private bool IsSearching = false;
        /// <summary>
        /// Supplies NodeID, LoopNumber and IDeviceNumber for the root node's text. Load reads it
        /// only when objLinkedInputDevices is set, so the constructor that stores both is the one
        /// that produces a tree.
        /// </summary>
        public IODevice objIODevice;
        /// <summary>
        /// The tree itself. Its BeforeExpand, NodeMouseDoubleClick and MouseDown handlers below
        /// drive paging, marker navigation and the root context menu.
        /// </summary>
        public TreeView IOTreeView;
        private System.Windows.Forms.ToolStrip tsRightHeader;
        private System.Windows.Forms.Button btnGO;
        private System.Windows.Forms.TextBox txtBxSearch;
        private System.Windows.Forms.Label lblGoTo;
        /// <summary>
        /// Icons for every node. Each ImageIndex below is an Images enum value cast to an int and
        /// used as an index into this list, so a node shows its intended icon only while the enum
        /// order matches the order of this list.
        /// </summary>
        private System.Windows.Forms.ImageList img_treeview;
        private ContextMenuStrip ExpAndCollContextMenu;
        private ToolStripMenuItem expandAllToolStripMenuItem;
        private ToolStripMenuItem collapseAllToolStripMenuItem;
        /// <summary>
        /// Expand All / Collapse All menu. IOTreeView_MouseDown attaches it to the tree when a node
        /// at the root level is right-clicked.
        /// </summary>
        private ContextMenuStrip ExpAndCollapseContextMenuForIPDevices;
        private ToolStripMenuItem expandAllForIPDevicesToolStripMenuItem;
        private ToolStripMenuItem collapseAllForIPDevicesToolStripMenuItem;
        /// <summary>
        /// Index 0 selects device-address search, which passes the text through
        /// CommonMethods.UpdateSearchString and allows 11 characters. Index 1 selects label search,
        /// which uses the text as typed and allows 50 characters.
        /// </summary>
        private ComboBox cmbSearchSelection;
        /// <summary>
        /// Balloon tip on the search box. cmbSearchSelection_SelectedIndexChanged replaces its text
        /// so that it describes the syntax of the selected search mode.
        /// </summary>
        private ToolTip searchToolTip;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the LinkedIPDevices_UserCtrl class.
        /// </summary>
        public LinkedIPDevices_UserCtrl()
        {           
            // Leaves objLinkedInputDevices and objIODevice null, so Load returns before adding any
            // node to the tree.
            InitializeComponent();
            
        }


        /// <summary>
        /// Initializes a new instance of the LinkedIPDevices_UserCtrl class.
        /// </summary>
        /// <param name="objLinkedDevices"></param>
        /// <param name="TempVerifire_Simulator"></param>
        /// <param name="TempIODevice"></param>
        public LinkedIPDevices_UserCtrl(LinkedIPDevices objLinkedDevices, Verifire_Simulator TempVerifire_Simulator, IODevice TempIODevice)
        {
            // The designer setup runs before the collaborators are stored. The tree is built
            // later, when the Load event fires, so both references must be in place before then.
            InitializeComponent();
            objLinkedInputDevices = objLinkedDevices;
            objVerifireSimulator = TempVerifire_Simulator;
            // Load needs this for the root label whenever objLinkedDevices is not null, so passing
            // a null here with a non-null objLinkedDevices would leave Load without the numbers
            // for the label.
            objIODevice = TempIODevice;

        }

        /// <summary>
        /// Loads the tree of the linked input devices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeRept_LinkedIPDevices_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting index 0 raises cmbSearchSelection_SelectedIndexChanged, which sets the
                // address-search tooltip and length limit, so the control always opens in
                // device-address mode.
                cmbSearchSelection.SelectedIndex = 0;
                // Same 11-character limit that the address mode sets in the selection handler. It
                // keeps the limit correct even if the index was already 0 and no change event
                // fired.
                txtBxSearch.MaxLength = 11;
                // Without this list, the ImageIndex values set on the nodes below would have no
                // images to refer to.
                IOTreeView.ImageList = img_treeview;
                if (objLinkedInputDevices != null)
                {

                    // An empty extended label gives the short form. A non-empty one is trimmed and
                    // added in a second pair of brackets, but only when Shared.IsShowExtendedLabel
                    // is on. Example: NodeID 1, LoopNumber 2, IDeviceNumber 3 and CustLabel
                    // "Lobby" give "N1L2M3(Lobby)", or "N1L2M3(Lobby)(East)" with ExtLabel " East
                    // " and extended labels shown.
                    if (objLinkedInputDevices.ExtLabel == "")
                    {
                        RootNode = new TreeNode("N" + objIODevice.NodeID + "L" + objIODevice.LoopNumber + "M" + objIODevice.IDeviceNumber + "(" + objLinkedInputDevices.CustLabel + ")");
                    }
                    else
                    {
                        // The trimmed label is written back to the linked-devices object, so later
                        // readers of ExtLabel also get the trimmed value.
                        objLinkedInputDevices.ExtLabel = objLinkedInputDevices.ExtLabel.Trim();
                        if (Shared.IsShowExtendedLabel == true)
                        {
                            RootNode = new TreeNode("N" + objIODevice.NodeID + "L" + objIODevice.LoopNumber + "M" + objIODevice.IDeviceNumber + "(" + objLinkedInputDevices.CustLabel + ")" + "(" + objLinkedInputDevices.ExtLabel + ")");
                        }
                        else
                        {
                            RootNode = new TreeNode("N" + objIODevice.NodeID + "L" + objIODevice.LoopNumber + "M" + objIODevice.IDeviceNumber + "(" + objLinkedInputDevices.CustLabel + ")");
                        }
                    }

                    RootNode.SelectedImageIndex = (int)Images.GenOutputMod;
                    RootNode.ImageIndex = (int)Images.GenOutputMod;
                    // The five fill calls run in this order, which fixes the order of the category
                    // nodes under the root. Each call adds its category only when its list is
                    // non-empty, so the root ends up with between zero and five children.
                    FillGeneralZonesNode(RootNode);
                    FillReleasingZonesNode(RootNode);
                    FillSplFuncZonesNode(RootNode);
                    FillLogicZonesNode(RootNode);
                    FillTroubleZonesNode(RootNode);
                }
                // Without linked devices, as from the parameterless constructor, there is no tree
                // to show.
                if (RootNode == null)
                    return;
                // The tree gets at most this one top-level node. Nodes[0] is therefore the root
                // that the search later selects.
                IOTreeView.Nodes.Add(RootNode);
                // Expanding the root causes no paging, because its text starts with "N" and
                // matches none of the category names that IOTreeView_BeforeExpand looks for.
                IOTreeView.Nodes[0].Expand();
                if (IOTreeView.Nodes[0].Nodes.Count != 0)
                {
                    // Opens the first category and, below it, the first entry, so the first chain
                    // of links is visible on load. Expanding a category raises
                    // IOTreeView_BeforeExpand. When Shared.IsShowAll is false, that handler has
                    // already replaced the category's children with its first page before the next
                    // check reads Nodes[0] again.
                    IOTreeView.Nodes[0].Expand();
                    if (IOTreeView.Nodes[0].Nodes[0].Nodes.Count != 0)
                    {
                        // This first child is a category node such as "General Zones". With paging
                        // on, the handler replaces its children here, so the Nodes[0] checked
                        // below is the first paged entry, not the first entry built by the fill
                        // methods.
                        IOTreeView.Nodes[0].Nodes[0].Expand();
                        // With paging on, this entry is a freshly built node whose nested
                        // categories each hold only an empty placeholder child. Opening the entry
                        // therefore shows those categories collapsed until the user expands them.
                        if (IOTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes.Count != 0)
                            IOTreeView.Nodes[0].Nodes[0].Nodes[0].Expand();
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #region GeneralZones_CausesCategory

        /// <summary>
        /// fill the General Zones Node
        /// </summary>
        /// <param name="objTreeNode"></param>
        private void FillGeneralZonesNode(TreeNode objTreeNode)
        {
            try
            {
                TreeNode parent, child;

                // Adds nothing when the root's general-zone list is empty, so no empty category
                // node appears.
                if (objLinkedInputDevices.GeneralZoneList.Count != 0)
                {
                    parent = new TreeNode("General Zones");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.PurposeZone;
                    parent.ImageIndex = (int)Images.PurposeZone;
                    if (objLinkedInputDevices.GeneralZoneList.Count != 0)
                    {
                        // Sorts the linked-devices list in place with the items' own comparison.
                        // The numbering below, and every page built later from this list, follows
                        // this sorted order.
                        objLinkedInputDevices.GeneralZoneList.Sort();
                    }
                    // The category node keeps the whole list in Tag. IOTreeView_BeforeExpand and
                    // FillGeneralZones cast it back to ArrayList to rebuild pages, so Tag must
                    // stay the complete list and never a single page.
                    parent.Tag = objLinkedInputDevices.GeneralZoneList;
                    // The array gives indexed access for the numbering loop. Its length equals the
                    // list count, which is never 0 here because of the check above.
                    LIGeneralZones[] generalZoneArr = new LIGeneralZones[objLinkedInputDevices.GeneralZoneList.Count];
                    string strLbl = "";
                    objLinkedInputDevices.GeneralZoneList.CopyTo(generalZoneArr);
                    for (int i = 0; i < generalZoneArr.Length; i++)
                    {
                        // Gives each zone its 1-based place in the sorted list, so three zones get
                        // 1, 2 and 3. The paging methods compare these numbers against page
                        // bounds, so they must run from 1 to Count with no gaps.
                        generalZoneArr[i].multiple = i + 1;
                        // The custom label is trimmed and shown when something is left. Otherwise
                        // the zone shows its GZLabel. Every zone node gets GZLabel as its tooltip,
                        // so the GZLabel stays readable even when a custom label replaces it.
                        strLbl = generalZoneArr[i].CustLabel;
                        strLbl = strLbl.Trim();
                        if (strLbl.Equals(""))
                            strLbl = generalZoneArr[i].GZLabel;
                        child = new TreeNode(strLbl);
                        child.Tag = generalZoneArr[i];
                        child.SelectedImageIndex = (int)Images.PurposeZone;
                        child.ImageIndex = (int)Images.PurposeZone;
                        child.ToolTipText = generalZoneArr[i].GZLabel;
                        // Adds an "Input Devices" child under this zone when the zone has any
                        // input devices. A zone without devices stays a leaf.
                        UpdateIPDevices(child, generalZoneArr[i]);
                        
                        parent.Nodes.Add(child);
                    }

                    // Attached last, after all children are built, so the category never appears
                    // half-filled.
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region ReleasingPoint_CausesCategory

        /// <summary>
        /// fill the Releasing Punts Node
        /// </summary>
        /// <param name="objTreeNode"></param>
        private void FillReleasingZonesNode(TreeNode objTreeNode)
        {
            try
            {
                TreeNode parent, child, child1;

                // No "Releasing Zones" node is made when the list is empty.
                if (objLinkedInputDevices.RelZoneList.Count != 0)
                {
                    parent = new TreeNode("Releasing Zones");
                    parent.SelectedImageIndex = (int)Images.ReleasingZone;
                    parent.ImageIndex = (int)Images.ReleasingZone;
                    if (objLinkedInputDevices.RelZoneList.Count != 0)
                    {
                        // Sorted before numbering, so multiple follows the sorted order that every
                        // later page of this category uses.
                        objLinkedInputDevices.RelZoneList.Sort();
                    }
                    parent.Tag = objLinkedInputDevices.RelZoneList;
                    LIReleasingZones[] releasingZone = new LIReleasingZones[objLinkedInputDevices.RelZoneList.Count];
                    objLinkedInputDevices.RelZoneList.CopyTo(releasingZone);
                    for (int i = 0; i < releasingZone.Length; i++)
                    {
                        // 1-based position used by FillReleasingZones to pick each page of five.
                        releasingZone[i].multiple = i + 1;
                        // Releasing zones show only RZLabel. There is no custom-label fallback and
                        // no tooltip, unlike general zones.
                        child = new TreeNode(releasingZone[i].RZLabel);
                        child.SelectedImageIndex = (int)Images.ReleasingZone;
                        child.ImageIndex = (int)Images.ReleasingZone;
                        child.Tag = releasingZone[i];
                        
                        // The devices of a releasing zone are built inline here rather than
                        // through an UpdateIPDevices overload. The result matches those methods: a
                        // bold "Input Devices" node whose Tag holds the device list.
                        child1 = new TreeNode("Input Devices");
                        child1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                        child1.SelectedImageIndex = (int)Images.GenDetector;
                        child1.ImageIndex = (int)Images.GenDetector;
                        
                        child1.Tag = releasingZone[i].InputDeviceList;
                        if (releasingZone[i].InputDeviceList.Count != 0)
                        {
                            // Sorted in place after being stored in Tag. Readers of Tag see the
                            // list after this sort.
                            releasingZone[i].InputDeviceList.Sort();
                        }
                        IPDevice[] objInputDevice = new IPDevice[releasingZone[i].InputDeviceList.Count];
                        releasingZone[i].InputDeviceList.CopyTo(objInputDevice);
                        TreeNode child2 = null;
                        for (int j = 0; j < objInputDevice.Length; j++)
                        {
                            // Numbering restarts at 1 for each zone's own device list, because
                            // FillInputDevices pages each "Input Devices" node separately.
                            objInputDevice[j].multiple = j + 1;
                            // The text is "N", then NodeID, then IPLabel with no separator, then
                            // the custom label in brackets. When ExtLabel is non-empty and
                            // extended labels are on, a second bracket with the trimmed ExtLabel
                            // follows.
                            if (objInputDevice[j].ExtLabel == "")
                            {
                                child2 = new TreeNode("N" + objInputDevice[j].NodeID + objInputDevice[j].IPLabel + "(" + objInputDevice[j].CustomLabel + ")");
                            }
                            else
                            {
                                objInputDevice[j].ExtLabel = objInputDevice[j].ExtLabel.Trim();
                                if (Shared.IsShowExtendedLabel == true)
                                {
                                    child2 = new TreeNode("N" + objInputDevice[j].NodeID + objInputDevice[j].IPLabel + "(" + objInputDevice[j].CustomLabel + ")" + "(" + objInputDevice[j].ExtLabel + ")");
                                }
                                else
                                {
                                    child2 = new TreeNode("N" + objInputDevice[j].NodeID + objInputDevice[j].IPLabel + "(" + objInputDevice[j].CustomLabel + ")");
                                }
                            }

                            // Input modules take the IP_UM_Modules icon. Every other device takes
                            // the detector icon.
                            if (objInputDevice[j].IsInputModule == true)
                            {
                                child2.SelectedImageIndex = (int)Images.IP_UM_Modules;
                                child2.ImageIndex = (int)Images.IP_UM_Modules;
                            }
                            else
                            {
                                child2.SelectedImageIndex = (int)Images.GenDetector;
                                child2.ImageIndex = (int)Images.GenDetector;
                            }
                            child2.Tag = objInputDevice[j];
                            child1.Nodes.Add(child2);
                        }
                        // A zone with no devices gets no empty "Input Devices" node, but the zone
                        // itself is always listed.
                        if (child1.Nodes.Count != 0)
                            child.Nodes.Add(child1);
                        parent.Nodes.Add(child);
                    }
                    // Added after all zones, so the category appears complete.
                    objTreeNode.Nodes.Add(parent);
                }

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region SplFuncZonesNode_CausesCategory

        /// <summary>
        /// fill the Spl Func Zones Node
        /// </summary>
        /// <param name="objTreeNode"></param>
        private void FillSplFuncZonesNode(TreeNode objTreeNode)
        {
            try
            {
                TreeNode parent, child;

                // No "Spl Function Zones" node is made for an empty list.
                if (objLinkedInputDevices.SPlFuncZoneList.Count != 0)
                {
                    parent = new TreeNode("Spl Function Zones");
                    parent.SelectedImageIndex = (int)Images.SplFuncZone;
                    parent.ImageIndex = (int)Images.SplFuncZone;
                    // Tag is set before the sort. Readers of Tag see the list after the sort that
                    // follows.
                    parent.Tag = objLinkedInputDevices.SPlFuncZoneList;
                    if (objLinkedInputDevices.SPlFuncZoneList.Count != 0)
                        objLinkedInputDevices.SPlFuncZoneList.Sort();
                    LISplFunctionZones[] objSpecialFunZone = new LISplFunctionZones[objLinkedInputDevices.SPlFuncZoneList.Count];
                    objLinkedInputDevices.SPlFuncZoneList.CopyTo(objSpecialFunZone);
                    for (int i = 0; i < objSpecialFunZone.Length; i++)
                    {
                        // 1-based position in the sorted list, read by FillSpecialFunctionZones
                        // when paging.
                        objSpecialFunZone[i].multiple = i + 1;
                        // Special-function zones show SPLFZLabel, with no tooltip.
                        child = new TreeNode(objSpecialFunZone[i].SPLFZLabel);
                        child.SelectedImageIndex = (int)Images.SplFuncZone;
                        child.ImageIndex = (int)Images.SplFuncZone;
                        child.Tag = objSpecialFunZone[i]; 
                        // update IPDevices
                        UpdateIPDevices(child, objSpecialFunZone[i]);
                        parent.Nodes.Add(child);
                    }

                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region LogicZonesNode_CausesCategory

        /// <summary>
        /// fill the Logic Zone Node
        /// </summary>
        /// <param name="objTreeNode"></param>
        private void FillLogicZonesNode(TreeNode objTreeNode)
        {
            try
            {
                TreeNode parent, child;

                // No "Logic Zones" node is made for an empty list.
                if (objLinkedInputDevices.LogicZoneList.Count != 0)
                {
                    parent = new TreeNode("Logic Zones");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.LogicEqnBld;
                    parent.ImageIndex = (int)Images.LogicEqnBld;
                    parent.Tag = objLinkedInputDevices.LogicZoneList;
                    if (objLinkedInputDevices.LogicZoneList.Count != 0)
                        objLinkedInputDevices.LogicZoneList.Sort();
                    LILogicZone[] logicZone = new LILogicZone[objLinkedInputDevices.LogicZoneList.Count];
                    objLinkedInputDevices.LogicZoneList.CopyTo(logicZone);
                    for (int i = 0; i < logicZone.Length; i++)
                    {
                        // Each logic zone's 1-based position within the top-level list, read by
                        // FillLogicalZones when paging.
                        logicZone[i].multiple = i + 1;
                        child = new TreeNode(logicZone[i].Label);
                        child.Tag = logicZone[i];
                        child.SelectedImageIndex = (int)Images.LogicEqnBld;
                        child.ImageIndex = (int)Images.LogicEqnBld;
                        // The logic equation appears as the hover text. The label alone is shown
                        // in the tree.
                        child.ToolTipText = logicZone[i].LogicEquation;
                        

                        // Attaches, in this order and each only when its list is non-empty: input
                        // devices, output devices, general zones, special-function zones and
                        // nested logic zones. The last call recurses, so nested logic zones are
                        // built to any depth at load, ending where a logic zone's LogicZoneList is
                        // empty.
                        UpdateIPDevices(child, logicZone[i]);
                        UpdateOPDevices(child, logicZone[i]);
                        UpdateGenZonesForLogicZone(child, logicZone[i]);
                        UpdateSplZonesForLogicZone(child, logicZone[i]);
                        UpdateLogZonesForLogicZone(child, logicZone[i]);

                        parent.Nodes.Add(child);
                    }

                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region TroubleZonesNode_CausesCategory

        /// <summary>
        /// fill the Trouble Zone Node
        /// </summary>
        /// <param name="objTreeNode"></param>
        private void FillTroubleZonesNode(TreeNode objTreeNode)
        {
            try
            {
                TreeNode parent, child;

                // No "Trouble Zones" node is made for an empty list. Unlike the other categories,
                // this list is not sorted first, so positions follow its stored order.
                if (objLinkedInputDevices.TroubleZoneList.Count != 0)
                {
                    parent = new TreeNode("Trouble Zones");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.TroubleZone;
                    parent.ImageIndex = (int)Images.TroubleZone;
                    parent.Tag = objLinkedInputDevices.TroubleZoneList;
                    LITroubleZone[] objTroubleZone = new LITroubleZone[objLinkedInputDevices.TroubleZoneList.Count];
                    objLinkedInputDevices.TroubleZoneList.CopyTo(objTroubleZone);
                    for (int i = 0; i < objTroubleZone.Length; i++)
                    {
                        // 1-based position read by FillTroubleZones when paging.
                        objTroubleZone[i].multiple = i + 1;
                        child = new TreeNode(objTroubleZone[i].Label);
                        child.Tag = objTroubleZone[i];
                        child.SelectedImageIndex = (int)Images.TroubleZone;
                        child.ImageIndex = (int)Images.TroubleZone;
                        // The trouble equation appears as hover text, in the same way as logic
                        // equations for logic zones.
                        child.ToolTipText = objTroubleZone[i].TroubleEquation;
                        // update IP Devices
                        UpdateIPDevices(child, objTroubleZone[i]);
                        // update OP Devices
                        UpdateOPDevices(child, objTroubleZone[i]);
                        // update genereal zones 
                        UpdateGenZonesForTroubleZone(child, objTroubleZone[i]);
                        // update trouble zones 
                        UpdateTroubleZonesForTroubleZone(child, objTroubleZone[i]);
                        // update the system troubles 
                        UpdateSystemTroublesForTroubleZone(child, objTroubleZone[i]);

                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion


        #region Functions to fill the tree node for input devices

        /// <summary>
        /// Fills the Tree nodes passed with the list of input devices 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the input devices 
        /// are to be added</param>
        /// <param name="objGeneralZone">General zone object whose Input
        /// devices need to be filled </param>
        private void UpdateIPDevices(TreeNode objTreeNode, LIGeneralZones objGeneralZone)
        {
            try
            {
                TreeNode parent, child;
                // The "Input Devices" node is created only when the general zone has devices. The
                // empty check inside repeats the same condition, so the sort always runs here.
                if (objGeneralZone.InputDeviceList.Count != 0)
                {
                    parent = new TreeNode("Input Devices");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    // Tag holds the device list that IOTreeView_BeforeExpand and FillInputDevices
                    // page through.
                    parent.Tag = objGeneralZone.InputDeviceList;
                    parent.SelectedImageIndex = (int)Images.GenDetector;
                    parent.ImageIndex = (int)Images.GenDetector;
                    if (objGeneralZone.InputDeviceList.Count != 0)
                    {
                        // Sorting also orders the devices for every other view that reads this
                        // zone's list.
                        objGeneralZone.InputDeviceList.Sort();
                    }
                    IPDevice[] objInputDevice = new IPDevice[objGeneralZone.InputDeviceList.Count];
                    objGeneralZone.InputDeviceList.CopyTo(objInputDevice);
                    child = null;
                    for (int i = 0; i < objInputDevice.Length; i++)
                    {
                        // Numbering restarts at 1 for each zone, so two zones that each have three
                        // devices both number theirs 1 to 3.
                        objInputDevice[i].multiple = i + 1;
                        // With no extended label, the custom label is trimmed when it is set, then
                        // shown in brackets. Example: NodeID 4, IPLabel "X" and CustomLabel " Hall
                        // " give "N4X(Hall)".
                        if (objInputDevice[i].ExtLabel == "")
                        {
                            if (objInputDevice[i].CustomLabel != "" && objInputDevice[i].CustomLabel != null)
                                objInputDevice[i].CustomLabel = objInputDevice[i].CustomLabel.Trim();
                            child = new TreeNode("N" + objInputDevice[i].NodeID  + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                        }
                        else
                        {
                            // Trimmed and stored back before use, so the bracketed extended label
                            // never carries outer spaces.
                            objInputDevice[i].ExtLabel = objInputDevice[i].ExtLabel.Trim();
                            if (Shared.IsShowExtendedLabel == true)
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")" + "(" + objInputDevice[i].ExtLabel + ")");
                            }
                            else
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                            }
                        }
                        // The icon follows IsInputModule. The same test is repeated in every
                        // device builder used at load.
                        if (objInputDevice[i].IsInputModule == true)
                        {
                            child.SelectedImageIndex = (int)Images.IP_UM_Modules;
                            child.ImageIndex = (int)Images.IP_UM_Modules;
                        }
                        else
                        {
                            child.SelectedImageIndex = (int)Images.GenDetector;
                            child.ImageIndex = (int)Images.GenDetector;
                        }
                        child.Tag = objInputDevice[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Fills the Tree nodes passed with the list of input devices 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the input devices 
        /// are to be added</param>
        /// <param name="objSplFuncZone">Spl function objects whose Input
        /// devices need to be filled</param>
        private void UpdateIPDevices(TreeNode objTreeNode, LISplFunctionZones objSplFuncZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped for a special-function zone with no input devices.
                if (objSplFuncZone.InputDeviceList.Count != 0)
                {
                    parent = new TreeNode("Input Devices");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.GenDetector;
                    parent.ImageIndex = (int)Images.GenDetector;
                    parent.Tag = objSplFuncZone.InputDeviceList;
                    if (objSplFuncZone.InputDeviceList.Count != 0)
                        objSplFuncZone.InputDeviceList.Sort();
                    IPDevice[] objInputDevice = new IPDevice[objSplFuncZone.InputDeviceList.Count];
                    objSplFuncZone.InputDeviceList.CopyTo(objInputDevice);
                    child = null;
                    for (int i = 0; i < objInputDevice.Length; i++)
                    {
                        // 1-based position within this zone's device list.
                        objInputDevice[i].multiple = i + 1;
                        // In this overload the custom label is used untrimmed. Only ExtLabel is
                        // trimmed.
                        if (objInputDevice[i].ExtLabel == "")
                        {
                            child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                        }
                        else
                        {
                            objInputDevice[i].ExtLabel = objInputDevice[i].ExtLabel.Trim();
                            if (Shared.IsShowExtendedLabel == true)
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")" + "(" + objInputDevice[i].ExtLabel + ")");
                            }
                            else
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                            }
                        }
                        // Input modules and detectors get different icons here, as at the top
                        // level.
                        if (objInputDevice[i].IsInputModule == true)
                        {
                            child.SelectedImageIndex = (int)Images.IP_UM_Modules;
                            child.ImageIndex = (int)Images.IP_UM_Modules;
                        }
                        else
                        {
                            child.SelectedImageIndex = (int)Images.GenDetector;
                            child.ImageIndex = (int)Images.GenDetector;
                        }
                        child.Tag = objInputDevice[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Fills the Tree nodes passed with the list of input devices 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the input devices 
        /// are to be added</param>
        /// <param name="objLogicZone">Logic zone object whose Input
        /// devices need to be filled</param>
        private void UpdateIPDevices(TreeNode objTreeNode, LILogicZone objLogicZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped for a logic zone with no input devices.
                if (objLogicZone.InputDeviceList.Count != 0)
                {
                    parent = new TreeNode("Input Devices");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.GenDetector;
                    parent.ImageIndex = (int)Images.GenDetector;
                    parent.Tag = objLogicZone.InputDeviceList;
                    if (objLogicZone.InputDeviceList.Count != 0)
                        objLogicZone.InputDeviceList.Sort();
                    IPDevice[] objInputDevice = new IPDevice[objLogicZone.InputDeviceList.Count];
                    objLogicZone.InputDeviceList.CopyTo(objInputDevice);
                    child = null;
                    for (int i = 0; i < objInputDevice.Length; i++)
                    {
                        // 1-based position within this logic zone's device list.
                        objInputDevice[i].multiple = i + 1;
                        // An empty ExtLabel gives N + NodeID + IPLabel + (CustomLabel). Otherwise
                        // the trimmed ExtLabel is appended when Shared.IsShowExtendedLabel is on.
                        if (objInputDevice[i].ExtLabel == "")
                        {
                            child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                        }
                        else
                        {
                            objInputDevice[i].ExtLabel = objInputDevice[i].ExtLabel.Trim();
                            if (Shared.IsShowExtendedLabel == true)
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")" + "(" + objInputDevice[i].ExtLabel + ")");
                            }
                            else
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                            }
                        }
                        if (objInputDevice[i].IsInputModule == true)
                        {
                            child.SelectedImageIndex = (int)Images.IP_UM_Modules;
                            child.ImageIndex = (int)Images.IP_UM_Modules;
                        }
                        else
                        {
                            child.SelectedImageIndex = (int)Images.GenDetector;
                            child.ImageIndex = (int)Images.GenDetector;
                        }
                        child.Tag = objInputDevice[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region Functions to fill the tree node for the Output Devices

        /// <summary>
        /// Fills the Tree nodes passed with the list of output devices 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the output devices 
        /// are to be added</param>
        /// <param name="objLogicZone">Logic Zone whose Output
        /// devices need to be filled</param>
        private void UpdateOPDevices(TreeNode objTreeNode, LILogicZone objLogicZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped when the logic zone drives no output devices.
                if (objLogicZone.OutputDeviceList.Count != 0)
                {
                    // Unlike the "Input Devices" nodes, this category node keeps the tree's normal
                    // font.
                    parent = new TreeNode("Output Devices");
                    parent.SelectedImageIndex = (int)Images.GenOutputMod;
                    parent.ImageIndex = (int)Images.GenOutputMod;
                    parent.Tag = objLogicZone.OutputDeviceList;
                    if (objLogicZone.OutputDeviceList.Count != 0)
                        objLogicZone.OutputDeviceList.Sort();
                    OPDevice[] objOutputDevice = new OPDevice[objLogicZone.OutputDeviceList.Count];
                    objLogicZone.OutputDeviceList.CopyTo(objOutputDevice);
                    child = null;
                    for (int i = 0; i < objOutputDevice.Length; i++)
                    {
                        // 1-based position read by FillOutputDevices to choose each page.
                        objOutputDevice[i].multiple = i + 1;
                        // A null ExtLabel is treated as empty here, so it never reaches Trim. The
                        // input-device builders test only for the empty string.
                        if (objOutputDevice[i].ExtLabel == "" || objOutputDevice[i].ExtLabel == null)
                        {
                            child = new TreeNode("N" + objOutputDevice[i].NodeID + objOutputDevice[i].OPLabel + "(" + objOutputDevice[i].CustomLabel + ")");
                        }
                        else
                        {
                            objOutputDevice[i].ExtLabel = objOutputDevice[i].ExtLabel.Trim();
                            if (Shared.IsShowExtendedLabel == true)
                            {
                                child = new TreeNode("N" + objOutputDevice[i].NodeID + objOutputDevice[i].OPLabel + "(" + objOutputDevice[i].CustomLabel + ")" + "(" + objOutputDevice[i].ExtLabel + ")");
                            }
                            else
                            {
                                child = new TreeNode("N" + objOutputDevice[i].NodeID + objOutputDevice[i].OPLabel + "(" + objOutputDevice[i].CustomLabel + ")");
                            }
                        }
                        // Output devices all share one icon. There is no module test as for input
                        // devices.
                        child.SelectedImageIndex = (int)Images.GenOutputMod;
                        child.ImageIndex = (int)Images.GenOutputMod;
                        child.Tag = objOutputDevice[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        
        /// <summary>
        /// Fills the Tree nodes passed with the list of output devices 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the output devices 
        /// are to be added</param>
        /// <param name="objLogicZone">Trouble Zone whose Output
        /// devices need to be filled</param>
        private void UpdateOPDevices(TreeNode objTreeNode, LITroubleZone objLogicZone)
        {
            try
            {
                TreeNode parent, child;
                // Same build as the logic-zone overload, for a trouble zone's output devices.
                if (objLogicZone.OutputDeviceList.Count != 0)
                {
                    parent = new TreeNode("Output Devices");
                    parent.SelectedImageIndex = (int)Images.GenOutputMod;
                    parent.ImageIndex = (int)Images.GenOutputMod;
                    parent.Tag = objLogicZone.OutputDeviceList;
                    if (objLogicZone.OutputDeviceList.Count != 0)
                        objLogicZone.OutputDeviceList.Sort();
                    OPDevice[] objOutputDevice = new OPDevice[objLogicZone.OutputDeviceList.Count];
                    objLogicZone.OutputDeviceList.CopyTo(objOutputDevice);
                    child = null;
                    for (int i = 0; i < objOutputDevice.Length; i++)
                    {
                        // 1-based position within this trouble zone's output list.
                        objOutputDevice[i].multiple = i + 1;
                        // Null and empty extended labels both give the short form.
                        if (objOutputDevice[i].ExtLabel == "" || objOutputDevice[i].ExtLabel == null)
                        {
                            child = new TreeNode("N" + objOutputDevice[i].NodeID + objOutputDevice[i].OPLabel + "(" + objOutputDevice[i].CustomLabel + ")");
                        }
                        else
                        {
                            objOutputDevice[i].ExtLabel = objOutputDevice[i].ExtLabel.Trim();
                            if (Shared.IsShowExtendedLabel == true)
                            {
                                child = new TreeNode("N" + objOutputDevice[i].NodeID + objOutputDevice[i].OPLabel + "(" + objOutputDevice[i].CustomLabel + ")" + "(" + objOutputDevice[i].ExtLabel + ")");
                            }
                            else
                            {
                                child = new TreeNode("N" + objOutputDevice[i].NodeID + objOutputDevice[i].OPLabel + "(" + objOutputDevice[i].CustomLabel + ")");
                            }
                        }
                        child.SelectedImageIndex = (int)Images.GenOutputMod;
                        child.ImageIndex = (int)Images.GenOutputMod;
                        child.Tag = objOutputDevice[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region Functions to fill the tree node for Logic Zones

        /// <summary>
        /// Fills the Tree nodes passed with the list of input devices 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the input devices 
        /// are to be added</param>
        /// <param name="objLogicZone">Logic zone object whose Input
        /// devices need to be filled</param>
        private void UpdateIPDevices(TreeNode objTreeNode, LogicZoneOPDevices objLogicZone)
        {
            try
            {
                TreeNode parent, child;
                if (objLogicZone.InputDevices.Count != 0)
                {
                    parent = new TreeNode("Input Devices");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.GenDetector;
                    parent.ImageIndex = (int)Images.GenDetector;
                    parent.Tag = objLogicZone.InputDevices;
                    IPDevice[] objInputDevice = new IPDevice[objLogicZone.InputDevices.Count];
                    objLogicZone.InputDevices.CopyTo(objInputDevice);
                    child = null;
                    for (int i = 0; i < objInputDevice.Length; i++)
                    {
                        objInputDevice[i].multiple = i + 1;
                        if (objInputDevice[i].ExtLabel == "")
                        {
                            child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                        }
                        else
                        {
                            if (Shared.IsShowExtendedLabel == true)
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")" + "(" + objInputDevice[i].ExtLabel + ")");
                            }
                            else
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                            }
                        }
                        if (objInputDevice[i].IsInputModule == true)
                        {
                            child.SelectedImageIndex = (int)Images.IP_UM_Modules;
                            child.ImageIndex = (int)Images.IP_UM_Modules;
                        }
                        else
                        {
                            child.SelectedImageIndex = (int)Images.GenDetector;
                            child.ImageIndex = (int)Images.GenDetector;
                        }
                        child.Tag = objInputDevice[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region Functions to fill the tree node for Trboule Zones

        /// <summary>
        /// Fills the Tree nodes passed with the list of input devices 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the input devices 
        /// are to be added</param>
        /// <param name="objTroubleZone">Trouble zone object whose Input
        /// devices need to be filled</param>
        private void UpdateIPDevices(TreeNode objTreeNode, TroubleZoneOPDevices objTroubleZone)
        {
            try
            {
                TreeNode parent, child;
                if (objTroubleZone.InputDevices.Count != 0)
                {
                    parent = new TreeNode("Input Devices");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.GenDetector;
                    parent.ImageIndex = (int)Images.GenDetector;
                    parent.Tag = objTroubleZone.InputDevices;
                    IPDevice[] objInputDevice = new IPDevice[objTroubleZone.InputDevices.Count];
                    objTroubleZone.InputDevices.CopyTo(objInputDevice);
                    child = null;
                    for (int i = 0; i < objInputDevice.Length; i++)
                    {
                        objInputDevice[i].multiple = i + 1;
                        if (objInputDevice[i].ExtLabel == "")
                        {
                            child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                        }
                        else
                        {
                            if (Shared.IsShowExtendedLabel == true)
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")" + "(" + objInputDevice[i].ExtLabel + ")");
                            }
                            else
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                            }
                        }
                        if (objInputDevice[i].IsInputModule == true)
                        {
                            child.SelectedImageIndex = (int)Images.IP_UM_Modules;
                            child.ImageIndex = (int)Images.IP_UM_Modules;
                        }
                        else
                        {
                            child.SelectedImageIndex = (int)Images.GenDetector;
                            child.ImageIndex = (int)Images.GenDetector;
                        }
                        child.Tag = objInputDevice[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Fills the Tree nodes passed with the list of input devices 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the input devices 
        /// are to be added</param>
        /// <param name="objTroubleZone">Trouble zone object whose Input
        /// devices need to be filled</param>
        private void UpdateIPDevices(TreeNode objTreeNode, LITroubleZone objTroubleZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped for a trouble zone with no input devices. This list is not sorted, so
                // positions follow its stored order.
                if (objTroubleZone.InputDeviceList.Count != 0)
                {
                    parent = new TreeNode("Input Devices");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.GenDetector;
                    parent.ImageIndex = (int)Images.GenDetector;
                    parent.Tag = objTroubleZone.InputDeviceList;
                    IPDevice[] objInputDevice = new IPDevice[objTroubleZone.InputDeviceList.Count];
                    objTroubleZone.InputDeviceList.CopyTo(objInputDevice);
                    child = null;
                    for (int i = 0; i < objInputDevice.Length; i++)
                    {
                        // 1-based position within this trouble zone's device list.
                        objInputDevice[i].multiple = i + 1;
                        // An empty ExtLabel gives the short form. A non-empty one is appended
                        // untrimmed when extended labels are shown.
                        if (objInputDevice[i].ExtLabel == "")
                        {
                            child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                        }
                        else
                        {
                            if (Shared.IsShowExtendedLabel == true)
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")" + "(" + objInputDevice[i].ExtLabel + ")");
                            }
                            else
                            {
                                child = new TreeNode("N" + objInputDevice[i].NodeID + objInputDevice[i].IPLabel + "(" + objInputDevice[i].CustomLabel + ")");
                            }
                        }
                        // Module or detector icon, as in the other device builders.
                        if (objInputDevice[i].IsInputModule == true)
                        {
                            child.SelectedImageIndex = (int)Images.IP_UM_Modules;
                            child.ImageIndex = (int)Images.IP_UM_Modules;
                        }
                        else
                        {
                            child.SelectedImageIndex = (int)Images.GenDetector;
                            child.ImageIndex = (int)Images.GenDetector;
                        }
                        child.Tag = objInputDevice[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region Functions to fill the System Troubles

        /// <summary>
        /// Fills the Tree nodes passed with the list of System Troubles 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the System Trouble
        /// are to be added</param>
        /// <param name="objTroubleZone">Trouble zone object whose SIMs 
        /// needs to be filled</param>
        private void UpdateSystemTroublesForTroubleZone(TreeNode objTreeNode, LITroubleZone objTroubleZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped when the trouble zone lists no system troubles. The list is numbered in
                // stored order, without a sort.
                if (objTroubleZone.SystemTroubleList.Count != 0)
                {
                    // Bold category node with the ProgrammableValidation icon, like the one that
                    // IOTreeView_BeforeExpand builds for the same list.
                    parent = new TreeNode("System Troubles");
                    
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.ProgrammableValidation;
                    parent.ImageIndex = (int)Images.ProgrammableValidation;
                    parent.Tag = objTroubleZone.SystemTroubleList;
                    LISystemTrouble[] objSysTrouble = new LISystemTrouble[objTroubleZone.SystemTroubleList.Count];
                    objTroubleZone.SystemTroubleList.CopyTo(objSysTrouble);
                    child = null;
                    for (int i = 0; i < objSysTrouble.Length; i++)
                    {
                        // 1-based position read by FillSystemTroubles when paging.
                        objSysTrouble[i].multiple = i + 1;
                        // A system trouble shows only its Label and has no children.
                        child = new TreeNode(objSysTrouble[i].Label);
                        child.SelectedImageIndex = (int)Images.ProgrammableValidation;
                        child.ImageIndex = (int)Images.ProgrammableValidation;
                        child.Tag = objSysTrouble[i];
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region UpdateGenZonesForLogicZone

        /// <summary>
        /// Fills the Tree nodes passed with the list of General Zones 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the General Zone
        /// are to be added</param>
        /// <param name="objLogicZone">Logic Zone object whose General Zones
        /// needs to be filled</param>
        private void UpdateGenZonesForLogicZone(TreeNode objTreeNode, LILogicZone objLogicZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped when the logic zone references no general zones. The list is not sorted
                // here, so positions follow its stored order.
                if (objLogicZone.GeneralZoneList.Count != 0)
                {
                    parent = new TreeNode("General Zones");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.PurposeZone;
                    parent.ImageIndex = (int)Images.PurposeZone;
                    // Tag keeps the full list for paging by FillGeneralZones.
                    parent.Tag = objLogicZone.GeneralZoneList;
                    LIGeneralZones[] objGeneralZone = new LIGeneralZones[objLogicZone.GeneralZoneList.Count];
                    objLogicZone.GeneralZoneList.CopyTo(objGeneralZone);
                    string strLbl = "";
                    for (int i = 0; i < objGeneralZone.Length; i++)
                    {
                        // 1-based position within this logic zone's general-zone list. The same
                        // zone object, if it also appears in another list, keeps the number from
                        // whichever fill ran last.
                        objGeneralZone[i].multiple = i + 1;
                        // CustLabel is compared untrimmed here, so only a truly empty label falls
                        // back to GZLabel.
                        strLbl = objGeneralZone[i].CustLabel;
                        if (strLbl.Equals(""))
                            strLbl = objGeneralZone[i].GZLabel;
                        child = new TreeNode(strLbl);
                        child.SelectedImageIndex = (int)Images.PurposeZone;
                        child.ImageIndex = (int)Images.PurposeZone;
                        child.Tag = objGeneralZone[i];
                        child.ToolTipText = objGeneralZone[i].GZLabel;
                        // Each nested general zone also gets its own "Input Devices" child, so
                        // devices are reachable two levels below the logic zone.
                        UpdateIPDevices(child, objGeneralZone[i]);
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region UpdateSplZonesForLogicZone

        /// <summary>
        /// Fills the Tree nodes passed with the list of Special Zones 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the Special Zones
        /// are to be added</param>
        /// <param name="objLogicZone">Logic Zone object whose Special Zones
        /// needs to be filled</param>
        private void UpdateSplZonesForLogicZone(TreeNode objTreeNode, LILogicZone objLogicZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped when the logic zone references no special-function zones. The list is
                // numbered in stored order, without a sort.
                if (objLogicZone.SplFunctionZoneList.Count != 0)
                {
                    parent = new TreeNode("Spl Function Zones");
                    parent.SelectedImageIndex = (int)Images.SplFuncZone;
                    parent.ImageIndex = (int)Images.SplFuncZone;
                    parent.Tag = objLogicZone.SplFunctionZoneList;
                    LISplFunctionZones[] objSplZone = new LISplFunctionZones[objLogicZone.SplFunctionZoneList.Count];
                    objLogicZone.SplFunctionZoneList.CopyTo(objSplZone);
                    for (int i = 0; i < objSplZone.Length; i++)
                    {
                        // 1-based position read by FillSpecialFunctionZones.
                        objSplZone[i].multiple = i + 1;
                        child = new TreeNode(objSplZone[i].SPLFZLabel);
                        child.SelectedImageIndex = (int)Images.SplFuncZone;
                        child.ImageIndex = (int)Images.SplFuncZone;
                        child.Tag = objSplZone[i];
                        // Adds the special-function zone's input devices beneath it.
                        UpdateIPDevices(child, objSplZone[i]);
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region UpdateLogZonesForLogicZone

        /// <summary>
        /// Fills the Tree nodes passed with the list of Logic Zones 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the Logic Zones
        /// are to be added</param>
        /// <param name="objLogicZone">Logic Zone object whose Logic Zones
        /// needs to be filled</param>
        private void UpdateLogZonesForLogicZone(TreeNode objTreeNode, LILogicZone objLogicZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped when the logic zone has no nested logic zones. This empty case is what
                // stops the recursion below.
                if (objLogicZone.LogicZoneList.Count != 0)
                {
                    parent = new TreeNode("Logic Zones");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.LogicEqnBld;
                    parent.ImageIndex = (int)Images.LogicEqnBld;
                    if (objLogicZone.LogicZoneList.Count != 0)
                        objLogicZone.LogicZoneList.Sort();
                    parent.Tag = objLogicZone.LogicZoneList;
                    LILogicZone[] objLogic = new LILogicZone[objLogicZone.LogicZoneList.Count];
                    objLogicZone.LogicZoneList.CopyTo(objLogic);
                    for (int i = 0; i < objLogic.Length; i++)
                    {
                        // 1-based position within this nested list. Numbering restarts for every
                        // level of nesting.
                        objLogic[i].multiple = i + 1;
                        child = new TreeNode(objLogic[i].Label);
                        child.SelectedImageIndex = (int)Images.LogicEqnBld;
                        child.ImageIndex = (int)Images.LogicEqnBld;
                        child.Tag = objLogic[i];
                        // Nested logic zones show their equation as hover text, as at the top
                        // level.
                        child.ToolTipText = objLogic[i].LogicEquation;


                        // Each nested logic zone gets the same five kinds of children as a
                        // top-level one. The call on the last of these lines recurses into this
                        // method again.
                        UpdateIPDevices(child, objLogic[i]);
                        UpdateOPDevices(child, objLogic[i]);

                        UpdateGenZonesForLogicZone(child, objLogic[i]);
                        UpdateSplZonesForLogicZone(child, objLogic[i]);
                        // Recursion into the next level of logic zones. It returns once it reaches
                        // a logic zone whose LogicZoneList is empty.
                        UpdateLogZonesForLogicZone(child, objLogic[i]);
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region UpdateGenZonesForTroubleZone

        /// <summary>
        /// Fills the Tree nodes passed with the list of General Zones 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the General Zone
        /// are to be added</param>
        /// <param name="objLITroubleZone">Trouble Zone object whose General Zones
        /// needs to be filled</param>
        private void UpdateGenZonesForTroubleZone(TreeNode objTreeNode, LITroubleZone objLITroubleZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped when the trouble zone references no general zones. The list is numbered
                // in stored order, without a sort.
                if (objLITroubleZone.GeneralZoneList.Count != 0)
                {
                    parent = new TreeNode("General Zones");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.PurposeZone;
                    parent.ImageIndex = (int)Images.PurposeZone;
                    parent.Tag = objLITroubleZone.GeneralZoneList;
                    LIGeneralZones[] objGeneralZone = new LIGeneralZones[objLITroubleZone.GeneralZoneList.Count];
                    objLITroubleZone.GeneralZoneList.CopyTo(objGeneralZone);
                    string strLbl = "";

                    for (int i = 0; i < objGeneralZone.Length; i++)
                    {
                        // 1-based position within this trouble zone's general-zone list.
                        objGeneralZone[i].multiple = i + 1;
                        // The custom label is used when it is non-empty; otherwise the zone shows
                        // GZLabel. GZLabel is also the tooltip.
                        strLbl = objGeneralZone[i].CustLabel;
                        if (strLbl.Equals(""))
                            strLbl = objGeneralZone[i].GZLabel;
                        child = new TreeNode(strLbl);
                        child.SelectedImageIndex = (int)Images.PurposeZone;
                        child.ImageIndex = (int)Images.PurposeZone;
                        child.Tag = objGeneralZone[i];
                        child.ToolTipText = objGeneralZone[i].GZLabel;
                        // Lists the zone's input devices beneath it.
                        UpdateIPDevices(child, objGeneralZone[i]);
                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region UpdateTroubleZonesForTroubleZone

        /// <summary>
        /// Fills the Tree nodes passed with the list of Trouble Zones 
        /// that are linked to the devices passed.
        /// </summary>
        /// <param name="objTreeNode">Treenode to which the Trouble Zone
        /// are to be added</param>
        /// <param name="objLITroubleZone">Trouble Zone object whose Trouble Zones
        /// needs to be filled</param>
        private void UpdateTroubleZonesForTroubleZone(TreeNode objTreeNode,
            LITroubleZone objLITroubleZone)
        {
            try
            {
                TreeNode parent, child;
                // Skipped when the trouble zone has no nested trouble zones. This empty case stops
                // the recursion below.
                if (objLITroubleZone.TroubleZoneList.Count != 0)
                {
                    parent = new TreeNode("Trouble Zones");
                    parent.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                    parent.SelectedImageIndex = (int)Images.TroubleZone;
                    parent.ImageIndex = (int)Images.TroubleZone;
                    parent.Tag = objLITroubleZone.TroubleZoneList;
                    LITroubleZone[] objTroubleZone = new LITroubleZone[objLITroubleZone.TroubleZoneList.Count];
                    objLITroubleZone.TroubleZoneList.CopyTo(objTroubleZone);
                    for (int i = 0; i < objTroubleZone.Length; i++)
                    {
                        // 1-based position within this nested list, in stored order.
                        objTroubleZone[i].multiple = i + 1;
                        child = new TreeNode(objTroubleZone[i].Label);
                        child.Tag = objTroubleZone[i];
                        child.SelectedImageIndex = (int)Images.TroubleZone;
                        child.ImageIndex = (int)Images.TroubleZone;
                        // The trouble equation appears as hover text.
                        child.ToolTipText = objTroubleZone[i].TroubleEquation;
                        // Nested trouble zones get input devices, general zones and their own
                        // nested trouble zones. Output devices and system troubles are added only
                        // for the top-level trouble zones.
                        UpdateIPDevices(child, objTroubleZone[i]);
                        UpdateGenZonesForTroubleZone(child, objTroubleZone[i]);
                        
                        // Recurses one level deeper and returns where a TroubleZoneList is empty.
                        UpdateTroubleZonesForTroubleZone(child, objTroubleZone[i]);

                        parent.Nodes.Add(child);
                    }
                    objTreeNode.Nodes.Add(parent);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region Button Go Events
        /// <summary>
        /// Handles the Button Go click event to navigate to
        /// search for the node. 
        /// </summary>
        /// <param name="sender">event of sender</param>
        /// <param name="e">event args</param>
        private void btnGO_Click(object sender, EventArgs e)
        {

            try
            {
                // An empty box does nothing and shows no message.
                if (txtBxSearch.Text != "")
                {
                    string strSearchText = txtBxSearch.Text;
                    // Address mode runs the text through CommonMethods.UpdateSearchString. Label
                    // mode uses the text as typed.
                    if(cmbSearchSelection.SelectedIndex == 0)
                    {
                        strSearchText = CommonMethods.UpdateSearchString(strSearchText);
                    }
                    // A null result from UpdateSearchString skips the search silently, with no
                    // message.
                    if (strSearchText != null)
                    {
                        // Cleared before each search, because the static flag may still hold the
                        // result of an earlier search by any instance.
                        IsLinkedDeviceAvailable = false;
                        // Removes the highlight left by the previous search, so only the new
                        // matches end up LightBlue.
                        ResetTreeView(IOTreeView);
                        // Marks every match, not just the first, and expands ancestors so each
                        // match is visible.
                        FindNameInTreeView(IOTreeView, strSearchText);
                        // Selecting the root keeps the view from moving to a leftover selection.
                        // If the tree has no root, this index throws and the catch below shows the
                        // error message.
                        IOTreeView.SelectedNode = IOTreeView.Nodes[0];
                        // No node matched, so the user gets a notice instead of a silent tree.
                        if (IsLinkedDeviceAvailable == false)
                            Shared.showErrorMessage("This text does not match with any of the devices.",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exp)
            {
                // The exception's message is added to the text, so the cause is shown to the user.
                Shared.showErrorMessage("Verifire Simulator failed to show the " +
                    "devices linked." + exp.Message,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
            }
            finally
            {
                //To reset the cursor after completion.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Searches the tree nodes recursively for the names passed.
        /// </summary>
        /// <param name="treeView">Tree object</param>
        /// <param name="name">Name of the node to search</param>
        private void FindNameInTreeView(TreeView treeView, string name)
        {
            // Set before the walk because EnsureVisible expands collapsed ancestors, which raises
            // IOTreeView_BeforeExpand. That handler skips paging while this flag is true, so the
            // nodes being matched are not swapped out mid-walk.
            IsSearching = true;
            try
            {
                //Loops through the node list in the treeview.
                for (int intCounter = 0; intCounter < treeView.Nodes.Count; intCounter++)
                {
                    //Recursively calls the function to find the node.
                    TreeNode node = FindNameInTreeView(treeView.Nodes[intCounter], name);

                    //If node exists it sets it as highlighted node.
                    if (node != null)
                    {
                        node.EnsureVisible();
                        node.BackColor = Color.LightBlue;
                        IsLinkedDeviceAvailable = true;
                    }
                }
            }
            finally
            {
                // Cleared in finally even if the walk throws. Otherwise every later expansion by
                // the user would skip paging.
                IsSearching = false;
            }
        }
        /// <summary>
        /// Highlights the matching nodes in the tree node passed.
        /// </summary>
        /// <param name="node">Tree node</param>
        /// <param name="name">The node to be found</param>
        /// <returns>Always null; matching nodes are highlighted in place</returns>
        private TreeNode FindNameInTreeView(TreeNode node, string name)
        {
            //If the node is null return null.
            if (node == null)
                return null;
            // Case-insensitive substring match on the shown text. Searching "lobby" highlights
            // "N1L2M3(Lobby)". Only nodes present in the tree are tested: a category already paged
            // holds just its current page, while a category never expanded still holds every entry
            // built at load.
            if (node.Text.ToLower().Contains(name.ToLower()))
            {
                // Expands every ancestor of the match and scrolls to it. With IsSearching set,
                // those expansions leave the children as they are.
                node.EnsureVisible();
                node.BackColor = Color.LightBlue;
                IsLinkedDeviceAvailable = true;
            }
            // Nodes built in this file come from text alone and so have an empty Name, which
            // contains no non-empty search text. This test matches only nodes that were given a
            // Name elsewhere.
            if (node.Name.ToLower().Contains(name.ToLower())) // Check if the node.Name
            // matches the text, if so highlight it. 
            {
                node.EnsureVisible();
                node.BackColor = Color.LightBlue;
                IsLinkedDeviceAvailable = true;
            }

            // Loops each node within the current node and recursively calls it self to
            // find the matching node.
            for (int intCounter = 0; intCounter < node.Nodes.Count; intCounter++)
            {
                // Walks the whole subtree, below matches too, so a match inside a matching node is
                // highlighted as well.
                TreeNode matchNode = FindNameInTreeView(node.Nodes[intCounter], name);
                if (matchNode != null)
                {
                    matchNode.EnsureVisible();
                    matchNode.BackColor = Color.LightBlue;
                    IsLinkedDeviceAvailable = true;
                }
            }

            return null;
        }
        /// <summary>
        /// Handles the txtBxSearch Key press event to navigate to 
        /// a particular node when the enter key is pressed
        /// </summary>
        /// <param name="sender">event of sender</param>
        /// <param name="e">event args</param>
        private void txtBxSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // '\r' is the Enter key. Any other key press just types into the box.
                if (e.KeyChar == '\r')
                {
                    // The same steps as btnGO_Click, so pressing Enter and clicking Go behave
                    // alike.
                    if (txtBxSearch.Text != "")
                    {
                        string strSearchText = txtBxSearch.Text;
                        if (cmbSearchSelection.SelectedIndex == 0)
                        {
                            // Address mode normalizes the text. A null result skips the search
                            // without a message.
                            strSearchText = CommonMethods.UpdateSearchString(strSearchText);
                        }
                        if (strSearchText != null)
                        {
                            // Reset before the search, because the flag is static and shared by
                            // every instance.
                            IsLinkedDeviceAvailable = false;
                            ResetTreeView(IOTreeView);
                            FindNameInTreeView(IOTreeView, strSearchText);

                            // Selecting Nodes[0] needs the root to exist. Without a tree, the
                            // throw lands in the catch below.
                            IOTreeView.SelectedNode = IOTreeView.Nodes[0];
                            if (IsLinkedDeviceAvailable == false)
                                Shared.showErrorMessage("This text does not match with any of the devices.",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Same error text as the Go button, with the exception message appended.
                Shared.showErrorMessage("Verifire Simulator failed to show the " +
                    "devices linked." + exp.Message,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
            }
            finally
            {
                //To reset the cursor after completion.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Resets the tree to the original background and forecolor.
        /// </summary>
        /// <param name="treeView">Tree object</param>
        private void ResetTreeView(TreeView treeView)
        {
            //Loops through the node list in the treeview.
            for (int intCounter = 0; intCounter < treeView.Nodes.Count; intCounter++)
            {
                //Recursively resets the node.
                TreeNode node = ResetTreeView(treeView.Nodes[intCounter]);

                // Top-level nodes are reset inside the recursive overload. The returned node is
                // always null, so nothing more happens here.
                if (node != null && node.BackColor == Color.LightBlue)
                {
                    node.BackColor = Color.White;
                }
            }
        }
        /// <summary>
        /// Resets the highlight of the node passed and of its child nodes.
        /// </summary>
        /// <param name="node">Tree node</param>
        /// <returns>Always null</returns>
        private TreeNode ResetTreeView(TreeNode node)
        {
            //If the node is null return null.
            if (node == null)
                return null;
            // Only highlighted nodes are touched, and they go to White whatever their color was
            // before the search.
            if (node.BackColor == Color.LightBlue)
            {
                node.BackColor = Color.White;
            }
            // Loops each node within the current node and recursively calls it self.
            for (int intCounter = 0; intCounter < node.Nodes.Count; intCounter++)
            {
                // Recurses through every level, so highlights on hidden nodes are cleared too.
                TreeNode matchNode = ResetTreeView(node.Nodes[intCounter]);
                if (matchNode != null && matchNode.BackColor == Color.LightBlue)
                {
                    matchNode.BackColor = Color.White;
                }
            }
            return null;
        }
        #endregion

        #region IOTreeView_BeforeExpand

        /// <summary>
        /// Addes the information of all the devices that are 
        /// linked to the panel.
        /// </summary>
        /// <param name="sender">event of sender</param>
        /// <param name="e">Arg for MyEventArgs</param>
        private void IOTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Paging only applies when IsShowAll is false and no search is opening the node.
                // Otherwise nodes keep whatever children they already have, including the full
                // lists built at load.
                if (Shared.IsShowAll == false && IsSearching == false)
                {
                    // e.Node is the node about to open. Its own Tag, not its children, supplies
                    // the full list to show.
                    TreeNode myTreeNode = e.Node;
                    // The category is chosen by text alone, so every node titled "Input Devices",
                    // at any depth, is rebuilt here from the IPDevice list in its Tag. Re-running
                    // on each expansion means collapsing and reopening a node returns it to its
                    // first page.
                    if (e.Node.Text == "Input Devices")
                    {
                        // Tag must be the ArrayList of IPDevice items set by the fill methods.
                        // Pages replace only the children, never the Tag, so the full list is
                        // always available for the next page.
                        ArrayList myAl = (ArrayList)(myTreeNode.Tag);
                        ArrayList tempNODeviceList = new ArrayList();
                        IPDevice[] myArryLst = new IPDevice[myAl.Count];
                        myAl.CopyTo(myArryLst);

                        // A list longer than one page gets only the first page plus a forward
                        // marker. With a page size of five, seven devices give five device nodes
                        // and one marker, while exactly five devices give five nodes and no
                        // marker.
                        if (myAl.Count > Constants.SHOWONLYFIVEDEVICES)
                        {
                            TreeNode childNode = null;
                            for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                            {
                                // The loop walks the whole list but builds nodes only for the
                                // first page, array indexes 0 to 4 for a page of five.
                                if (intCntr < Constants.SHOWONLYFIVEDEVICES)
                                {
                                    // Null or empty extended labels give the short form. Otherwise
                                    // the trimmed ExtLabel is appended when extended labels are
                                    // on.
                                    if (myArryLst[intCntr].ExtLabel == "" || myArryLst[intCntr].ExtLabel == null)
                                    {
                                        childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].IPLabel + "(" + myArryLst[intCntr].CustomLabel + ")");
                                    }
                                    else
                                    {
                                        myArryLst[intCntr].ExtLabel = myArryLst[intCntr].ExtLabel.Trim();
                                        if (Shared.IsShowExtendedLabel == true)
                                        {
                                            childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].IPLabel + "(" + myArryLst[intCntr].CustomLabel + ")" + "(" + myArryLst[intCntr].ExtLabel + ")");
                                        }
                                        else
                                        {
                                            childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].IPLabel + "(" + myArryLst[intCntr].CustomLabel + ")");
                                        }
                                    }
                                    // The device goes into Tag so FillInputDevices can read its
                                    // multiple when paging from this page.
                                    childNode.Tag = myArryLst[intCntr];
                                    // Every device node built here takes the detector icon.
                                    // IsInputModule is not consulted.
                                    childNode.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode.ImageIndex = (int)Images.GenDetector;
                                    tempNODeviceList.Add(childNode);
                                }

                            }

                            // Removes what was there before, whether the full list from load or an
                            // empty placeholder, and puts the first page in its place.
                            e.Node.Nodes.Clear();
                            for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);

                            TreeNode childNode1 = null;
                            // Double-click recognizes this marker by its text together with the
                            // Forward icon, so both must stay as they are.
                            childNode1 = new TreeNode(".. .. .. ..");
                            childNode1.SelectedImageIndex = (int)Images.Forward;
                            childNode1.ImageIndex = (int)Images.Forward;
                            childNode1.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";
                            e.Node.Nodes.Add(childNode1);
                        }
                        else
                        {
                            // A list that fits on one page is shown whole, with no marker, so no
                            // paging can start from it.
                            TreeNode childNode = null;
                            for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                            {
                                if (myArryLst[intCntr].ExtLabel == "" || myArryLst[intCntr].ExtLabel == null)
                                {
                                    childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].IPLabel + "(" + myArryLst[intCntr].CustomLabel + ")");
                                }
                                else
                                {
                                    myArryLst[intCntr].ExtLabel = myArryLst[intCntr].ExtLabel.Trim();
                                    if (Shared.IsShowExtendedLabel == true)
                                    {
                                        childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].IPLabel + "(" + myArryLst[intCntr].CustomLabel + ")" + "(" + myArryLst[intCntr].ExtLabel + ")");
                                    }
                                    else
                                    {
                                        childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].IPLabel + "(" + myArryLst[intCntr].CustomLabel + ")");
                                    }
                                }
                                childNode.Tag = myArryLst[intCntr];
                                childNode.SelectedImageIndex = (int)Images.GenDetector;
                                childNode.ImageIndex = (int)Images.GenDetector;
                                tempNODeviceList.Add(childNode);
                            }

                            // Clears and refills even for a short list, which replaces a
                            // placeholder child with the real devices.
                            e.Node.Nodes.Clear();
                            for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);
                        }
                    }
                    // Same paging for output devices, built from the OPDevice list in Tag with the
                    // output-module icon.
                    if (e.Node.Text == "Output Devices")
                    {
                        // Tag must be the ArrayList of OPDevice items set by UpdateOPDevices or by
                        // a parent category's rebuild.
                        ArrayList myAl = (ArrayList)(myTreeNode.Tag);
                        ArrayList tempNODeviceList = new ArrayList();
                        OPDevice[] myArryLst = new OPDevice[myAl.Count];
                        myAl.CopyTo(myArryLst);

                        // Longer than a page: first page plus forward marker, to be continued by
                        // FillOutputDevices.
                        if (myAl.Count > Constants.SHOWONLYFIVEDEVICES)
                        {
                            TreeNode childNode = null;
                            for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                            {
                                if (intCntr < Constants.SHOWONLYFIVEDEVICES)
                                {
                                    // A null ExtLabel is handled the same as an empty one.
                                    if (myArryLst[intCntr].ExtLabel == "" || myArryLst[intCntr].ExtLabel == null)
                                    {
                                        childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].OPLabel + "(" + myArryLst[intCntr].CustomLabel + ")");
                                    }
                                    else
                                    {
                                        myArryLst[intCntr].ExtLabel = myArryLst[intCntr].ExtLabel.Trim();
                                        if (Shared.IsShowExtendedLabel == true)
                                        {
                                            childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].OPLabel + "(" + myArryLst[intCntr].CustomLabel + ")" + "(" + myArryLst[intCntr].ExtLabel + ")");
                                        }
                                        else
                                        {
                                            childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].OPLabel + "(" + myArryLst[intCntr].CustomLabel + ")");
                                        }
                                    }
                                    // FillOutputDevices reads the multiple of each page's devices
                                    // from these Tags.
                                    childNode.Tag = myArryLst[intCntr];
                                    childNode.SelectedImageIndex = (int)Images.GenOutputMod;
                                    childNode.ImageIndex = (int)Images.GenOutputMod;
                                    tempNODeviceList.Add(childNode);
                                }
                            }
                            e.Node.Nodes.Clear();
                            for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);

                            TreeNode childNode1 = null;
                            childNode1 = new TreeNode(".. .. .. ..");
                            childNode1.SelectedImageIndex = (int)Images.Forward;
                            childNode1.ImageIndex = (int)Images.Forward;
                            childNode1.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";
                            e.Node.Nodes.Add(childNode1);
                        }
                        else
                        {
                            TreeNode childNode = null;
                            for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                            {
                                // The whole list fits on one page, so every device is built and no
                                // marker is added.
                                if (myArryLst[intCntr].ExtLabel == "" || myArryLst[intCntr].ExtLabel == null)
                                    childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].OPLabel + "(" + myArryLst[intCntr].CustomLabel + ")");
                                else
                                {
                                    myArryLst[intCntr].ExtLabel = myArryLst[intCntr].ExtLabel.Trim();
                                    if (Shared.IsShowExtendedLabel == true)
                                        childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].OPLabel + "(" + myArryLst[intCntr].CustomLabel + ")" + "(" + myArryLst[intCntr].ExtLabel + ")");
                                    else
                                        childNode = new TreeNode("N" + myArryLst[intCntr].NodeID + myArryLst[intCntr].OPLabel + "(" + myArryLst[intCntr].CustomLabel + ")");
                                }
                                childNode.Tag = myArryLst[intCntr];
                                childNode.SelectedImageIndex = (int)Images.GenOutputMod;
                                childNode.ImageIndex = (int)Images.GenOutputMod;
                                tempNODeviceList.Add(childNode);
                            }

                            e.Node.Nodes.Clear();
                            for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);
                        }
                    }

                    // Releasing zones are paged like devices. Each zone node gets a nested "Input
                    // Devices" node, which the "Input Devices" branch above fills when it opens.
                    if (e.Node.Text == "Releasing Zones")
                    {
                        ArrayList myAl = (ArrayList)(myTreeNode.Tag);
                        ArrayList tempNODeviceList = new ArrayList();
                        LIReleasingZones[] myArryLst = new LIReleasingZones[myAl.Count];
                        myAl.CopyTo(myArryLst);

                        // With more zones than one page, the first page is built and a forward
                        // marker follows.
                        if (myAl.Count > Constants.SHOWONLYFIVEDEVICES)
                        {
                            //Showing only 5 linked devices per page
                            //---------------------------------------
                            for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                            {
                                if (intCntr < Constants.SHOWONLYFIVEDEVICES)
                                {
                                    TreeNode childNode = new TreeNode(myArryLst[intCntr].RZLabel);
                                    childNode.Tag = myArryLst[intCntr];
                                    childNode.SelectedImageIndex = (int)Images.ReleasingZone;
                                    childNode.ImageIndex = (int)Images.ReleasingZone;
                                    // A zone without devices gets no nested category and so shows
                                    // no expand sign.
                                    if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                    {
                                        TreeNode childNode1 = new TreeNode("Input Devices");
                                        childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                        childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                        childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                        childNode1.ImageIndex = (int)Images.GenDetector;
                                        // The single empty child makes the nested node show an
                                        // expand sign. Its real devices are built only when it is
                                        // expanded, which keeps rebuilding a page cheap.
                                        childNode1.Nodes.Add("");
                                        childNode.Nodes.Add(childNode1);
                                    }
                                    tempNODeviceList.Add(childNode);
                                }
                            }
                            e.Node.Nodes.Clear();
                            for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);

                            // Forward marker under the category. Double-clicking it calls
                            // FillReleasingZones.
                            TreeNode childNode2 = null;
                            childNode2 = new TreeNode(".. .. .. ..");
                            childNode2.SelectedImageIndex = (int)Images.Forward;
                            childNode2.ImageIndex = (int)Images.Forward;
                            childNode2.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";
                            e.Node.Nodes.Add(childNode2);
                        }
                        else
                        {
                            for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                            {
                                                                
                                // Short list: every zone is built, each with its
                                // placeholder-backed "Input Devices" node when it has devices.
                                TreeNode childNode = new TreeNode(myArryLst[intCntr].RZLabel);
                                childNode.Tag = myArryLst[intCntr];
                                childNode.SelectedImageIndex = (int)Images.ReleasingZone;
                                childNode.ImageIndex = (int)Images.ReleasingZone;
                                if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                tempNODeviceList.Add(childNode);
                                
                            }
                            e.Node.Nodes.Clear();
                            for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);                            
                        }
                    }
                    // General zones are paged with the same label rule as at load: the custom
                    // label if non-empty, otherwise GZLabel, with GZLabel as the tooltip.
                    if (e.Node.Text == "General Zones")
                    {
                        {
                            ArrayList myAl = (ArrayList)(myTreeNode.Tag);
                            ArrayList tempNODeviceList = new ArrayList();
                            LIGeneralZones[] myArryLst = new LIGeneralZones[myAl.Count];
                            myAl.CopyTo(myArryLst);
                            string strLbl = "";

                            // More zones than one page: first page plus forward marker.
                            if (myAl.Count > Constants.SHOWONLYFIVEDEVICES)
                            {
                                //Showing only 5 linked devices per page
                                //---------------------------------------
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                    if (intCntr < Constants.SHOWONLYFIVEDEVICES)
                                    {
                                        // The custom label is compared untrimmed, so only an empty
                                        // one falls back to GZLabel.
                                        strLbl = myArryLst[intCntr].CustLabel;
                                        if (strLbl.Equals(""))
                                            strLbl = myArryLst[intCntr].GZLabel;
                                        TreeNode childNode = new TreeNode(strLbl);
                                        childNode.ToolTipText = myArryLst[intCntr].GZLabel;
                                        childNode.Tag = myArryLst[intCntr];
                                        childNode.SelectedImageIndex = (int)Images.PurposeZone;
                                        childNode.ImageIndex = (int)Images.PurposeZone;
                                        if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Input Devices");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                            childNode1.ImageIndex = (int)Images.GenDetector;
                                            // Placeholder child so the zone's devices are built
                                            // only when its "Input Devices" node is opened.
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        tempNODeviceList.Add(childNode);
                                    }
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);

                                // Forward marker for FillGeneralZones.
                                TreeNode childNode2 = null;
                                childNode2 = new TreeNode(".. .. .. ..");
                                childNode2.SelectedImageIndex = (int)Images.Forward;
                                childNode2.ImageIndex = (int)Images.Forward;
                                childNode2.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";
                                e.Node.Nodes.Add(childNode2);
                            }
                            else
                            {
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                   
                                        // The whole list fits, so every zone is built and no
                                        // marker is added.
                                        strLbl = myArryLst[intCntr].CustLabel;
                                        if (strLbl.Equals(""))
                                            strLbl = myArryLst[intCntr].GZLabel;
                                        TreeNode childNode = new TreeNode(strLbl);
                                        childNode.ToolTipText = myArryLst[intCntr].GZLabel;
                                        childNode.Tag = myArryLst[intCntr];
                                        childNode.SelectedImageIndex = (int)Images.PurposeZone;
                                        childNode.ImageIndex = (int)Images.PurposeZone;
                                        if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Input Devices");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                            childNode1.ImageIndex = (int)Images.GenDetector;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        tempNODeviceList.Add(childNode);
                                    
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);
                            }
                        }
                    }
                    // This text matches every special-function category, the top one and those
                    // under logic and trouble zones, and the page dispatch in the double-click
                    // handler.
                    if (e.Node.Text == "Spl Function Zones")
                    {
                        {
                            // Tag must be the ArrayList of LISplFunctionZones items for this
                            // category.
                            ArrayList myAl = (ArrayList)(myTreeNode.Tag);
                            ArrayList tempNODeviceList = new ArrayList();
                            LISplFunctionZones[] myArryLst = new LISplFunctionZones[myAl.Count];
                            myAl.CopyTo(myArryLst);

                            // Longer than a page: first page plus forward marker.
                            if (myAl.Count > Constants.SHOWONLYFIVEDEVICES)
                            {
                                //Showing only 5 linked devices per page
                                //---------------------------------------
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                    if (intCntr < Constants.SHOWONLYFIVEDEVICES)
                                    {
                                        TreeNode childNode = new TreeNode(myArryLst[intCntr].SPLFZLabel);
                                        childNode.Tag = myArryLst[intCntr];
                                        childNode.SelectedImageIndex = (int)Images.SplFuncZone;
                                        childNode.ImageIndex = (int)Images.SplFuncZone;
                                        if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Input Devices");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                            childNode1.ImageIndex = (int)Images.GenDetector;
                                            // Placeholder child; the devices appear when this node
                                            // is expanded.
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        tempNODeviceList.Add(childNode);
                                    }
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);

                                TreeNode childNode2 = null;
                                childNode2 = new TreeNode(".. .. .. ..");
                                childNode2.SelectedImageIndex = (int)Images.Forward;
                                childNode2.ImageIndex = (int)Images.Forward;
                                childNode2.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";
                                e.Node.Nodes.Add(childNode2);
                            }
                            else
                            {
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                    // Short list: every special-function zone is shown, with no
                                    // marker.
                                    TreeNode childNode = new TreeNode(myArryLst[intCntr].SPLFZLabel);
                                    childNode.Tag = myArryLst[intCntr];
                                    childNode.SelectedImageIndex = (int)Images.SplFuncZone;
                                    childNode.ImageIndex = (int)Images.SplFuncZone;
                                    if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                    {
                                        TreeNode childNode1 = new TreeNode("Input Devices");
                                        childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                        childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                        childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                        childNode1.ImageIndex = (int)Images.GenDetector;
                                        childNode1.Nodes.Add("");
                                        childNode.Nodes.Add(childNode1);
                                    }
                                    tempNODeviceList.Add(childNode);
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);
                            }
                        }
                    }

                    // Logic zones are paged. Each zone node gets up to five nested categories,
                    // each backed by a placeholder, so a deep logic chain is built one level per
                    // expansion instead of all at once.
                    if (e.Node.Text == "Logic Zones")
                    {
                        {
                            // Tag must be the ArrayList of LILogicZone items for this category.
                            ArrayList myAl = (ArrayList)(myTreeNode.Tag);
                            ArrayList tempNODeviceList = new ArrayList();
                            LILogicZone[] myArryLst = new LILogicZone[myAl.Count];
                            myAl.CopyTo(myArryLst);

                            // More logic zones than one page: first page plus forward marker for
                            // FillLogicalZones.
                            if (myAl.Count > Constants.SHOWONLYFIVEDEVICES)
                            {
                                //Showing only 5 linked devices per page
                                //---------------------------------------
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                    if (intCntr < Constants.SHOWONLYFIVEDEVICES)
                                    {
                                        TreeNode childNode = new TreeNode(myArryLst[intCntr].Label);
                                        // The hover text here adds the equation comment on a
                                        // second line. The nodes built at load show only the
                                        // equation.
                                        childNode.ToolTipText = myArryLst[intCntr].LogicEquation + "\n" + myArryLst[intCntr].LogicEqComment;
                                        childNode.Tag = myArryLst[intCntr];
                                        childNode.SelectedImageIndex = (int)Images.LogicEqnBld;
                                        childNode.ImageIndex = (int)Images.LogicEqnBld;
                                        // Nested categories appear in this order: output devices,
                                        // input devices, logic zones, general zones,
                                        // special-function zones. This differs from the order used
                                        // at load. Each appears only when its list is non-empty.
                                        if (myArryLst[intCntr].OutputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Output Devices");
                                            childNode1.Tag = myArryLst[intCntr].OutputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenOutputMod;
                                            childNode1.ImageIndex = (int)Images.GenOutputMod;
                                            // Empty placeholder so the "Output Devices" node can
                                            // be opened, and that branch then fills it.
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Input Devices");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                            childNode1.ImageIndex = (int)Images.GenDetector;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].LogicZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Logic Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].LogicZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.LogicEqnBld;
                                            childNode1.ImageIndex = (int)Images.LogicEqnBld;
                                            // A nested "Logic Zones" node reuses this same branch
                                            // when it opens, so deeper levels are paged the same
                                            // way.
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].GeneralZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("General Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].GeneralZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.PurposeZone;
                                            childNode1.ImageIndex = (int)Images.PurposeZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].SplFunctionZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Spl Function Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].SplFunctionZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.SplFuncZone;
                                            childNode1.ImageIndex = (int)Images.SplFuncZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        tempNODeviceList.Add(childNode);
                                    }

                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);

                                TreeNode childNode2 = null;
                                childNode2 = new TreeNode(".. .. .. ..");
                                childNode2.SelectedImageIndex = (int)Images.Forward;
                                childNode2.ImageIndex = (int)Images.Forward;
                                childNode2.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";
                                e.Node.Nodes.Add(childNode2);
                            }
                            else
                            {
                                // Short list: every logic zone is built with its nested
                                // placeholder categories, and no marker is added.
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {                                   
                                        TreeNode childNode = new TreeNode(myArryLst[intCntr].Label);
                                        // Equation and comment on two lines, as in the paged
                                        // branch.
                                        childNode.ToolTipText = myArryLst[intCntr].LogicEquation + "\n" + myArryLst[intCntr].LogicEqComment;
                                        childNode.Tag = myArryLst[intCntr];
                                        childNode.SelectedImageIndex = (int)Images.LogicEqnBld;
                                        childNode.ImageIndex = (int)Images.LogicEqnBld;
                                        if (myArryLst[intCntr].OutputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Output Devices");
                                            childNode1.Tag = myArryLst[intCntr].OutputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenOutputMod;
                                            childNode1.ImageIndex = (int)Images.GenOutputMod;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Input Devices");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                            childNode1.ImageIndex = (int)Images.GenDetector;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].LogicZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Logic Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].LogicZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.LogicEqnBld;
                                            childNode1.ImageIndex = (int)Images.LogicEqnBld;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].GeneralZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("General Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].GeneralZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.PurposeZone;
                                            childNode1.ImageIndex = (int)Images.PurposeZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].SplFunctionZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Spl Function Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].SplFunctionZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.SplFuncZone;
                                            childNode1.ImageIndex = (int)Images.SplFuncZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        tempNODeviceList.Add(childNode);
                                    
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);
                            }
                        }
                    }

                    // Trouble zones are paged. Each zone node gets up to five nested categories,
                    // each backed by a placeholder and built when opened.
                    if (e.Node.Text == "Trouble Zones")
                    {
                        {
                            // Tag must be the ArrayList of LITroubleZone items for this category.
                            ArrayList myAl = (ArrayList)(myTreeNode.Tag);
                            ArrayList tempNODeviceList = new ArrayList();
                            LITroubleZone[] myArryLst = new LITroubleZone[myAl.Count];
                            myAl.CopyTo(myArryLst);

                            // More trouble zones than one page: first page plus forward marker for
                            // FillTroubleZones.
                            if (myAl.Count > Constants.SHOWONLYFIVEDEVICES)
                            {
                                //Showing only 5 linked devices per page
                                //---------------------------------------
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                    if (intCntr < Constants.SHOWONLYFIVEDEVICES)
                                    {
                                        TreeNode childNode = new TreeNode(myArryLst[intCntr].Label);
                                        // Hover text shows the trouble equation and its comment on
                                        // separate lines.
                                        childNode.ToolTipText = myArryLst[intCntr].TroubleEquation + "\n" + myArryLst[intCntr].TroubleEqComment;
                                        childNode.Tag = myArryLst[intCntr];
                                        childNode.SelectedImageIndex = (int)Images.TroubleZone;
                                        childNode.ImageIndex = (int)Images.TroubleZone;
                                        // Nested categories in order: input devices, trouble
                                        // zones, general zones, special-function zones, system
                                        // troubles. Special-function zones appear here when their
                                        // list is non-empty, although the load-time build of
                                        // trouble zones adds no such node.
                                        if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Input Devices");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                            childNode1.ImageIndex = (int)Images.GenDetector;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].TroubleZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Trouble Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].TroubleZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.TroubleZone;
                                            childNode1.ImageIndex = (int)Images.TroubleZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].GeneralZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("General Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].GeneralZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.PurposeZone;
                                            childNode1.ImageIndex = (int)Images.PurposeZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].SplFunctionZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Spl Function Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].SplFunctionZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.SplFuncZone;
                                            childNode1.ImageIndex = (int)Images.SplFuncZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        // A nested "System Troubles" node is paged by the branch
                                        // at the end of this handler when it opens.
                                        if (myArryLst[intCntr].SystemTroubleList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("System Troubles");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].SystemTroubleList;
                                            childNode1.SelectedImageIndex = (int)Images.ProgrammableValidation;
                                            childNode1.ImageIndex = (int)Images.ProgrammableValidation;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        tempNODeviceList.Add(childNode);
                                    }
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);

                                if (myArryLst.Length > Constants.SHOWONLYFIVEDEVICES)
                                {
                                    TreeNode childNode2 = null;
                                    childNode2 = new TreeNode(".. .. .. ..");
                                    childNode2.SelectedImageIndex = (int)Images.Forward;
                                    childNode2.ImageIndex = (int)Images.Forward;
                                    childNode2.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";
                                    e.Node.Nodes.Add(childNode2);
                                }
                            }
                            else
                            {
                                // Short list: every trouble zone is built with its
                                // placeholder-backed categories, and no marker is added.
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                    
                                        TreeNode childNode = new TreeNode(myArryLst[intCntr].Label);
                                        // Same two-line hover text as in the paged branch.
                                        childNode.ToolTipText = myArryLst[intCntr].TroubleEquation + "\n" + myArryLst[intCntr].TroubleEqComment;
                                        childNode.Tag = myArryLst[intCntr];
                                        childNode.SelectedImageIndex = (int)Images.TroubleZone;
                                        childNode.ImageIndex = (int)Images.TroubleZone;
                                        if (myArryLst[intCntr].InputDeviceList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Input Devices");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].InputDeviceList;
                                            childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                            childNode1.ImageIndex = (int)Images.GenDetector;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].TroubleZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Trouble Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].TroubleZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.TroubleZone;
                                            childNode1.ImageIndex = (int)Images.TroubleZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].GeneralZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("General Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].GeneralZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.PurposeZone;
                                            childNode1.ImageIndex = (int)Images.PurposeZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].SplFunctionZoneList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("Spl Function Zones");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].SplFunctionZoneList;
                                            childNode1.SelectedImageIndex = (int)Images.SplFuncZone;
                                            childNode1.ImageIndex = (int)Images.SplFuncZone;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        if (myArryLst[intCntr].SystemTroubleList.Count != 0)
                                        {
                                            TreeNode childNode1 = new TreeNode("System Troubles");
                                            childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                            childNode1.Tag = myArryLst[intCntr].SystemTroubleList;
                                            childNode1.SelectedImageIndex = (int)Images.ProgrammableValidation;
                                            childNode1.ImageIndex = (int)Images.ProgrammableValidation;
                                            childNode1.Nodes.Add("");
                                            childNode.Nodes.Add(childNode1);
                                        }
                                        tempNODeviceList.Add(childNode);
                                    
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);
                            }
                        }
                    }
                    // System troubles are paged as leaves: only a label and the
                    // ProgrammableValidation icon, with no nested nodes.
                    if (e.Node.Text == "System Troubles")
                    {
                        {
                            // Tag must be the ArrayList of LISystemTrouble items for this
                            // category.
                            ArrayList myAl = (ArrayList)(myTreeNode.Tag);
                            ArrayList tempNODeviceList = new ArrayList();
                            LISystemTrouble[] myArryLst = new LISystemTrouble[myAl.Count];
                            myAl.CopyTo(myArryLst);

                            // More entries than one page: first page plus forward marker for
                            // FillSystemTroubles.
                            if (myAl.Count > Constants.SHOWONLYFIVEDEVICES)
                            {
                                TreeNode childNode = null;
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                    if (intCntr < Constants.SHOWONLYFIVEDEVICES)
                                    {
                                        childNode = new TreeNode(myArryLst[intCntr].Label);
                                        childNode.Tag = myArryLst[intCntr];
                                        childNode.SelectedImageIndex = (int)Images.ProgrammableValidation;
                                        childNode.ImageIndex = (int)Images.ProgrammableValidation;
                                        tempNODeviceList.Add(childNode);
                                    }
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);

                                TreeNode childNode2 = null;
                                childNode2 = new TreeNode(".. .. .. ..");
                                childNode2.SelectedImageIndex = (int)Images.Forward;
                                childNode2.ImageIndex = (int)Images.Forward;
                                childNode2.ToolTipText = "Click show all to view all the nodes. Click show next 5 to see the next five nodes";
                                e.Node.Nodes.Add(childNode2);
                            }
                            else
                            {
                                // Short list: every system trouble is shown, with no marker.
                                TreeNode childNode = null;
                                for (int intCntr = 0; intCntr < myArryLst.Length; intCntr++)
                                {
                                    childNode = new TreeNode(myArryLst[intCntr].Label);
                                    childNode.Tag = myArryLst[intCntr];
                                    childNode.SelectedImageIndex = (int)Images.ProgrammableValidation;
                                    childNode.ImageIndex = (int)Images.ProgrammableValidation;
                                    tempNODeviceList.Add(childNode);
                                }
                                e.Node.Nodes.Clear();
                                for (int intCtr = 0; intCtr < tempNODeviceList.Count; intCtr++)
                                    e.Node.Nodes.Add((TreeNode)tempNODeviceList[intCtr]);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure while rebuilding is reported to the user instead of propagating out
                // of the event. The node may then be left with whatever children it had before the
                // failure.
                Shared.showErrorMessage("Verifire Simulator failed to expand the linked devices." + exp.Message,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Restores the default cursor whether or not the rebuild succeeded.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region IOTreeView_NodeMouseDoubleClick

        /// <summary>
        /// Handles the double click of mouse for the treenode expansion 
        /// forwad and backward.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IOTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only double-clicks on marker nodes do anything. All other nodes keep the TreeView's
            // default double-click behaviour.
            TreeNode tn = e.Node;
            // A marker is recognized by both its text and its icon. The Forward icon pages on and
            // the Rewind icon pages back, so a node that only happens to carry this text is
            // ignored.
            if (tn.Text == ".. .. .. .." && tn.SelectedImageIndex == (int)Images.Forward)
            {
                // The marker's parent is the category node whose Tag holds the full list, and
                // whose children the Fill methods replace.
                TreeNode objTree = tn.Parent;
                // The dispatch uses the same category titles as IOTreeView_BeforeExpand. A marker
                // under any other parent does nothing.
                if (objTree.Text == "Input Devices")
                {
                    // true asks for the page after the one shown.
                    FillInputDevices(objTree, true);
                }
                if (objTree.Text == "Output Devices")
                {
                    FillOutputDevices(objTree, true);
                }
                if (objTree.Text == "Releasing Zones")
                {
                    FillReleasingZones(objTree, true);
                }
                if (objTree.Text == "General Zones")
                {
                    FillGeneralZones(objTree, true);
                }
                if (objTree.Text == "Spl Function Zones")
                {
                    FillSpecialFunctionZones(objTree, true);
                }
                if (objTree.Text == "Logic Zones")
                {
                    FillLogicalZones(objTree, true);
                }

                if (objTree.Text == "Trouble Zones")
                {
                    FillTroubleZones(objTree, true);
                }
                if (objTree.Text == "System Troubles")
                {
                    FillSystemTroubles(objTree, true);
                }
            }
            // Rewind markers exist only on pages that the Fill methods built, and page back
            // through the same methods.
            if (tn.Text == ".. .. .. .." && tn.SelectedImageIndex == (int)Images.Rewind)
            {
                TreeNode objTree = tn.Parent;
                if (objTree.Text == "Input Devices")
                {
                    // false asks for the page before the one shown.
                    FillInputDevices(objTree, false);
                }
                if (objTree.Text == "Output Devices")
                {
                    FillOutputDevices(objTree, false);
                }
                if (objTree.Text == "Releasing Zones")
                {
                    FillReleasingZones(objTree, false);
                }
                if (objTree.Text == "General Zones")
                {
                    FillGeneralZones(objTree, false);
                }
                if (objTree.Text == "Spl Function Zones")
                {
                    FillSpecialFunctionZones(objTree, false);
                }
                if (objTree.Text == "Logic Zones")
                {
                    FillLogicalZones(objTree, false);
                }

                if (objTree.Text == "Trouble Zones")
                {
                    FillTroubleZones(objTree, false);
                }
                if (objTree.Text == "System Troubles")
                {
                    FillSystemTroubles(objTree, false);
                }
            }
        }
        /// <summary>
        /// Replaces the children of an "Input Devices" node with the next or previous page of
        /// devices, chosen by their multiple values. Tag must hold the full ArrayList of IPDevice
        /// items, numbered 1 to Count. Forward starts after the last shown device; back moves to
        /// the page ending at the multiple of five below the first shown device. Exceptions are
        /// passed to the caller.
        /// </summary>
        void FillInputDevices(TreeNode objSelectedNode, bool blnIsFwd)
        {
            try
            {
                if (blnIsFwd == true)
                {
                    // Default used when no device node is found among the children.
                    int intLastVal = 1;
                    // Keeps overwriting, so the loop ends holding the multiple of the last device
                    // shown. Markers are skipped by text because their Tag holds no device.
                    for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                    {
                        if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                        {
                            IPDevice objTempIP = (IPDevice)objSelectedNode.Nodes[i].Tag;
                            intLastVal = objTempIP.multiple;
                        }
                    }

                    ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                    IPDevice[] MyObj = new IPDevice[MyAl.Count];
                    MyAl.CopyTo(MyObj);
                    // Cleared after reading the current page, because the old page's multiple
                    // values decide the new one.
                    objSelectedNode.Nodes.Clear();

                    TreeNode childNode = null;
                    for (int i = 0; i < MyObj.Length; i++)
                    {

                        // Going forward always leaves the first page, so a rewind marker goes on
                        // top. It is added once, at the first index, and only when the list is
                        // non-empty.
                        if (i == 0)
                        {
                            TreeNode childNode1 = new TreeNode(".. .. .. ..");
                            childNode1.SelectedImageIndex = (int)Images.Rewind;
                            childNode1.ImageIndex = (int)Images.Rewind;
                            objSelectedNode.Nodes.Add(childNode1);
                        }

                        // Shows the devices numbered just after the last one shown. With a page
                        // size of five and a last shown multiple of 5, this picks multiples 6 to
                        // 10.
                        if (MyObj[i].multiple > intLastVal && MyObj[i].multiple <= intLastVal + Constants.SHOWONLYFIVEDEVICES)
                        {
                            // Null and empty extended labels both give the short form.
                            if (MyObj[i].ExtLabel == "" || MyObj[i].ExtLabel == null)
                            {
                                childNode = new TreeNode("N" + MyObj[i].NodeID + MyObj[i].IPLabel + "(" + MyObj[i].CustomLabel + ")");
                            }
                            else
                            {
                                MyObj[i].ExtLabel = MyObj[i].ExtLabel.Trim();
                                if (Shared.IsShowExtendedLabel == true)
                                {
                                    childNode = new TreeNode("N" + MyObj[i].NodeID + MyObj[i].IPLabel + "(" + MyObj[i].CustomLabel + ")" + "(" + MyObj[i].ExtLabel + ")");
                                }
                                else
                                {
                                    childNode = new TreeNode("N" + MyObj[i].NodeID + MyObj[i].IPLabel + "(" + MyObj[i].CustomLabel + ")");
                                }
                            }
                            childNode.Tag = MyObj[i];
                            // Paged device nodes use the detector icon whatever IsInputModule
                            // says.
                            childNode.SelectedImageIndex = (int)Images.GenDetector;
                            childNode.ImageIndex = (int)Images.GenDetector;
                            objSelectedNode.Nodes.Add(childNode);
                        }
                    }

                    if (objSelectedNode.Nodes.Count != 0)
                    {
                        // Six or more nodes means a rewind marker plus a full page of five; a
                        // shorter page has reached the end of the list.
                        if (objSelectedNode.Nodes.Count >= 6)
                        {
                            // More devices remain past this page. With 12 devices and a last shown
                            // multiple of 5, 10 < 12 adds a forward marker. With exactly 10
                            // devices, 10 < 10 fails and none is added. The test relies on
                            // multiple running from 1 to the list's length.
                            if (intLastVal + Constants.SHOWONLYFIVEDEVICES < MyObj.Length)
                            {
                                TreeNode chilNode = new TreeNode(".. .. .. ..");
                                chilNode.SelectedImageIndex = (int)Images.Forward;
                                chilNode.ImageIndex = (int)Images.Forward;
                                objSelectedNode.Nodes.Add(chilNode);
                            }
                        }
                    }
                }

                else
                {
                    // Default used when no device node is found among the children.
                    int intLastVal = 1;
                    for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                    {
                        if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                        {
                            IPDevice objTempIP = (IPDevice)objSelectedNode.Nodes[i].Tag;
                            intLastVal = objTempIP.multiple;
                            // Stops at the first device, so paging back starts from the lowest
                            // multiple shown.
                            break;
                        }
                    }

                    #region mod5
                    // Lowers intLastVal to the multiple of five just below the first shown device.
                    // First shown 11: 11 % 5 = 1, giving 10, so the page is 6 to 10. First shown
                    // 6: 6 % 5 = 1, giving 5, so the page is 1 to 5. If the remainder is 0, a full
                    // five is taken off: 10 gives 5.
                    int val = intLastVal;
                    int val2 = val = val % Constants.SHOWONLYFIVEDEVICES;
                    if (val2 == 0)
                        val2 = Constants.SHOWONLYFIVEDEVICES;
                    intLastVal = intLastVal - val2;
                    #endregion

                    ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                    IPDevice[] MyObj = new IPDevice[MyAl.Count];
                    MyAl.CopyTo(MyObj);
                    // The old page is cleared only after its first multiple has been read.
                    objSelectedNode.Nodes.Clear();

                    TreeNode childNode = null;
                    for (int i = 0; i < MyObj.Length; i++)
                    {
                        if (i == 0)
                        {
                            // A rewind marker appears only when the new page does not start at 1.
                            // A page ending at 10 gets one; a page ending at 5 does not.
                            if (intLastVal > Constants.SHOWONLYFIVEDEVICES)
                            {
                                TreeNode childNode1 = new TreeNode(".. .. .. ..");
                                childNode1.SelectedImageIndex = (int)Images.Rewind;
                                childNode1.ImageIndex = (int)Images.Rewind;
                                objSelectedNode.Nodes.Add(childNode1);
                            }
                        }

                        // Picks the five multiples ending at intLastVal. For intLastVal 10, that
                        // is 6 to 10.
                        if (MyObj[i].multiple <= intLastVal && MyObj[i].multiple > intLastVal - Constants.SHOWONLYFIVEDEVICES)
                        {
                            if (MyObj[i].ExtLabel == "" || MyObj[i].ExtLabel == null)
                            {
                                childNode = new TreeNode("N" + MyObj[i].NodeID + MyObj[i].IPLabel + "(" + MyObj[i].CustomLabel + ")");
                            }
                            else
                            {
                                MyObj[i].ExtLabel = MyObj[i].ExtLabel.Trim();

                                if (Shared.IsShowExtendedLabel == true)
                                {
                                    childNode = new TreeNode("N" + MyObj[i].NodeID + MyObj[i].IPLabel + "(" + MyObj[i].CustomLabel + ")" + "(" + MyObj[i].ExtLabel + ")");
                                }
                                else
                                {
                                    childNode = new TreeNode("N" + MyObj[i].NodeID + MyObj[i].IPLabel + "(" + MyObj[i].CustomLabel + ")");
                                }
                            }
                            childNode.Tag = MyObj[i];
                            childNode.SelectedImageIndex = (int)Images.GenDetector;
                            childNode.ImageIndex = (int)Images.GenDetector;
                            objSelectedNode.Nodes.Add(childNode);
                        }
                    }
                    // A page reached by going back always has more after it, so a forward marker
                    // is added whenever any device is shown.
                    if (objSelectedNode.Nodes.Count != 0)
                    {
                        TreeNode chilNode = new TreeNode(".. .. .. ..");
                        chilNode.SelectedImageIndex = (int)Images.Forward;
                        chilNode.ImageIndex = (int)Images.Forward;
                        objSelectedNode.Nodes.Add(chilNode);
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Shows the next or previous page of five output devices under an "Output Devices" node,
        /// chosen by multiple as in FillInputDevices. The node's Tag must hold the full ArrayList of
        /// OPDevice objects.
        /// </summary>
        void FillOutputDevices(TreeNode objSelectedNode, bool blnIsFwd)
        {
            try
            {
                // Forward reads the multiple of the last device shown, back that of the first.
                int intLastVal = 1;
                // Forward keeps the multiple of the last device shown. Back breaks at the first.
                // Markers are skipped by text.
                for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                {
                    if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                    {
                        // Each non-marker child must carry an OPDevice in Tag, as set by the
                        // branches that build output pages.
                        intLastVal = ((OPDevice)objSelectedNode.Nodes[i].Tag).multiple;
                        if (blnIsFwd == false)
                            break;
                    }
                }
                // Going back, the page shown is the five before the last multiple of five below
                // the current page, as in FillInputDevices.
                if (blnIsFwd == false)
                    intLastVal = intLastVal - (intLastVal % Constants.SHOWONLYFIVEDEVICES == 0 ? Constants.SHOWONLYFIVEDEVICES : intLastVal % Constants.SHOWONLYFIVEDEVICES) - Constants.SHOWONLYFIVEDEVICES;

                // Trace of the back step: with the first shown multiple 11, the formula gives 11 -
                // 1 - 5 = 5, so the page becomes 6 to 10 with a rewind marker, because 5 > 0.
                // Starting from 6 it gives 0, so the page becomes 1 to 5 with no rewind marker.
                ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                // The current page is discarded only after intLastVal has been worked out from it.
                objSelectedNode.Nodes.Clear();
                TreeNode childNode = null;
                // A rewind marker goes on top unless the page is the first.
                if (intLastVal > 0)
                {
                    childNode = new TreeNode(".. .. .. ..");
                    childNode.SelectedImageIndex = (int)Images.Rewind;
                    childNode.ImageIndex = (int)Images.Rewind;
                    objSelectedNode.Nodes.Add(childNode);
                }
                // Reads the items straight from the list in Tag, in its sorted order, without
                // copying them to an array first.
                foreach (OPDevice objOutputDevice in MyAl)
                {
                    // Selects the five multiples after intLastVal. For both directions intLastVal
                    // here is the number just before the page.
                    if (objOutputDevice.multiple > intLastVal && objOutputDevice.multiple <= intLastVal + Constants.SHOWONLYFIVEDEVICES)
                    {
                        childNode = new TreeNode("N" + objOutputDevice.NodeID + objOutputDevice.OPLabel + "(" + objOutputDevice.CustomLabel + ")");
                        // The trimmed extended label is appended only when it is non-empty and
                        // extended labels are on.
                        if (objOutputDevice.ExtLabel != "" && objOutputDevice.ExtLabel != null && Shared.IsShowExtendedLabel == true)
                            childNode.Text = childNode.Text + "(" + objOutputDevice.ExtLabel.Trim() + ")";
                        // The device goes into Tag so the next page step can read its multiple.
                        childNode.Tag = objOutputDevice;
                        childNode.SelectedImageIndex = (int)Images.GenOutputMod;
                        childNode.ImageIndex = (int)Images.GenOutputMod;
                        objSelectedNode.Nodes.Add(childNode);
                    }
                }
                // A forward marker goes at the bottom while devices remain after this page.
                if (intLastVal + Constants.SHOWONLYFIVEDEVICES < MyAl.Count)
                {
                    // With 12 devices and intLastVal 5, 10 < 12 adds this marker. With intLastVal
                    // 10, 15 < 12 fails, so the last page has none.
                    childNode = new TreeNode(".. .. .. ..");
                    childNode.SelectedImageIndex = (int)Images.Forward;
                    childNode.ImageIndex = (int)Images.Forward;
                    objSelectedNode.Nodes.Add(childNode);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Replaces the children of a "Releasing Zones" node with the next or previous page of
        /// zones, chosen by multiple. Each zone gets a placeholder-backed "Input Devices" node. Tag
        /// must hold the full ArrayList of LIReleasingZones items numbered 1 to Count. Exceptions
        /// are passed to the caller.
        /// </summary>
        void FillReleasingZones(TreeNode objSelectedNode, bool blnIsFwd)
        {
            try
            {
                if (blnIsFwd == true)
                {
                    // Default used when no zone node is found among the children.
                    int intLastVal = 1;

                    // Repeats the caller's title check; a node with any other title is left
                    // unchanged.
                    if (objSelectedNode.Text == "Releasing Zones")
                    {
                        // Ends holding the multiple of the last zone shown. Markers are skipped by
                        // their text.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LIReleasingZones objTempIP = (LIReleasingZones)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LIReleasingZones[] MyObj = new LIReleasingZones[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        // The old page is read before it is cleared.
                        objSelectedNode.Nodes.Clear();
                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            // Going forward always leaves the first page, so a rewind marker goes
                            // on top.
                            if (i == 0)
                            {
                                TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                childNode0.SelectedImageIndex = (int)Images.Rewind;
                                childNode0.ImageIndex = (int)Images.Rewind;
                                objSelectedNode.Nodes.Add(childNode0);
                            }

                            // Last shown multiple 5 selects zones 6 to 10.
                            if (MyObj[i].multiple > intLastVal && MyObj[i].multiple <= intLastVal + Constants.SHOWONLYFIVEDEVICES)
                            {
                                TreeNode childNode = new TreeNode(MyObj[i].RZLabel);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.ReleasingZone;
                                childNode.ImageIndex = (int)Images.ReleasingZone;
                                // Only zones with devices get a nested node. Its placeholder child
                                // is replaced when it opens.
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            // A rewind marker plus a full page of five means there may be more. A
                            // shorter page is the last.
                            if (objSelectedNode.Nodes.Count >= 6)
                            {
                                // 10 zones after page 6 to 10: 10 < 10 fails, so no forward
                                // marker. With 11 zones it passes.
                                if (intLastVal + Constants.SHOWONLYFIVEDEVICES < MyObj.Length)
                                {
                                    TreeNode chilNode = new TreeNode(".. .. .. ..");
                                    chilNode.SelectedImageIndex = (int)Images.Forward;
                                    chilNode.ImageIndex = (int)Images.Forward;
                                    objSelectedNode.Nodes.Add(chilNode);
                                }
                            }
                        }
                    }
                }

                else
                {
                    // Default used when no zone node is found among the children.
                    int intLastVal = 1;

                    if (objSelectedNode.Text == "Releasing Zones")
                    {
                        // Without a break, this reads the last zone shown. Pages start on a
                        // multiple of five plus one, so the step below lands on the same boundary
                        // whether it starts from the first or the last zone.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LIReleasingZones objTempIP = (LIReleasingZones)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        #region mod5
                        // Last shown 10: 10 % 5 = 0, so a full five comes off, giving 5 and the
                        // page 1 to 5. Last shown 12: 12 % 5 = 2, giving 10 and the page 6 to 10.
                        int val = intLastVal;
                        int val2 = val = val % Constants.SHOWONLYFIVEDEVICES;
                        if (val2 == 0)
                            val2 = Constants.SHOWONLYFIVEDEVICES;
                        intLastVal = intLastVal - val2;
                        #endregion

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LIReleasingZones[] MyObj = new LIReleasingZones[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        // Cleared after the boundary has been computed from the old page.
                        objSelectedNode.Nodes.Clear();

                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            if (i == 0)
                            {
                                // A rewind marker appears only when the new page ends above five,
                                // that is, when it is not the first page.
                                if (intLastVal > Constants.SHOWONLYFIVEDEVICES)
                                {
                                    TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                    childNode0.SelectedImageIndex = (int)Images.Rewind;
                                    childNode0.ImageIndex = (int)Images.Rewind;
                                    objSelectedNode.Nodes.Add(childNode0);
                                }
                            }

                            // Picks the five multiples ending at intLastVal. For 10, that is 6 to
                            // 10.
                            if (MyObj[i].multiple <= intLastVal && MyObj[i].multiple > intLastVal - Constants.SHOWONLYFIVEDEVICES)
                            {
                                TreeNode childNode = new TreeNode(MyObj[i].RZLabel);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.ReleasingZone;
                                childNode.ImageIndex = (int)Images.ReleasingZone;
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        // A page reached by going back always has more after it, so a forward
                        // marker is added.
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            TreeNode chilNode = new TreeNode(".. .. .. ..");
                            chilNode.SelectedImageIndex = (int)Images.Forward;
                            chilNode.ImageIndex = (int)Images.Forward;
                            objSelectedNode.Nodes.Add(chilNode);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Replaces the children of a "General Zones" node with the next or previous page of zones,
        /// chosen by multiple. The labels follow the load rule: the custom label, otherwise
        /// GZLabel, with GZLabel as the tooltip. Tag must hold the full ArrayList of LIGeneralZones
        /// items numbered 1 to Count. Exceptions are passed to the caller.
        /// </summary>
        void FillGeneralZones(TreeNode objSelectedNode, bool blnIsFwd)
        {
            try
            {
                if (blnIsFwd == true)
                {
                    int intLastVal = 1;

                    // Repeats the caller's title check; any other title leaves the node unchanged.
                    if (objSelectedNode.Text == "General Zones")
                    {
                        // Ends holding the last zone's multiple. Markers are skipped by text.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LIGeneralZones objTempIP = (LIGeneralZones)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LIGeneralZones[] MyObj = new LIGeneralZones[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        objSelectedNode.Nodes.Clear();

                        string strLbl = "";
                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            // Forward always leaves the first page, so a rewind marker goes on
                            // top.
                            if (i == 0)
                            {
                                TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                childNode0.SelectedImageIndex = (int)Images.Rewind;
                                childNode0.ImageIndex = (int)Images.Rewind;
                                objSelectedNode.Nodes.Add(childNode0);
                            }

                            // After a page ending at 5, this selects zones 6 to 10.
                            if (MyObj[i].multiple > intLastVal && MyObj[i].multiple <= intLastVal + Constants.SHOWONLYFIVEDEVICES)
                            {
                                // The custom label is used when non-empty; otherwise GZLabel. The
                                // comparison is untrimmed.
                                strLbl = MyObj[i].CustLabel;
                                if (strLbl.Equals(""))
                                    strLbl = MyObj[i].GZLabel;
                                TreeNode childNode = new TreeNode(strLbl);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.PurposeZone;
                                childNode.ImageIndex = (int)Images.PurposeZone;
                                childNode.ToolTipText = MyObj[i].GZLabel;
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    // Placeholder child so this zone's devices are built only when
                                    // opened.
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            // Six or more nodes means rewind plus a full page; fewer means the end
                            // has been reached.
                            if (objSelectedNode.Nodes.Count >= 6)
                            {
                                // More zones remain beyond this page only when intLastVal plus
                                // five is below the count.
                                if (intLastVal + Constants.SHOWONLYFIVEDEVICES < MyObj.Length)
                                {
                                    TreeNode chilNode = new TreeNode(".. .. .. ..");
                                    chilNode.SelectedImageIndex = (int)Images.Forward;
                                    chilNode.ImageIndex = (int)Images.Forward;
                                    objSelectedNode.Nodes.Add(chilNode);
                                }
                            }
                        }
                    }
                }

                else
                {
                    int intLastVal = 1;

                    if (objSelectedNode.Text == "General Zones")
                    {
                        // Without a break, this reads the last zone shown on the current page.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LIGeneralZones objTempIP = (LIGeneralZones)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        #region mod5
                        // Last shown 15: 15 % 5 = 0, giving 10 and the page 6 to 10. Last shown
                        // 13: 13 % 5 = 3, giving 10, the same page.
                        int val = intLastVal;
                        int val2 = val = val % Constants.SHOWONLYFIVEDEVICES;
                        if (val2 == 0)
                            val2 = Constants.SHOWONLYFIVEDEVICES;
                        intLastVal = intLastVal - val2;
                        #endregion

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LIGeneralZones[] MyObj = new LIGeneralZones[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        objSelectedNode.Nodes.Clear();

                        string strLbl = "";
                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            if (i == 0)
                            {
                                // The rewind marker is left off when the new page is the first
                                // one, ending at 5.
                                if (intLastVal > Constants.SHOWONLYFIVEDEVICES)
                                {
                                    TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                    childNode0.SelectedImageIndex = (int)Images.Rewind;
                                    childNode0.ImageIndex = (int)Images.Rewind;
                                    objSelectedNode.Nodes.Add(childNode0);
                                }
                            }

                            // Selects the five multiples ending at intLastVal.
                            if (MyObj[i].multiple <= intLastVal && MyObj[i].multiple > intLastVal - Constants.SHOWONLYFIVEDEVICES)
                            {
                                strLbl = MyObj[i].CustLabel;
                                if (strLbl.Equals(""))
                                    strLbl = MyObj[i].GZLabel;
                                TreeNode childNode = new TreeNode(strLbl);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.PurposeZone;
                                childNode.ImageIndex = (int)Images.PurposeZone;
                                childNode.ToolTipText = MyObj[i].GZLabel;
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        // Going back always leaves later pages, so a forward marker follows.
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            TreeNode chilNode = new TreeNode(".. .. .. ..");
                            chilNode.SelectedImageIndex = (int)Images.Forward;
                            chilNode.ImageIndex = (int)Images.Forward;
                            objSelectedNode.Nodes.Add(chilNode);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Replaces the children of a "Spl Function Zones" node with the next or previous page of
        /// zones, chosen by multiple. Each zone gets a placeholder-backed "Input Devices" node when
        /// it has devices. Tag must hold the full ArrayList of LISplFunctionZones items numbered 1
        /// to Count. Exceptions are passed to the caller.
        /// </summary>
        void FillSpecialFunctionZones(TreeNode objSelectedNode, bool blnIsFwd)
        {
            try
            {
                if (blnIsFwd == true)
                {
                    int intLastVal = 1;

                    // Repeats the caller's title check; any other title leaves the node unchanged.
                    if (objSelectedNode.Text == "Spl Function Zones")
                    {
                        // Ends holding the last zone's multiple. Markers are skipped by text.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LISplFunctionZones objTempIP = (LISplFunctionZones)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LISplFunctionZones[] MyObj = new LISplFunctionZones[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        objSelectedNode.Nodes.Clear();
                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            if (i == 0)
                            {
                                // Forward always leaves the first page, so a rewind marker goes on
                                // top.
                                TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                childNode0.SelectedImageIndex = (int)Images.Rewind;
                                childNode0.ImageIndex = (int)Images.Rewind;
                                objSelectedNode.Nodes.Add(childNode0);
                            }

                            // Selects the five multiples after the last one shown.
                            if (MyObj[i].multiple > intLastVal && MyObj[i].multiple <= intLastVal + Constants.SHOWONLYFIVEDEVICES)
                            {
                                TreeNode childNode = new TreeNode(MyObj[i].SPLFZLabel);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.SplFuncZone;
                                childNode.ImageIndex = (int)Images.SplFuncZone;
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    // Placeholder child, replaced with the real devices when
                                    // expanded.
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            // A full page with its rewind marker is six or more nodes; a shorter
                            // page ends the list.
                            if (objSelectedNode.Nodes.Count >= 6)
                            {
                                // Adds a forward marker only when zones remain past intLastVal
                                // plus five.
                                if (intLastVal + Constants.SHOWONLYFIVEDEVICES < MyObj.Length)
                                {
                                    TreeNode chilNode = new TreeNode(".. .. .. ..");
                                    chilNode.SelectedImageIndex = (int)Images.Forward;
                                    chilNode.ImageIndex = (int)Images.Forward;
                                    objSelectedNode.Nodes.Add(chilNode);
                                }
                            }
                        }
                    }
                }

                else
                {
                    int intLastVal = 1;

                    if (objSelectedNode.Text == "Spl Function Zones")
                    {
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            // Without a break, this reads the last zone shown.
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LISplFunctionZones objTempIP = (LISplFunctionZones)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        #region mod5
                        // Takes intLastVal down to the multiple of five below the current page.
                        // Last shown 8: 8 % 5 = 3, giving 5 and the page 1 to 5.
                        int val = intLastVal;
                        int val2 = val = val % Constants.SHOWONLYFIVEDEVICES;
                        if (val2 == 0)
                            val2 = Constants.SHOWONLYFIVEDEVICES;
                        intLastVal = intLastVal - val2;
                        #endregion

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LISplFunctionZones[] MyObj = new LISplFunctionZones[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        objSelectedNode.Nodes.Clear();

                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            if (i == 0)
                            {
                                // The first page, ending at 5, gets no rewind marker.
                                if (intLastVal > Constants.SHOWONLYFIVEDEVICES)
                                {
                                    TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                    childNode0.SelectedImageIndex = (int)Images.Rewind;
                                    childNode0.ImageIndex = (int)Images.Rewind;
                                    objSelectedNode.Nodes.Add(childNode0);
                                }
                            }

                            // Selects the five multiples ending at intLastVal.
                            if (MyObj[i].multiple <= intLastVal && MyObj[i].multiple > intLastVal - Constants.SHOWONLYFIVEDEVICES)
                            {
                                TreeNode childNode = new TreeNode(MyObj[i].SPLFZLabel);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.SplFuncZone;
                                childNode.ImageIndex = (int)Images.SplFuncZone;
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        // A forward marker always follows a backward step that shows any zone.
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            TreeNode chilNode = new TreeNode(".. .. .. ..");
                            chilNode.SelectedImageIndex = (int)Images.Forward;
                            chilNode.ImageIndex = (int)Images.Forward;
                            objSelectedNode.Nodes.Add(chilNode);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Replaces the children of a "Logic Zones" node with the next or previous page of logic
        /// zones, chosen by multiple. Each zone gets up to five placeholder-backed nested
        /// categories. Tag must hold the full ArrayList of LILogicZone items numbered 1 to Count.
        /// Exceptions are passed to the caller.
        /// </summary>
        void FillLogicalZones(TreeNode objSelectedNode, bool blnIsFwd)
        {
            try
            {
                if (blnIsFwd == true)
                {
                    int intLastVal = 1;

                    // Repeats the caller's title check; any other title leaves the node unchanged.
                    if (objSelectedNode.Text == "Logic Zones")
                    {
                        // Ends holding the last logic zone's multiple. Markers are skipped by
                        // text.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LILogicZone objTempIP = (LILogicZone)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LILogicZone[] MyObj = new LILogicZone[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        objSelectedNode.Nodes.Clear();

                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            if (i == 0)
                            {
                                // Forward always leaves the first page, so a rewind marker goes on
                                // top.
                                TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                childNode0.SelectedImageIndex = (int)Images.Rewind;
                                childNode0.ImageIndex = (int)Images.Rewind;
                                objSelectedNode.Nodes.Add(childNode0);
                            }

                            // After a page ending at 5, this selects logic zones 6 to 10.
                            if (MyObj[i].multiple > intLastVal && MyObj[i].multiple <= intLastVal + Constants.SHOWONLYFIVEDEVICES)
                            {
                                // Pages built here carry only the label. No equation tooltip is
                                // set, unlike the nodes built at load and in
                                // IOTreeView_BeforeExpand.
                                TreeNode childNode = new TreeNode(MyObj[i].Label);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.LogicEqnBld;
                                childNode.ImageIndex = (int)Images.LogicEqnBld;

                                // Nested categories here follow the order input, general,
                                // special-function, output, then logic zones. Each is added only
                                // when non-empty, and each holds a placeholder until it is opened.
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].GeneralZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("General Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].GeneralZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.PurposeZone;
                                    childNode1.ImageIndex = (int)Images.PurposeZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].SplFunctionZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Spl Function Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].SplFunctionZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.SplFuncZone;
                                    childNode1.ImageIndex = (int)Images.SplFuncZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].OutputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Output Devices");
                                    childNode1.Tag = MyObj[i].OutputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenOutputMod;
                                    childNode1.ImageIndex = (int)Images.GenOutputMod;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                // A nested "Logic Zones" node is paged by IOTreeView_BeforeExpand
                                // and by this method in the same way.
                                if (MyObj[i].LogicZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Logic Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].LogicZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.LogicEqnBld;
                                    childNode1.ImageIndex = (int)Images.LogicEqnBld;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            // Six or more nodes means rewind plus a full page.
                            if (objSelectedNode.Nodes.Count >= 6)
                            {
                                // Adds a forward marker only while logic zones remain beyond
                                // intLastVal plus five.
                                if (intLastVal + Constants.SHOWONLYFIVEDEVICES < MyObj.Length)
                                {
                                    TreeNode chilNode = new TreeNode(".. .. .. ..");
                                    chilNode.SelectedImageIndex = (int)Images.Forward;
                                    chilNode.ImageIndex = (int)Images.Forward;
                                    objSelectedNode.Nodes.Add(chilNode);
                                }
                            }
                        }
                    }
                }

                else
                {
                    int intLastVal = 1;

                    if (objSelectedNode.Text == "Logic Zones")
                    {
                        // Without a break, this reads the last logic zone shown.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LILogicZone objTempIP = (LILogicZone)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        #region mod5
                        // Last shown 10 gives 5 and the page 1 to 5. Last shown 12 gives 10 and
                        // the page 6 to 10.
                        int val = intLastVal;
                        int val2 = val = val % Constants.SHOWONLYFIVEDEVICES;
                        if (val2 == 0)
                            val2 = Constants.SHOWONLYFIVEDEVICES;
                        intLastVal = intLastVal - val2;
                        #endregion

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LILogicZone[] MyObj = new LILogicZone[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        objSelectedNode.Nodes.Clear();

                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            if (i == 0)
                            {
                                // The rewind marker is left off on the first page.
                                if (intLastVal > Constants.SHOWONLYFIVEDEVICES)
                                {
                                    TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                    childNode0.SelectedImageIndex = (int)Images.Rewind;
                                    childNode0.ImageIndex = (int)Images.Rewind;
                                    objSelectedNode.Nodes.Add(childNode0);
                                }
                            }

                            // Selects the five multiples ending at intLastVal.
                            if (MyObj[i].multiple <= intLastVal && MyObj[i].multiple > intLastVal - Constants.SHOWONLYFIVEDEVICES)
                            {
                                // As in the forward branch, no equation tooltip is set.
                                TreeNode childNode = new TreeNode(MyObj[i].Label);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.LogicEqnBld;
                                childNode.ImageIndex = (int)Images.LogicEqnBld;
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].GeneralZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("General Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].GeneralZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.PurposeZone;
                                    childNode1.ImageIndex = (int)Images.PurposeZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].SplFunctionZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Spl Function Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].SplFunctionZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.SplFuncZone;
                                    childNode1.ImageIndex = (int)Images.SplFuncZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].OutputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Output Devices");
                                    childNode1.Tag = MyObj[i].OutputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenOutputMod;
                                    childNode1.ImageIndex = (int)Images.GenOutputMod;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].LogicZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Logic Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].LogicZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.LogicEqnBld;
                                    childNode1.ImageIndex = (int)Images.LogicEqnBld;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        // A backward step always leaves later pages, so a forward marker is added.
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            TreeNode chilNode = new TreeNode(".. .. .. ..");
                            chilNode.SelectedImageIndex = (int)Images.Forward;
                            chilNode.ImageIndex = (int)Images.Forward;
                            objSelectedNode.Nodes.Add(chilNode);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Replaces the children of a "Trouble Zones" node with the next or previous page of
        /// trouble zones, chosen by multiple. Each zone gets up to five placeholder-backed nested
        /// categories. Tag must hold the full ArrayList of LITroubleZone items numbered 1 to Count.
        /// Exceptions are passed to the caller.
        /// </summary>
        void FillTroubleZones(TreeNode objSelectedNode, bool blnIsFwd)
        {
            try
            {
                if (blnIsFwd == true)
                {
                    int intLastVal = 1;

                    // Repeats the caller's title check; any other title leaves the node unchanged.
                    if (objSelectedNode.Text == "Trouble Zones")
                    {
                        // Ends holding the last trouble zone's multiple. Markers are skipped by
                        // text.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LITroubleZone objTempIP = (LITroubleZone)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }
                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LITroubleZone[] MyObj = new LITroubleZone[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        objSelectedNode.Nodes.Clear();

                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            if (i == 0)
                            {
                                // Forward always leaves the first page, so a rewind marker goes on
                                // top.
                                TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                childNode0.SelectedImageIndex = (int)Images.Rewind;
                                childNode0.ImageIndex = (int)Images.Rewind;
                                objSelectedNode.Nodes.Add(childNode0);
                            }

                            // Selects the five multiples after the last one shown.
                            if (MyObj[i].multiple > intLastVal && MyObj[i].multiple <= intLastVal + Constants.SHOWONLYFIVEDEVICES)
                            {
                                // Pages built here show only the label, with no equation tooltip.
                                TreeNode childNode = new TreeNode(MyObj[i].Label);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.TroubleZone;
                                childNode.ImageIndex = (int)Images.TroubleZone;

                                // Nested categories follow the order input devices, general zones,
                                // special-function zones, trouble zones, system troubles. Each is
                                // added only when non-empty.
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].GeneralZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("General Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].GeneralZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.PurposeZone;
                                    childNode1.ImageIndex = (int)Images.PurposeZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].SplFunctionZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Spl Function Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].SplFunctionZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.SplFuncZone;
                                    childNode1.ImageIndex = (int)Images.SplFuncZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].TroubleZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Trouble Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].TroubleZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.TroubleZone;
                                    childNode1.ImageIndex = (int)Images.TroubleZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].SystemTroubleList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("System Troubles");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].SystemTroubleList;
                                    childNode1.SelectedImageIndex = (int)Images.ProgrammableValidation;
                                    childNode1.ImageIndex = (int)Images.ProgrammableValidation;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            // Six or more nodes means rewind plus a full page.
                            if (objSelectedNode.Nodes.Count >= 6)
                            {
                                // Adds a forward marker only while trouble zones remain past this
                                // page.
                                if (intLastVal + Constants.SHOWONLYFIVEDEVICES < MyObj.Length)
                                {
                                    TreeNode chilNode = new TreeNode(".. .. .. ..");
                                    chilNode.SelectedImageIndex = (int)Images.Forward;
                                    chilNode.ImageIndex = (int)Images.Forward;
                                    objSelectedNode.Nodes.Add(chilNode);
                                }
                            }
                        }
                    }
                }

                else
                {
                    int intLastVal = 1;

                    if (objSelectedNode.Text == "Trouble Zones")
                    {
                        // Without a break, this reads the last trouble zone shown.
                        for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                        {
                            if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                            {
                                LITroubleZone objTempIP = (LITroubleZone)objSelectedNode.Nodes[i].Tag;
                                intLastVal = objTempIP.multiple;
                            }
                        }

                        #region mod5
                        // Last shown 14: 14 % 5 = 4, giving 10 and the page 6 to 10.
                        int val = intLastVal;
                        int val2 = val = val % Constants.SHOWONLYFIVEDEVICES;
                        if (val2 == 0)
                            val2 = Constants.SHOWONLYFIVEDEVICES;
                        intLastVal = intLastVal - val2;
                        #endregion

                        ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                        LITroubleZone[] MyObj = new LITroubleZone[MyAl.Count];
                        MyAl.CopyTo(MyObj);
                        objSelectedNode.Nodes.Clear();

                        for (int i = 0; i < MyObj.Length; i++)
                        {
                            if (i == 0)
                            {
                                // The first page, ending at 5, has no rewind marker.
                                if (intLastVal > Constants.SHOWONLYFIVEDEVICES)
                                {
                                    TreeNode childNode0 = new TreeNode(".. .. .. ..");
                                    childNode0.SelectedImageIndex = (int)Images.Rewind;
                                    childNode0.ImageIndex = (int)Images.Rewind;
                                    objSelectedNode.Nodes.Add(childNode0);
                                }
                            }

                            // Selects the five multiples ending at intLastVal.
                            if (MyObj[i].multiple <= intLastVal && MyObj[i].multiple > intLastVal - Constants.SHOWONLYFIVEDEVICES)
                            {
                                TreeNode childNode = new TreeNode(MyObj[i].Label);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.TroubleZone;
                                childNode.ImageIndex = (int)Images.TroubleZone;
                                if (MyObj[i].InputDeviceList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Input Devices");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].InputDeviceList;
                                    childNode1.SelectedImageIndex = (int)Images.GenDetector;
                                    childNode1.ImageIndex = (int)Images.GenDetector;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].GeneralZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("General Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].GeneralZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.PurposeZone;
                                    childNode1.ImageIndex = (int)Images.PurposeZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].SplFunctionZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Spl Function Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].SplFunctionZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.SplFuncZone;
                                    childNode1.ImageIndex = (int)Images.SplFuncZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].TroubleZoneList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("Trouble Zones");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].TroubleZoneList;
                                    childNode1.SelectedImageIndex = (int)Images.TroubleZone;
                                    childNode1.ImageIndex = (int)Images.TroubleZone;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                if (MyObj[i].SystemTroubleList.Count != 0)
                                {
                                    TreeNode childNode1 = new TreeNode("System Troubles");
                                    childNode1.NodeFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.Monospace), Constants.GenNode_Font, FontStyle.Bold);
                                    childNode1.Tag = MyObj[i].SystemTroubleList;
                                    childNode1.SelectedImageIndex = (int)Images.ProgrammableValidation;
                                    childNode1.ImageIndex = (int)Images.ProgrammableValidation;
                                    childNode1.Nodes.Add("");
                                    childNode.Nodes.Add(childNode1);
                                }
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }
                        // A forward marker follows any page reached by going back.
                        if (objSelectedNode.Nodes.Count != 0)
                        {
                            TreeNode chilNode = new TreeNode(".. .. .. ..");
                            chilNode.SelectedImageIndex = (int)Images.Forward;
                            chilNode.ImageIndex = (int)Images.Forward;
                            objSelectedNode.Nodes.Add(chilNode);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Replaces the children of a "System Troubles" node with the next or previous page of
        /// entries, chosen by multiple. Entries are leaves with a label and icon only. Tag must
        /// hold the full ArrayList of LISystemTrouble items numbered 1 to Count. Exceptions are
        /// passed to the caller.
        /// </summary>
        void FillSystemTroubles(TreeNode objSelectedNode, bool blnIsFwd)
        {
            try
            {
                if (blnIsFwd == true)
                {
                    // Default used when no entry node is found among the children.
                    int intLastVal = 1;
                    // Ends holding the multiple of the last entry shown. Markers are skipped by
                    // text.
                    for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                    {
                        if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                        {
                            LISystemTrouble objTempIP = (LISystemTrouble)objSelectedNode.Nodes[i].Tag;
                            intLastVal = objTempIP.multiple;
                        }
                    }

                    ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                    LISystemTrouble[] MyObj = new LISystemTrouble[MyAl.Count];
                    MyAl.CopyTo(MyObj);
                    // The old page is read before it is cleared.
                    objSelectedNode.Nodes.Clear();


                    TreeNode childNode = null;
                    for (int i = 0; i < MyObj.Length; i++)
                    {
                        // Forward always leaves the first page, so a rewind marker goes on top.
                        if (i == 0)
                        {
                            TreeNode childNode1 = new TreeNode(".. .. .. ..");
                            childNode1.SelectedImageIndex = (int)Images.Rewind;
                            childNode1.ImageIndex = (int)Images.Rewind;
                            objSelectedNode.Nodes.Add(childNode1);
                        }

                        // After a page ending at 5, this selects entries 6 to 10.
                        if (MyObj[i].multiple > intLastVal && MyObj[i].multiple <= intLastVal + Constants.SHOWONLYFIVEDEVICES)
                            {
                                childNode = new TreeNode(MyObj[i].Label);
                                childNode.Tag = MyObj[i];
                                childNode.SelectedImageIndex = (int)Images.ProgrammableValidation;
                                childNode.ImageIndex = (int)Images.ProgrammableValidation;
                                objSelectedNode.Nodes.Add(childNode);
                            }
                        }

                    
                    if (objSelectedNode.Nodes.Count != 0)
                    {
                        // A rewind marker plus five entries makes six nodes; fewer means the list
                        // has ended.
                        if (objSelectedNode.Nodes.Count >= 6)
                        {
                            // 12 entries after page 6 to 10: 10 < 12 adds a forward marker. With
                            // 10 entries, none is added.
                            if (intLastVal + Constants.SHOWONLYFIVEDEVICES < MyObj.Length)
                            {
                                TreeNode chilNode = new TreeNode(".. .. .. ..");
                                chilNode.SelectedImageIndex = (int)Images.Forward;
                                chilNode.ImageIndex = (int)Images.Forward;
                                objSelectedNode.Nodes.Add(chilNode);
                            }
                        }
                    }
                }
                else
                {
                    int intLastVal = 1;
                    for (int i = 0; i < objSelectedNode.Nodes.Count; i++)
                    {
                        if (objSelectedNode.Nodes[i].Text != ".. .. .. ..")
                        {
                            LISystemTrouble objTempIP = (LISystemTrouble)objSelectedNode.Nodes[i].Tag;
                            intLastVal = objTempIP.multiple;
                            // Stops at the first entry, so paging back starts from the lowest
                            // multiple shown.
                            break;
                        }
                    }

                    #region mod5
                    // First shown 6 gives 5 and the page 1 to 5. First shown 11 gives 10 and the
                    // page 6 to 10.
                    int val = intLastVal;
                    int val2 = val = val % Constants.SHOWONLYFIVEDEVICES;
                    if (val2 == 0)
                        val2 = Constants.SHOWONLYFIVEDEVICES;
                    intLastVal = intLastVal - val2;
                    #endregion

                    ArrayList MyAl = (ArrayList)objSelectedNode.Tag;
                    LISystemTrouble[] MyObj = new LISystemTrouble[MyAl.Count];
                    MyAl.CopyTo(MyObj);
                    objSelectedNode.Nodes.Clear();

                    TreeNode childNode = null;
                    for (int i = 0; i < MyObj.Length; i++)
                    {
                        if (i == 0)
                        {
                            // The rewind marker appears only when the new page does not start at
                            // 1.
                            if (intLastVal > Constants.SHOWONLYFIVEDEVICES)
                            {
                                TreeNode childNode1 = new TreeNode(".. .. .. ..");
                                childNode1.SelectedImageIndex = (int)Images.Rewind;
                                childNode1.ImageIndex = (int)Images.Rewind;
                                objSelectedNode.Nodes.Add(childNode1);
                            }
                        }

                        // Selects the five multiples ending at intLastVal.
                        if (MyObj[i].multiple <= intLastVal && MyObj[i].multiple > intLastVal - Constants.SHOWONLYFIVEDEVICES)
                        {
                            childNode = new TreeNode(MyObj[i].Label);
                            childNode.Tag = MyObj[i];
                            childNode.SelectedImageIndex = (int)Images.ProgrammableValidation;
                            childNode.ImageIndex = (int)Images.ProgrammableValidation;
                            objSelectedNode.Nodes.Add(childNode);
                        }
                    }
                    // A page reached by going back always has more after it, so a forward marker
                    // is added.
                    if (objSelectedNode.Nodes.Count != 0)
                    {
                        TreeNode chilNode = new TreeNode(".. .. .. ..");
                        chilNode.SelectedImageIndex = (int)Images.Forward;
                        chilNode.ImageIndex = (int)Images.Forward;
                        objSelectedNode.Nodes.Add(chilNode);
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        /// <summary>
        /// Treeview Mouse Down Event
        /// </summary>
        /// <param name="sender">event of sender</param>
        /// <param name="e">Arg for MouseEventArgs</param>
        /// <seealso cref="MouseEventArgs"/>
        private void IOTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // check if the right mouse button was clicked 
            // and if the click was on the root node
            if (e.Button == MouseButtons.Right)
            {
                // GetNodeAt returns null over empty space. In that case the menu already attached,
                // if any, stays as it was.
                TreeNode tempNode = IOTreeView.GetNodeAt(e.X, e.Y);
                if (tempNode != null)
                {
                    // Only nodes at Constants.RootNode_Level get the Expand All / Collapse All
                    // menu. A right-click on any deeper node removes it.
                    if (tempNode.Level == Constants.RootNode_Level)
                    {
                        // Selecting the node under the pointer makes the right-clicked node the
                        // selected one before the menu opens.
                        IOTreeView.SelectedNode = tempNode;
                        // The menu stays attached to the tree after this assignment, until a
                        // right-click on another node clears it.
                        IOTreeView.ContextMenuStrip = ExpAndCollapseContextMenuForIPDevices;
                    }
                    else
                        IOTreeView.ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// ExpandAll opens every node in the tree. Each opening raises IOTreeView_BeforeExpand as a
        /// click would, so paging still applies when Shared.IsShowAll is false.
        /// </summary>
        private void expandAllForIPDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IOTreeView.ExpandAll();
        }

        private void collapseAllForIPDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Collapses every level. Children built by earlier expansions stay in place until a
            // node is opened again.
            IOTreeView.CollapseAll();
        }

        /// <summary>
        /// Keeps the length limit and tooltip in step with the chosen search mode. Load raises this
        /// handler by selecting index 0.
        /// </summary>
        private void cmbSearchSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            
                // Index 0 is "Device Address", the first item of the combo box.
                if (cmbSearchSelection.SelectedIndex == 0)
                {
                    // The address mode accepts at most 11 characters.
                    txtBxSearch.MaxLength = 11;
                    searchToolTip.SetToolTip(txtBxSearch, "The syntax for the device address search should be NxxxLyyDzzz or LyyDzzz or NxxxLyyMzzz or LyyMzzz." +
                        "\r\nHere xx is the node number, yy is the loop number and zz is the device number.");
                }
                else
                {
                    // Label mode allows longer free text, up to 50 characters.
                    txtBxSearch.MaxLength = 50;
                    searchToolTip.SetToolTip(txtBxSearch, "The syntax for the Label search can be any text.");
                }
            
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose and not from a finalizer. The
            // container owns the image list, context menus and tooltip created in
            // InitializeComponent.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class disposes the child controls, including the tree and the search box.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkedIPDevices_UserCtrl));
            this.IOTreeView = new System.Windows.Forms.TreeView();
            this.tsRightHeader = new System.Windows.Forms.ToolStrip();
            this.btnGO = new System.Windows.Forms.Button();
            this.txtBxSearch = new System.Windows.Forms.TextBox();
            this.lblGoTo = new System.Windows.Forms.Label();
            this.img_treeview = new System.Windows.Forms.ImageList(this.components);
            this.ExpAndCollContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExpAndCollapseContextMenuForIPDevices = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandAllForIPDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllForIPDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbSearchSelection = new System.Windows.Forms.ComboBox();
            this.searchToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ExpAndCollContextMenu.SuspendLayout();
            this.ExpAndCollapseContextMenuForIPDevices.SuspendLayout();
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
            this.IOTreeView.Location = new System.Drawing.Point(0, 25);
            this.IOTreeView.Name = "IOTreeView";
            this.IOTreeView.ShowNodeToolTips = true;
            this.IOTreeView.Size = new System.Drawing.Size(723, 700);
            this.IOTreeView.TabIndex = 128;
            this.IOTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.IOTreeView_NodeMouseDoubleClick);
            this.IOTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.IOTreeView_BeforeExpand);
            this.IOTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IOTreeView_MouseDown);
            // 
            // tsRightHeader
            // 
            this.tsRightHeader.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.tsRightHeader.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsRightHeader.Location = new System.Drawing.Point(0, 0);
            this.tsRightHeader.Name = "tsRightHeader";
            this.tsRightHeader.Size = new System.Drawing.Size(723, 25);
            this.tsRightHeader.TabIndex = 129;
            this.tsRightHeader.Text = "toolStrip2";
            // 
            // btnGO
            // 
            this.btnGO.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGO.Location = new System.Drawing.Point(341, 0);
            this.btnGO.Name = "btnGO";
            this.btnGO.Size = new System.Drawing.Size(43, 23);
            this.btnGO.TabIndex = 141;
            this.btnGO.Text = "Go ";
            this.btnGO.UseVisualStyleBackColor = false;
            this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // txtBxSearch
            // 
            this.txtBxSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBxSearch.Location = new System.Drawing.Point(190, 2);
            this.txtBxSearch.Name = "txtBxSearch";
            this.txtBxSearch.Size = new System.Drawing.Size(144, 21);
            this.txtBxSearch.TabIndex = 140;
            this.searchToolTip.SetToolTip(this.txtBxSearch, "The syntax for the device address search should be NxxxLyyDzzz or LyyDzzz or NxxxLyyMzzz or LyyMzzz." +
        "\r\nHere xx is the node number, yy is the loop number and zz is the device number.");
            this.txtBxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBxSearch_KeyPress);
            // 
            // lblGoTo
            // 
            this.lblGoTo.AutoSize = true;
            this.lblGoTo.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblGoTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoTo.Location = new System.Drawing.Point(137, 5);
            this.lblGoTo.Name = "lblGoTo";
            this.lblGoTo.Size = new System.Drawing.Size(47, 13);
            this.lblGoTo.TabIndex = 139;
            this.lblGoTo.Text = "Go to :";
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
            this.img_treeview.Images.SetKeyName(70, "ProgValidation.gif");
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
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.collapseAllToolStripMenuItem.Text = "Collapse All";
            // 
            // ExpAndCollapseContextMenuForIPDevices
            // 
            this.ExpAndCollapseContextMenuForIPDevices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandAllForIPDevicesToolStripMenuItem,
            this.collapseAllForIPDevicesToolStripMenuItem});
            this.ExpAndCollapseContextMenuForIPDevices.Name = "ExpAndCollContextMenu";
            this.ExpAndCollapseContextMenuForIPDevices.Size = new System.Drawing.Size(140, 48);
            // 
            // expandAllForIPDevicesToolStripMenuItem
            // 
            this.expandAllForIPDevicesToolStripMenuItem.Name = "expandAllForIPDevicesToolStripMenuItem";
            this.expandAllForIPDevicesToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.expandAllForIPDevicesToolStripMenuItem.Text = "Expand All";
            this.expandAllForIPDevicesToolStripMenuItem.Click += new System.EventHandler(this.expandAllForIPDevicesToolStripMenuItem_Click);
            // 
            // collapseAllForIPDevicesToolStripMenuItem
            // 
            this.collapseAllForIPDevicesToolStripMenuItem.Name = "collapseAllForIPDevicesToolStripMenuItem";
            this.collapseAllForIPDevicesToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.collapseAllForIPDevicesToolStripMenuItem.Text = "Collapse All";
            this.collapseAllForIPDevicesToolStripMenuItem.Click += new System.EventHandler(this.collapseAllForIPDevicesToolStripMenuItem_Click);
            // 
            // cmbSearchSelection
            // 
            this.cmbSearchSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchSelection.FormattingEnabled = true;
            this.cmbSearchSelection.Items.AddRange(new object[] {
            "Device Address",
            "Labels"});
            this.cmbSearchSelection.Location = new System.Drawing.Point(12, 2);
            this.cmbSearchSelection.Name = "cmbSearchSelection";
            this.cmbSearchSelection.Size = new System.Drawing.Size(121, 21);
            this.cmbSearchSelection.TabIndex = 142;
            this.cmbSearchSelection.SelectedIndexChanged += new System.EventHandler(this.cmbSearchSelection_SelectedIndexChanged);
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
            // LinkedIPDevices_UserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSearchSelection);
            this.Controls.Add(this.IOTreeView);
            this.Controls.Add(this.btnGO);
            this.Controls.Add(this.txtBxSearch);
            this.Controls.Add(this.lblGoTo);
            this.Controls.Add(this.tsRightHeader);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LinkedIPDevices_UserCtrl";
            this.Size = new System.Drawing.Size(723, 725);
            this.Load += new System.EventHandler(this.TreeRept_LinkedIPDevices_Load);
            this.ExpAndCollContextMenu.ResumeLayout(false);
            this.ExpAndCollapseContextMenuForIPDevices.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
