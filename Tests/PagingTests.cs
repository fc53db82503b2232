using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Globals;
using Xunit;

/// <summary>
/// Paging five at a time with Show All off, on the sample job with L1D2 in general zones 2 to 6,
/// L1M6 in special function zones 2 to 7, and L1M7 in a logic zone whose equation names six outputs.
/// </summary>
public class PagingTests : SimulatorWindowTest
{
    public PagingTests() : base(
        "INSERT INTO DevicePointMappingList VALUES (0,0,1,1,1,2,3,2),(0,0,1,1,1,2,3,3),(0,0,1,1,1,2,3,4),(0,0,1,1,1,2,3,5),(0,0,1,1,1,2,3,6);" +
        "INSERT INTO DevicePointMappingList VALUES (0,0,1,1,2,6,4,2),(0,0,1,1,2,6,4,3),(0,0,1,1,2,6,4,4),(0,0,1,1,2,6,4,5),(0,0,1,1,2,6,4,6),(0,0,1,1,2,6,4,7);" +
        "INSERT INTO LogicEquations VALUES (0,1,0,4,'OR(L1M2,L1M3,L1M4,L1M5,L1M6,L1M7)','Six outputs');" +
        "INSERT INTO DevicePointMappingList VALUES (0,0,1,1,2,7,17,4);")
    {
    }

    private static TreeNode Marker(TreeNode objSection, Images enmImage)
    {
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
        while ((objMarker = Marker(objSection, Images.Forward)) != null && objPages.Count < 10)
        {
            DoubleClick(objSection.TreeView, objMarker);
            objPages.Add(Items(objSection));
        }
        for (int intRewinds = 0; (objMarker = Marker(objSection, Images.Rewind)) != null && intRewinds < 10; intRewinds++)
            DoubleClick(objSection.TreeView, objMarker);
        Assert.Equal(objPages[0], Items(objSection));
        Assert.NotNull(Marker(objSection, Images.Forward));
        return objPages;
    }

    [Fact]
    public void TheLinkedInputsViewShowsEachInputOutputAndSpecialFunctionZoneOnceFiveAPage()
    {
        TreeNode objGeneralAlarmInputs = Node(Choose("N1L1M5(BELL)").Nodes[0].Nodes[0].Nodes, "Input Devices");
        Assert.Equal(new[]
        {
            new[] { "N1L1D1(LOBBY SMOKE)(MAIN ENTRANCE)", "N1L2D1(OFFICE SMOKE)", "N1L1D2(HALL SMOKE)", "N1L2D2(STORE SMOKE)", "N1L2D3(LAB SMOKE)" },
            new[] { "N1L1M1(PULL STATION)" }
        }, PageThrough(objGeneralAlarmInputs));

        TreeNode objSplFunctionZones = Choose("N1L1M6(FAN SHUTDOWN)").Nodes[0].Nodes[0];
        Assert.Equal("Spl Function Zones", objSplFunctionZones.Text);
        objSplFunctionZones.Collapse();
        Assert.Equal(new[] { new[] { "ZF1", "ZF2", "ZF3", "ZF4", "ZF5" }, new[] { "ZF6", "ZF7" } }, PageThrough(objSplFunctionZones));

        TreeNode objLogicZoneOutputs = Node(Node(Choose("N1L1M7(STROBE)").Nodes, "ZL4").Nodes, "Output Devices");
        Assert.Equal(new[]
        {
            new[] { "N1L1M2(HORN STROBE)", "N1L1M3(RELEASE SOLENOID)", "N1L1M4(DOOR HOLDER)(WEST CORRIDOR)", "N1L1M5(BELL)", "N1L1M6(FAN SHUTDOWN)" },
            new[] { "N1L1M7(STROBE)" }
        }, PageThrough(objLogicZoneOutputs));
    }

    [Fact]
    public void TheLinkedOutputsViewShowsEachGeneralZoneOnceFiveAPageWithTheGeneralAlarmFirst()
    {
        TreeNode objGeneralZones = Choose("N1L1D2(HALL SMOKE)").Nodes[0].Nodes[0];
        Assert.Equal(new[] { new[] { "General Alarm", "FIRST FLOOR", "SECOND FLOOR", "PLANT ROOM", "Z4" }, new[] { "Z5", "Z6" } }, PageThrough(objGeneralZones));
    }
}
