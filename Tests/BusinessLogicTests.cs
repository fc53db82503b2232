/*
 * Runs CLinkedIPOPDevices against the sample job that JobDatabaseTest builds. The tests cover
 * panels, loops, device types, the devices of a loop with their zones, and the linking of inputs
 * to outputs and back. They also check that CDALOperator's transactions undo or keep inserted
 * rows, and that a missing job file fails.
 */
using System.Collections;
using System.Data.Common;
using System.IO;
using System.Linq;
using BusinessLogic;
using Globals;
using Xunit;

public class BusinessLogicTests : JobDatabaseTest
{
    /// <summary>
    /// Sorting lets the assertion ignore the order in which the lists come back.
    /// </summary>
    private static string[] Sorted(System.Collections.Generic.IEnumerable<string> labels)
    {
        return labels.OrderBy(strLabel => strLabel).ToArray();
    }

    private static IODevice Device(string strLabel)
    {
        // The loop is read from the label's second character, so "L2D1" reads loop 2 of node 1,
        // network 0, port 0. This only works for one-digit loops.
        return new CLinkedIPOPDevices().GetIOInformation(1, 0, 0, int.Parse(strLabel.Substring(1, 1))).Single(objDevice => objDevice.Label == strLabel);
    }

    [Fact]
    public void TheSampleJobIsASupportedVersion()
    {
        Assert.True(new CLinkedIPOPDevices().IsDBVersionSupported());
    }

    [Fact]
    public void ReadPanelIdsListsThePanelsAndDropsTheNetworksOwnRow()
    {
        // Assert.Single fails unless exactly one panel comes back.
        PanelInfo objPanel = Assert.Single(new CLinkedIPOPDevices().ReadPanelIds());
        Assert.Equal(1, objPanel.NodeID);
        Assert.Equal(NodeType.NFS_640, objPanel.NodeTypeID);
        Assert.Equal("SAMPLE JOB PANEL", objPanel.PanelSystemLabel);
        Assert.Equal(22, objPanel.DbRevisionMajor);
    }

    [Fact]
    public void ReadLoopInformationListsOnlyTheInstalledLoops()
    {
        LoopInfo[] objLoops = new CLinkedIPOPDevices().ReadLoopInformation(1, 0, 0);
        Assert.Equal(new[] { 1, 2 }, objLoops.Select(objLoop => objLoop.LoopNumber));
        Assert.Equal("Loop : 2", objLoops[1].LoopLabel);
    }

    [Fact]
    public void DeviceTypesDecideInputModuleAndFireAndAnUnknownTypeCountsAsAll()
    {
        CLinkedIPOPDevices objLinked = new CLinkedIPOPDevices();
        DeviceTypeID[] objTypes = objLinked.UpdateDeviceTypeIDData();
        // 1 smoke detector, 2 non-fire detector, 3 monitor module, 4 control module, 99 unknown
        Assert.Equal(new[] { true, true, true, false, true }, new[] { 1, 2, 3, 4, 99 }.Select(intType => objLinked.IsInputDevice(intType, objTypes)));
        Assert.Equal(new[] { false, false, true, false, true }, new[] { 1, 2, 3, 4, 99 }.Select(intType => objLinked.IsInputModule(intType, objTypes)));
        Assert.Equal(new[] { true, false, true, false, true }, new[] { 1, 2, 3, 4, 99 }.Select(intType => objLinked.IsFireDevice(intType, objTypes)));
    }

    [Fact]
    public void GetIOInformationListsTheLoopsDevicesInTreeOrderWithTheirZones()
    {
        IODevice[] objDevices = new CLinkedIPOPDevices().GetIOInformation(1, 0, 0, 1);
        // Outputs M2 to M7 come first, then detectors D1 to D3, then the input module M1 last.
        Assert.Equal(new[] { "L1M2", "L1M3", "L1M4", "L1M5", "L1M6", "L1M7", "L1D1", "L1D2", "L1D3", "L1M1" }, objDevices.Select(objDevice => objDevice.Label));

        // Index 6 is L1D1, the first detector after the six outputs.
        IODevice objLobby = objDevices[6];
        Assert.Equal(new object[] { 1, 0, 0, 1, 1, "LOBBY SMOKE", "MAIN ENTRANCE", true, false, true },
            new object[] { objLobby.NodeID, objLobby.NetWorkID, objLobby.PortID, objLobby.LoopNumber, objLobby.IDeviceNumber,
                objLobby.CustomeLabel, objLobby.ExtendedDefLabel, objLobby.IsInput, objLobby.IsInputModule, objLobby.IsFire });
        LOGeneralZones[] objZones = objLobby.GenZoneArrayList.Cast<LOGeneralZones>().ToArray();
        // The custom and extended labels are filled in after GetIOInformation's own step. Z2 has
        // an empty extended label.
        Assert.Equal(new[] { "Z1:FIRST FLOOR:NORTH WING:1", "Z2:SECOND FLOOR::2" }, objZones.Select(objZone => objZone.GZLabel + ":" + objZone.CustLabel + ":" + objZone.ExtLabel + ":" + objZone.multiple));
        Assert.Equal(1, objZones[0].NodeID);
        Assert.Equal("R1", Assert.IsType<LOReleasingZones>(Assert.Single(objLobby.RelZoneArrayList)).RZLabel);
        Assert.Equal("ZF1", Assert.IsType<LOSPLFunctionZones>(Assert.Single(objLobby.SplFuncZoneArrayList)).SPLFZLabel);
        // Index 9 is L1M1 and index 8 is L1D3, the non-fire detector.
        Assert.True(objDevices[9].IsInputModule);
        Assert.False(objDevices[8].IsFire);

        // Index 2 is L1M4, an output, so its zones are the LI classes.
        IODevice objDoorHolder = objDevices[2];
        Assert.False(objDoorHolder.IsInput);
        Assert.Equal("FIRST FLOOR", Assert.IsType<LIGeneralZones>(Assert.Single(objDoorHolder.GenZoneArrayList)).CustLabel);
        Assert.Equal("ZL2", Assert.IsType<LILogicZone>(Assert.Single(objDoorHolder.LogicZoneList)).Label);
        Assert.Equal(2, Assert.IsType<LITroubleZone>(Assert.Single(objDoorHolder.TroubleZoneList)).TZNum);
    }

    [Fact]
    public void AFireDetectorIsLinkedToTheOutputsOfEachOfItsZonesAndOfTheEquationsThatNameIt()
    {
        LinkedOPDevices objLinked = new CLinkedIPOPDevices().GetLinkedOpDevicesForIPDevice(Device("L1D1"));

        Assert.Equal("LOBBY SMOKE", objLinked.CustLabel);
        LOGeneralZones[] objZones = objLinked.GeneralZonesList.Cast<LOGeneralZones>().ToArray();
        // The general alarm zone Z0 is added for a fire device.
        Assert.Equal(new[] { "Z1", "Z2", "Z0" }, objZones.Select(objZone => objZone.GZLabel));
        Assert.Equal("General Alarm", objZones[2].CustLabel);
        Assert.Equal("L1M5", Assert.Single(objZones[2].OPDevicesList.Cast<OPDevice>()).OPLabel);
        Assert.Equal(new[] { "L1M2", "L1M4" }, objZones[0].OPDevicesList.Cast<OPDevice>().Select(objDevice => objDevice.OPLabel));
        LOLogicZone objZoneLogic = Assert.Single(objZones[0].LogicZonesList.Cast<LOLogicZone>());
        Assert.Equal("ZL3", objZoneLogic.LZLabel);
        Assert.Equal("L1M6", Assert.Single(objZoneLogic.OPDevicesList.Cast<OPDevice>()).OPLabel);

        LOReleasingZones objReleasing = Assert.Single(objLinked.ReleasingZonesList.Cast<LOReleasingZones>());
        Assert.Equal("RELEASE SOLENOID", Assert.Single(objReleasing.OPDevicesList.Cast<OPDevice>()).CustomLabel);
        LOSPLFunctionZones objSplFunction = Assert.Single(objLinked.SplFuncZonesList.Cast<LOSPLFunctionZones>());
        Assert.Equal("L1M6", Assert.Single(objSplFunction.OPDevicesList.Cast<OPDevice>()).OPLabel);
        Assert.Equal("ZL3", Assert.Single(objSplFunction.LogicZonesList.Cast<LOLogicZone>()).LZLabel);

        LOLogicZone objLogic = Assert.Single(objLinked.LogicZonesList.Cast<LOLogicZone>());
        Assert.Equal("AND(L1D1,L1D2)", objLogic.LogicEquation);
        Assert.Equal("L1M2", Assert.Single(objLogic.OPDevicesList.Cast<OPDevice>()).OPLabel);
        LOTroubleZone objTrouble = Assert.Single(objLinked.TroubleZonesList.Cast<LOTroubleZone>());
        Assert.Equal("ZT1", objTrouble.TZLabel);
        Assert.Equal("L1M5", Assert.Single(objTrouble.OPDevicesList.Cast<OPDevice>()).OPLabel);
        // The base class records the last status message through Shared's delegate.
        Assert.Equal("Ready.", LastStatusMessage);
    }

    [Fact]
    public void ANonFireDetectorGetsNoGeneralAlarmZoneAndEachCallAnswersOnlyItsOwnKind()
    {
        LinkedOPDevices objLinked = new CLinkedIPOPDevices().GetLinkedOpDevicesForIPDevice(Device("L1D3"));
        Assert.Equal(new[] { "Z3:PLANT ROOM", "Z9:" }, objLinked.GeneralZonesList.Cast<LOGeneralZones>().Select(objZone => objZone.GZLabel + ":" + objZone.CustLabel));

        // Each call returns null for a device of the wrong direction.
        Assert.Null(new CLinkedIPOPDevices().GetLinkedIPDevicesForIOPDevice(Device("L1D3")));
        Assert.Null(new CLinkedIPOPDevices().GetLinkedOpDevicesForIPDevice(Device("L1M4")));
    }

    [Fact]
    public void AControlModuleIsLinkedToTheInputsOfItsZonesAndEquationsWithRangesAndSystemTroubles()
    {
        LinkedIPDevices objLinked = new CLinkedIPOPDevices().GetLinkedIPDevicesForIOPDevice(Device("L1M4"));

        Assert.Equal("WEST CORRIDOR", objLinked.ExtLabel);
        LIGeneralZones objZone = Assert.Single(objLinked.GeneralZoneList.Cast<LIGeneralZones>());
        Assert.Equal(new[] { "L1D1", "L1D2", "L2D1" }, Sorted(objZone.InputDeviceList.Cast<IPDevice>().Select(objDevice => objDevice.IPLabel)));

        LILogicZone objLogic = Assert.Single(objLinked.LogicZoneList.Cast<LILogicZone>());
        // RANGE(L2D1,L2D3) expands to the three loop 2 detectors listed below.
        Assert.Equal("OR(ZL1,RANGE(L2D1,L2D3))", objLogic.LogicEquation);
        Assert.Equal("Lobby logic or any loop 2 detector", objLogic.LogicEqComment);
        Assert.Equal(new[] { "L2D1:OFFICE SMOKE", "L2D2:STORE SMOKE", "L2D3:LAB SMOKE" },
            Sorted(objLogic.InputDeviceList.Cast<IPDevice>().Select(objDevice => objDevice.IPLabel + ":" + objDevice.CustomLabel)));
        Assert.Equal("AND(L1D1,L1D2)", Assert.Single(objLogic.LogicZoneList.Cast<LILogicZone>()).LogicEquation);

        LITroubleZone objTrouble = Assert.Single(objLinked.TroubleZoneList.Cast<LITroubleZone>());
        Assert.Equal(new[] { "T1", "T2", "T3" }, objTrouble.SystemTroubleList.Cast<LISystemTrouble>().Select(objSystem => objSystem.Label));
        Assert.Equal("ZT1", Assert.Single(objTrouble.TroubleZoneList.Cast<LITroubleZone>()).Label);
    }

    [Fact]
    public void TheGeneralAlarmZoneHoldsEveryFireInputOnceAndATroubleZoneItsDevicesAndSystemTroubles()
    {
        LinkedIPDevices objLinked = new CLinkedIPOPDevices().GetLinkedIPDevicesForIOPDevice(Device("L1M5"));

        LIGeneralZones objAlarm = Assert.Single(objLinked.GeneralZoneList.Cast<LIGeneralZones>());
        // L1D3, the non-fire detector, is missing, and the fire input module L1M1 is included.
        // Each label appears once.
        Assert.Equal(new[] { "L1D1", "L1D2", "L1M1", "L2D1", "L2D2", "L2D3" }, Sorted(objAlarm.InputDeviceList.Cast<IPDevice>().Select(objDevice => objDevice.IPLabel)));
        LITroubleZone objTrouble = Assert.Single(objLinked.TroubleZoneList.Cast<LITroubleZone>());
        Assert.Equal("L1D1", Assert.Single(objTrouble.InputDeviceList.Cast<IPDevice>()).IPLabel);
        Assert.Equal("T5", Assert.Single(objTrouble.SystemTroubleList.Cast<LISystemTrouble>()).Label);
    }

    [Fact]
    public void InsertedRowsAreUndoneByARollbackAndKeptByACommit()
    {
        // The [pVersion] placeholder is bound by position to the one parameter given.
        string strInsert = "INSERT INTO Globals (VersionNo) VALUES ([pVersion])";
        CDALOperator.BeginTransaction();
        Assert.Equal(1, CDALOperator.InsertData(strInsert, new[] { IntegerParameter("@pVersion", 30) }));
        // The sample job has one Globals row, so the uncommitted insert makes two.
        Assert.Equal(2, CDALOperator.ExecuteScalar("SELECT COUNT(*) FROM Globals"));
        CDALOperator.RollBackTransaction();
        Assert.Equal(1, CDALOperator.ExecuteScalar("SELECT COUNT(*) FROM Globals"));

        CDALOperator.BeginTransaction();
        CDALOperator.InsertData(strInsert, new[] { IntegerParameter("@pVersion", 30) });
        CDALOperator.CommitTransaction();
        // Only the committed row has VersionNo 30.
        Assert.Equal(1, CDALOperator.ExecuteScalar("SELECT COUNT(*) FROM Globals WHERE VersionNo = 30"));
    }

    [Fact]
    public void AJobPathThatDoesNotExistFailsWithAnOleDbErrorAndMakesNoFile()
    {
        string strMissing = Path.Combine(Path.GetTempPath(), "NoSuchVerifireJob.mdb");
        CDALOperator.setFilePath(strMissing);
        DbException objError = Assert.ThrowsAny<DbException>(() => new CLinkedIPOPDevices().ReadPanelIds());
        // The type is compared by name, just as the base class reaches OLE DB types only through
        // the program's assembly.
        Assert.Equal("System.Data.OleDb.OleDbException", objError.GetType().FullName);
        // Opening a missing path fails without creating the file.
        Assert.False(File.Exists(strMissing));
    }
}

public class OldJobTests : JobDatabaseTest
{
    /// <summary>
    /// The extra SQL lowers the job version below 22.
    /// </summary>
    public OldJobTests() : base("UPDATE Globals SET VersionNo = 21.5;")
    {
    }

    [Fact]
    public void AJobBelowVersion22IsNotSupported()
    {
        Assert.False(new CLinkedIPOPDevices().IsDBVersionSupported());
    }
}
