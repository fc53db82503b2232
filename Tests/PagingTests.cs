/*
 * Checks that the tree view shows long sections five items a page, with ".. .. .. .." marker nodes
 * that page forward or back when double-clicked. Each test pages a section forward to its end,
 * collects each page, rewinds to the first page, and compares the pages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Globals;
using Xunit;

/// <summary>
/// Paging five at a time with Show All off, on the sample job with L1D2 in general zones 2 to 11,
/// releasing zones 1 to 11, special function zones 1 to 11 and trouble equations 3 to 13, L1M6 in
/// special function zones 2 to 7, and L1M7 in a logic zone whose equation names six outputs.
/// </summary>
public class PagingTests : SimulatorWindowTest
{
    /// <summary>
    /// The first statement maps L1D2 (type 1, address 2) to zones 1 to 11 of mapped types 3, 4 and
    /// 5, except general zone 1, which the sample job already has. The trouble equations ZT3 to
    /// ZT13 each name L1D2.
    /// </summary>
    public PagingTests() : base(
        "WITH RECURSIVE Zones(Zone) AS (SELECT 1 UNION ALL SELECT Zone + 1 FROM Zones WHERE Zone < 11), MappedTypes(MappedType) AS (VALUES (3),(4),(5))" +
        " INSERT INTO DevicePointMappingList SELECT 0,0,1,1,1,2,MappedType,Zone FROM Zones, MappedTypes WHERE MappedType <> 3 OR Zone > 1;" +
        "WITH RECURSIVE Zones(Zone) AS (SELECT 3 UNION ALL SELECT Zone + 1 FROM Zones WHERE Zone < 13) INSERT INTO TroubleEquations SELECT 0,1,0,Zone,'OR(L1D2)','' FROM Zones;" +
        "INSERT INTO DevicePointMappingList VALUES (0,0,1,1,2,6,4,2),(0,0,1,1,2,6,4,3),(0,0,1,1,2,6,4,4),(0,0,1,1,2,6,4,5),(0,0,1,1,2,6,4,6),(0,0,1,1,2,6,4,7);" +
        "INSERT INTO LogicEquations VALUES (0,1,0,4,'OR(L1M2,L1M3,L1M4,L1M5,L1M6,L1M7)','Six outputs');" +
        "INSERT INTO DevicePointMappingList VALUES (0,0,1,1,2,7,17,4);")
    {
    }

    private static TreeNode Marker(TreeNode objSection, Images enmImage)
    {
        // Both markers have the same text, so they are told apart by their image.
        return objSection.Nodes.Cast<TreeNode>().FirstOrDefault(objNode => objNode.Text == ".. .. .. .." && objNode.ImageIndex == (int)enmImage);
    }

    private static string[] Items(TreeNode objSection)
    {
        return Texts(objSection).Where(strText => strText != ".. .. .. ..").ToArray();
    }

    /// <summary>
    /// Opens a section and pages it forward to its last page, then back: returns the items of each
    /// page on the way forward, and asserts that rewinding ends on the first page again.
    /// </summary>
    private static List<string[]> PageThrough(TreeNode objSection)
    {
        objSection.Expand();
        List<string[]> objPages = new List<string[]> { Items(objSection) };
        TreeNode objMarker;
        // Paging stops after ten pages, so a forward marker that keeps reappearing cannot loop
        // forever.
        while ((objMarker = Marker(objSection, Images.Forward)) != null && objPages.Count < 10)
        {
            DoubleClick(objSection.TreeView, objMarker);
            objPages.Add(Items(objSection));
        }
        for (int intRewinds = 0; (objMarker = Marker(objSection, Images.Rewind)) != null && intRewinds < 10; intRewinds++)
            DoubleClick(objSection.TreeView, objMarker);
        Assert.Equal(objPages[0], Items(objSection));
        // Back on the first page the forward marker must show again.
        Assert.NotNull(Marker(objSection, Images.Forward));
        return objPages;
    }

    [Fact]
    public void TheLinkedInputsViewShowsEachInputOutputAndSpecialFunctionZoneOnceFiveAPage()
    {
        // The inputs sort by number with detectors before input modules, so the six inputs split
        // into a page of five and a page holding L1M1.
        TreeNode objGeneralAlarmInputs = Node(Choose("N1L1M5(BELL)").Nodes[0].Nodes[0].Nodes, "Input Devices");
        Assert.Equal(new[]
        {
            new[] { "N1L1D1(LOBBY SMOKE)(MAIN ENTRANCE)", "N1L2D1(OFFICE SMOKE)", "N1L1D2(HALL SMOKE)", "N1L2D2(STORE SMOKE)", "N1L2D3(LAB SMOKE)" },
            new[] { "N1L1M1(PULL STATION)" }
        }, PageThrough(objGeneralAlarmInputs));

        TreeNode objSplFunctionZones = Choose("N1L1M6(FAN SHUTDOWN)").Nodes[0].Nodes[0];
        Assert.Equal("Spl Function Zones", objSplFunctionZones.Text);
        // The section is collapsed so that PageThrough opens it with its own Expand.
        objSplFunctionZones.Collapse();
        // ZF1 from the sample job plus ZF2 to ZF7 make seven zones: five, then two.
        Assert.Equal(new[] { new[] { "ZF1", "ZF2", "ZF3", "ZF4", "ZF5" }, new[] { "ZF6", "ZF7" } }, PageThrough(objSplFunctionZones));

        TreeNode objLogicZoneOutputs = Node(Node(Choose("N1L1M7(STROBE)").Nodes, "ZL4").Nodes, "Output Devices");
        Assert.Equal(new[]
        {
            new[] { "N1L1M2(HORN STROBE)", "N1L1M3(RELEASE SOLENOID)", "N1L1M4(DOOR HOLDER)(WEST CORRIDOR)", "N1L1M5(BELL)", "N1L1M6(FAN SHUTDOWN)" },
            new[] { "N1L1M7(STROBE)" }
        }, PageThrough(objLogicZoneOutputs));
    }

    [Fact]
    public void TheLinkedOutputsViewShowsEachZoneOnceFiveAPageWithTheGeneralAlarmFirst()
    {
        TreeNode objRoot = Choose("N1L1D2(HALL SMOKE)").Nodes[0];
        // The General Alarm zone comes first, then Z1 to Z11, with labelled zones shown by their
        // custom label. Twelve entries split into pages of 5, 5 and 2.
        Assert.Equal(new[] { new[] { "General Alarm", "FIRST FLOOR", "SECOND FLOOR", "PLANT ROOM", "Z4" }, new[] { "Z5", "Z6", "Z7", "Z8", "Z9" }, new[] { "Z10", "Z11" } },
            PageThrough(objRoot.Nodes[0]));
        Assert.Equal(ElevenZonesInPages("R", 1), PageThrough(Section(objRoot, "Releasing Zones")));
        Assert.Equal(ElevenZonesInPages("ZF", 1), PageThrough(Section(objRoot, "Spl Function Zones")));
        // The trouble zones start at ZT3 because the added equations run from 3 to 13.
        Assert.Equal(ElevenZonesInPages("ZT", 3), PageThrough(Section(objRoot, "Trouble Zones")));
    }

    private static TreeNode Section(TreeNode objRoot, string strText)
    {
        return objRoot.Nodes.Cast<TreeNode>().Single(objNode => objNode.Text == strText);
    }

    private static List<string[]> ElevenZonesInPages(string strPrefix, int intFirst)
    {
        // For example, "R" with 1 gives R1 to R11, split into R1 to R5, R6 to R10, and R11.
        string[] strZones = Enumerable.Range(intFirst, 11).Select(intZone => strPrefix + intZone).ToArray();
        return new List<string[]> { strZones.Take(5).ToArray(), strZones.Skip(5).Take(5).ToArray(), strZones.Skip(10).ToArray() };
    }
}
