/*
 * Checks that equations written with lower-case labels, spaces after commas, a loop 10 device and
 * lower-case zone ranges still link inputs to outputs both ways, and that the linked-inputs view
 * captions outputs with their address.
 */
using System.Linq;
using BusinessLogic;
using Globals;
using Xunit;

/// <summary>
/// Equations written by hand: labels in lower case, a space after a comma, a device on loop 10 and
/// a range of lower-case zones. L1M7 is set off by ZL5 and ZT3; L1D2 is named in ZL6, and its zone
/// Z1 in the range of ZL7.
/// </summary>
public class HandWrittenEquationTests : SimulatorWindowTest
{
    /// <summary>
    /// The mapping rows give L1M7, device type 2 address 7, logic zone 5 (mapped type 17) and
    /// trouble zone 3 (mapped type 18). The device row adds L10D1 on loop 10.
    /// </summary>
    public HandWrittenEquationTests() : base(
        "INSERT INTO SystemDeviceData VALUES (0,0,1,10,1,1,1,'ANNEX SMOKE','');" +
        "INSERT INTO LogicEquations VALUES (0,1,0,5,'OR(L1D1, L1M1, L10D1, RANGE(z3,z4), zf1, zl1, l1m6)','Written by hand');" +
        "INSERT INTO TroubleEquations VALUES (0,1,0,3,'OR(L1D2, t4, zt1)','Written by hand');" +
        "INSERT INTO DevicePointMappingList VALUES (0,0,1,1,2,7,17,5),(0,0,1,1,2,7,18,3);" +
        "INSERT INTO LogicEquations VALUES (0,1,0,6,'OR(L1D3, l1d2)',''),(0,1,0,7,'AND(L1M1,RANGE(z1,z2))','');")
    {
    }

    private static IODevice Device(string strLabel)
    {
        // Always loop 1, so the loop 10 device is reached only through the equations.
        return new CLinkedIPOPDevices().GetIOInformation(1, 0, 0, 1).Single(objDevice => objDevice.Label == strLabel);
    }

    [Fact]
    public void AnOutputDeviceIsLinkedToEveryLabelOfItsEquationsWhateverTheirCaseAndSpacing()
    {
        LinkedIPDevices objLinked = new CLinkedIPOPDevices().GetLinkedIPDevicesForIOPDevice(Device("L1M7"));

        LILogicZone objLogic = Assert.Single(objLinked.LogicZoneList.Cast<LILogicZone>());
        // "L10D1" matches even though it is written alongside one-digit-loop labels, and "l1m6" in
        // the same equation is treated as an output.
        Assert.Equal(new[] { "L10D1:ANNEX SMOKE", "L1D1:LOBBY SMOKE", "L1M1:PULL STATION" },
            objLogic.InputDeviceList.Cast<IPDevice>().Select(objDevice => objDevice.IPLabel + ":" + objDevice.CustomLabel).OrderBy(strLabel => strLabel));
        // RANGE(z3,z4) gives the zones Z3 and Z4 in upper case.
        Assert.Equal(new[] { "Z3", "Z4" }, objLogic.GeneralZoneList.Cast<LIGeneralZones>().Select(objZone => objZone.GZLabel).OrderBy(strLabel => strLabel));
        Assert.Equal("ZF1", Assert.Single(objLogic.SplFunctionZoneList.Cast<LISplFunctionZones>()).SPLFZLabel);
        Assert.Equal("ZL1", Assert.Single(objLogic.LogicZoneList.Cast<LILogicZone>()).Label);
        Assert.Equal("L1M6", Assert.Single(objLogic.OutputDeviceList.Cast<OPDevice>()).OPLabel);

        LITroubleZone objTrouble = Assert.Single(objLinked.TroubleZoneList.Cast<LITroubleZone>());
        // "t4" links the system trouble T4 and "zt1" links the trouble zone ZT1.
        Assert.Equal("T4", Assert.Single(objTrouble.SystemTroubleList.Cast<LISystemTrouble>()).Label);
        Assert.Equal("ZT1", Assert.Single(objTrouble.TroubleZoneList.Cast<LITroubleZone>()).Label);
    }

    [Fact]
    public void AnInputDeviceFindsTheEquationsThatNameItOrItsZoneWhateverTheirCaseAndSpacing()
    {
        LinkedOPDevices objLinked = new CLinkedIPOPDevices().GetLinkedOpDevicesForIPDevice(Device("L1D2"));

        // ZL1 comes from the sample job and ZL6 from the lower-case "l1d2".
        Assert.Equal(new[] { "ZL1", "ZL6" }, objLinked.LogicZonesList.Cast<LOLogicZone>().Select(objZone => objZone.LZLabel));
        LOGeneralZones objFirstFloor = objLinked.GeneralZonesList.Cast<LOGeneralZones>().Single(objZone => objZone.GZLabel == "Z1");
        // ZL7 names Z1 only through RANGE(z1,z2).
        Assert.Equal(new[] { "ZL3", "ZL7" }, objFirstFloor.LogicZonesList.Cast<LOLogicZone>().Select(objZone => objZone.LZLabel));
    }

    [Fact]
    public void TheLinkedInputsViewCaptionsTheOutputsOfALogicZoneWithTheirAddress()
    {
        // Captions carry the node prefix and the custom label in parentheses, as in
        // "N1L1M7(STROBE)".
        System.Windows.Forms.TreeNode objOutputs = Node(Node(Choose("N1L1M7(STROBE)").Nodes, "ZL5").Nodes, "Output Devices");
        objOutputs.Expand();
        Assert.Equal(new[] { "N1L1M6(FAN SHUTDOWN)" }, Texts(objOutputs));
    }
}
