/*
 * Builds zone-to-output-device lists for releasing, special function, logic and trouble zones, and
 * finds the logic and trouble equations that refer to an IO device. Every device lookup runs the
 * same three-table join of DevicePointMappingList, SystemDeviceData and DeviceTypeID, keeps output
 * modules only, and differs only in the MappedType value and the zone number matched against
 * MappedSubAddress. Special function zones flow through UpdateSplFunctionZoneList, which fills in
 * their logic zones through UpdateLogicZoneList, then UpdateOPDevices, then the LOLogicZone
 * overload of UpdateOPDevicesList, and then their own devices. Logic and trouble zones are cached
 * in the hashtable fields ObjLogicZoneHashTable and ObjTroubleZoneHashTable, so a zone whose key
 * is already stored reuses that entry's device list instead of querying again. Every list is an
 * ArrayList, and each item carries a 1-based multiple counter in the order rows were accepted.
 */
#region NameSpaces to be Included
using System;
using System.Collections;
using System.Data;
using Globals;
using DataAccessLayer;
#endregion
namespace BusinessLogic
{
    public partial class CLinkedIPOPDevices
    {
        #region Supporting Functions
        /// <summary>
        /// This function return list OPDevices
        /// </summary>
        /// <param name="objReleasingZone">Releasing zone object</param>
        /// <returns>List of OPDevices</returns>
        private ArrayList UpdateOPDevicesList(LOReleasingZones objReleasingZone)
        {
            IDataReader objSqlConnRd = null;
            try
            {
                int ReleasingZoneNo;
                OPDevice objOPDevice;
                ArrayList ObjOPDevicesList = new ArrayList();
                // 1-based position of each device in the returned list, stored on it as multiple:
                // the first row read gets 1, the third row gets 3.
                int i = 1;
                // Network, port and node come from the releasing zone; they filter the query and
                // are also copied onto every device, so the devices carry the zone's address
                // rather than values read from the row.
                int NodeId = objReleasingZone.NodeID;
                int NetWorkId = objReleasingZone.NetWorkID;
                int PortId = objReleasingZone.PortID;
                ReleasingZoneNo = objReleasingZone.RZNumber;
                // Matches mapping rows with DeviceType 2 and MappedType 5 whose MappedSubAddress
                // equals the releasing zone number on this network, port and node, joined to
                // SystemDeviceData on all six key columns and to DeviceTypeID so only output
                // modules remain. The ids are ints, so concatenating them puts only digits into
                // the text; there is no ORDER BY, so row order is whatever the database returns.
                objSqlConnRd = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceAddress,"
                    + "DevicePointMappingList.LoopSelection,SystemDeviceData.DeviceLabel,"
                    + "SystemDeviceData.ExtendedLabel "
                    + "FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID "
                    + "WHERE (((DevicePointMappingList.NetworkID)=" + NetWorkId + ") AND ((DevicePointMappingList.PortID)=" + PortId + ") AND "
                    + "((DevicePointMappingList.NodeAddress)=" + NodeId + ") AND (DevicePointMappingList.DeviceType)=2 "
                    + "AND (DevicePointMappingList.MappedType)=5"
                    + " AND (DevicePointMappingList.MappedSubAddress)=" + ReleasingZoneNo + " "
                    + "AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) AND "
                    + "((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) AND "
                    + "((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) AND "
                    + "((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) AND "
                    + "((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) "
                    + "AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) "
                    + "AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) "
                    + "AND (DeviceTypeID.IsOutputModule = True))");

                while (objSqlConnRd.Read())
                {
                    objOPDevice = new OPDevice();
                    // int.Parse throws FormatException when DeviceAddress is not numeric, and a
                    // null column converts to an empty string that fails the same way; the
                    // exception ends the whole method.
                    objOPDevice.OPNumber = int.Parse(objSqlConnRd["DeviceAddress"].ToString());
                    // The label is the loop then the module address: loop 2 with address 14 gives
                    // L2M14.
                    objOPDevice.OPLabel = ("L" + objSqlConnRd["LoopSelection"].ToString()) +
                        ("M" + objSqlConnRd["DeviceAddress"].ToString());
                    objOPDevice.NodeID = NodeId;
                    objOPDevice.NetWorkID = NetWorkId;
                    objOPDevice.PortID = PortId;
                    objOPDevice.CustomLabel = objSqlConnRd["DeviceLabel"].ToString();
                    objOPDevice.ExtLabel = objSqlConnRd["ExtendedLabel"].ToString();
                    objOPDevice.multiple = i;
                    ObjOPDevicesList.Add(objOPDevice);
                    i = i + 1;
                }

                // Closes the reader once every row has become a device; a query with no rows still
                // returns an empty list.
                objSqlConnRd.Close();
                return ObjOPDevicesList;
            }

            catch (Exception exp)
            {
                // Any failure from the query, from reading or from int.Parse reaches the caller as
                // the same exception object.
                throw exp;
            }
        }
        /// <summary>
        /// This function gets List of SPLFunctionZones
        /// </summary>
        /// <param name="SplFunctionZoneList">List of SPLFunctionZones</param>
        /// <returns>List of SPLFunctionZones </returns>
        private ArrayList UpdateSplFunctionZoneList(ArrayList SplFunctionZoneList)
        {
            try
            {
                // Returns a new list holding the same zones in input order, each with its logic
                // zones and output devices filled in; an empty input gives an empty list, and a
                // null input fails at Count.
                ArrayList SplFunctionZoneListtemp = new ArrayList();
                LOSPLFunctionZones[] objSPLFunctionZones = new LOSPLFunctionZones[SplFunctionZoneList.Count];
                // CopyTo into a typed array requires every element of the input list to be an
                // LOSPLFunctionZones.
                SplFunctionZoneList.CopyTo(objSPLFunctionZones);
                for (int i = 0; i < objSPLFunctionZones.Length; i++)
                {
                    LOSPLFunctionZones obj = objSPLFunctionZones[i];
                    // Logic zones are resolved before the zone's own devices; this call also adds
                    // entries to ObjLogicZoneHashTable, so a logic zone met here is reused by
                    // later calls that share the table.
                    obj.LogicZonesList = this.UpdateLogicZoneList(obj);
                    // Devices mapped to the special function zone itself, with MappedType 4, kept
                    // apart from the devices reached through its logic zones.
                    obj.OPDevicesList = this.GetOPDevicesForSPLFuncZones(obj);
                    SplFunctionZoneListtemp.Add(obj);
                }
                return SplFunctionZoneListtemp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// This function gets List of LogicZone
        /// </summary>
        /// <param name="objSPLFuncZone">Object of SPLFunctionZone</param>
        /// <returns>List of LogicZone</returns>
        private ArrayList UpdateLogicZoneList(LOSPLFunctionZones objSPLFuncZone)
        {
            IDataReader DatareaderRZ = null;
            try
            {
                // Finds the logic equations that name the special function zone's label, either
                // directly or through a RANGE function, turns each into an LOLogicZone, gets the
                // zones' output devices through the shared cache, and returns zones taken from
                // that cache.
                LOLogicZone objLogicZone;
                ArrayList LogicZoneList = new ArrayList();
                // The search stays within the special function zone's own network, port and node.
                int nodeid = objSPLFuncZone.NodeID;
                int networkid = objSPLFuncZone.NetWorkID;
                int portid = objSPLFuncZone.PortID;
                string LZLabel = objSPLFuncZone.SPLFZLabel;
                // LIKE pattern %label% with single quotes doubled so the label fits inside the
                // quoted literal; label SF1 gives %SF1%, and a null label gives %%, which matches
                // any non-null equation.
                string Label = "%" + (LZLabel ?? string.Empty).Replace("'", "''") + "%";
                // Second pattern brings in every equation containing RANGE, so equations that
                // reach the label only through a range function still get to the range check
                // below.
                string Label1 = "%RANGE%";
                string LogicEquation;
                bool LZpresent;

                // The LIKE conditions are only a coarse prefilter; each row returned is tested
                // again below before it becomes a zone.
                DatareaderRZ = CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment FROM LogicEquations WHERE NetworkID=" + networkid + " AND NodeAddress=" + nodeid + " AND (LogicEquation LIKE '" + Label + "' OR LogicEquation LIKE '" + Label1 + "')AND PortID=" + portid + "");
                while (DatareaderRZ.Read())
                {
                    LogicEquation = DatareaderRZ["LogicEquation"].ToString();
                    // A substring hit from LIKE is not enough on its own; this test decides
                    // whether the equation text refers to the label.
                    LZpresent = this.IsLogicZonePresent(LogicEquation, LZLabel);

                    if (LZpresent == false)
                        LZpresent = this.IsDevicePresentInRangeFunction(LogicEquation, LZLabel, false, true, false, false, null);

                    if (LZpresent == true)
                    {
                        objLogicZone = new LOLogicZone();
                        // intLZNumber and the ZL label both come from the LogicZone column, so 7
                        // gives ZL7; node, network and port come from the row, not from the
                        // special function zone.
                        objLogicZone.intLZNumber = int.Parse((DatareaderRZ["LogicZone"]).ToString());
                        objLogicZone.LZLabel = "ZL" + DatareaderRZ["LogicZone"].ToString();
                        objLogicZone.LogicEquation = DatareaderRZ["LogicEquation"].ToString();
                        objLogicZone.NodeID = int.Parse(DatareaderRZ["NodeAddress"].ToString());
                        objLogicZone.NetWorkID = int.Parse(DatareaderRZ["NetworkID"].ToString());
                        objLogicZone.PortID = int.Parse(DatareaderRZ["PortID"].ToString());
                        objLogicZone.LogicEqComment = DatareaderRZ["Comment"].ToString();
                        LogicZoneList.Add(objLogicZone);
                    }
                }
                DatareaderRZ.Close();
                // Attaches output devices to each zone through the cache and hands back a list of
                // copies, one per zone, in the same order.
                LogicZoneList = this.UpdateOPDevices(LogicZoneList);
                LOLogicZone[] LogicZoneListLenth = new LOLogicZone[LogicZoneList.Count];
                LogicZoneList.CopyTo(LogicZoneListLenth);
                // The list is emptied and rebuilt from the copies, split by whether their key is
                // already in the cache table.
                LogicZoneList.Clear();
                ArrayList TempLogicZoneList = new ArrayList();
                // Each zone is looked up by the key N + NodeID + LZNumber + LZLabel, which
                // concatenates as text: node 1, zone 7, label ZL7 give N17ZL7. A zone with no
                // entry is kept and cached; a zone whose key is present is replaced by the cached
                // instance and its earlier device list.
                for (int i = 0; i < LogicZoneListLenth.Length; i++)
                {
                    if (!ObjLogicZoneHashTable.Contains("N" + LogicZoneListLenth[i].NodeID + LogicZoneListLenth[i].LZNumber + LogicZoneListLenth[i].LZLabel))
                    {
                        LogicZoneList.Add(LogicZoneListLenth[i]);
                        ObjLogicZoneHashTable.Add("N" + LogicZoneListLenth[i].NodeID +
                            LogicZoneListLenth[i].LZNumber + LogicZoneListLenth[i].LZLabel,
                            LogicZoneListLenth[i]);
                    }
                    else
                    {
                        LOLogicZone objLogicZoneTemp = (LOLogicZone)ObjLogicZoneHashTable["N" + LogicZoneListLenth[i].NodeID +
                            LogicZoneListLenth[i].LZNumber + LogicZoneListLenth[i].LZLabel];
                        TempLogicZoneList.Add(objLogicZoneTemp);
                    }
                }
                // Zones replaced by cached instances are appended after the kept ones, so the
                // result can be ordered differently from the query rows.
                for (int k = 0; k < TempLogicZoneList.Count; k++)
                {
                    LogicZoneList.Add(TempLogicZoneList[k]);
                }

                return LogicZoneList;

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// This function gets List OPDevice for SPL Function Zones
        /// </summary>
        /// <param name="objSPLFunctionZones">Object of SPLFunctionZones</param>
        /// <returns>List of OPDevices</returns>
        private ArrayList GetOPDevicesForSPLFuncZones(LOSPLFunctionZones objSPLFunctionZones)
        {
            IDataReader objSqlConnRd = null;
            try
            {
                int ReleasingZoneNo;
                OPDevice objOPDevice;
                ArrayList ObjOPDevicesList = new ArrayList();
                // Numbers the devices from 1 in row order, as in the releasing zone query.
                int i = 1;
                int NodeId = objSPLFunctionZones.NodeID;
                int NetWorkId = objSPLFunctionZones.NetWorkID;
                int PortId = objSPLFunctionZones.PortID;
                // The variable named ReleasingZoneNo holds the special function zone number here,
                // and the query matches it against MappedSubAddress.
                ReleasingZoneNo = objSPLFunctionZones.SPLFZNumber;
                // Same join and output-module filter as the releasing zone query, but with
                // MappedType 4.
                objSqlConnRd = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceAddress,"
                    + "DevicePointMappingList.LoopSelection,SystemDeviceData.DeviceLabel,"
                    + "SystemDeviceData.ExtendedLabel "
                    + "FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID "
                    + "WHERE (((DevicePointMappingList.NetworkID)=" + NetWorkId + ") AND ((DevicePointMappingList.PortID)=" + PortId + ") AND "
                    + "((DevicePointMappingList.NodeAddress)=" + NodeId + ") AND (DevicePointMappingList.DeviceType)=2 "
                    + "AND (DevicePointMappingList.MappedType)=4"
                    + " AND (DevicePointMappingList.MappedSubAddress)=" + ReleasingZoneNo + " "
                    + "AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) AND "
                    + "((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) AND "
                    + "((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) AND "
                    + "((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) AND "
                    + "((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) "
                    + "AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) "
                    + "AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) "
                    + "AND (DeviceTypeID.IsOutputModule = True))");

                while (objSqlConnRd.Read())
                {
                    objOPDevice = new OPDevice();
                    objOPDevice.OPNumber = int.Parse(objSqlConnRd["DeviceAddress"].ToString());
                    // Loop then module address, so loop 1 with address 3 gives L1M3.
                    objOPDevice.OPLabel = ("L" + objSqlConnRd["LoopSelection"].ToString()) +
                        ("M" + objSqlConnRd["DeviceAddress"].ToString());
                    // Every device gets the special function zone's network, port and node rather
                    // than values from the row.
                    objOPDevice.NodeID = NodeId;
                    objOPDevice.NetWorkID = NetWorkId;
                    objOPDevice.PortID = PortId;
                    objOPDevice.CustomLabel = objSqlConnRd["DeviceLabel"].ToString();
                    objOPDevice.ExtLabel = objSqlConnRd["ExtendedLabel"].ToString();
                    objOPDevice.multiple = i;
                    ObjOPDevicesList.Add(objOPDevice);
                    i = i + 1;
                }

                // With no matching rows, the list comes back empty.
                objSqlConnRd.Close();
                return ObjOPDevicesList;
            }

            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// This function gets List LogicZone for IO Device
        /// </summary>
        /// <param name="objIODevices">Object of IODevices</param>
        /// <returns>List of LogicZone</returns>
        private ArrayList GetLogicZones(IODevice objIODevices)
        {
            IDataReader DatareaderRZ = null;
            try
            {
                LOLogicZone objLogicZone;
                ArrayList LogicZoneList = new ArrayList();
                // Only the node comes from the IO device; network and port are fixed at 0, so
                // equations are searched on network 0, port 0 of that node.
                int nodeid = objIODevices.NodeID;
                int networkid = 0;
                int portid = 0;
                // Counts accepted zones only; rows rejected by the checks below do not advance it,
                // so the first match is 1 even when it was the third row read.
                int i = 1;
                string LZLabel = objIODevices.Label;
                // Same pattern building as for special function zones, from the IO device label; a
                // null label again yields %%.
                string Label = "%" + (LZLabel ?? string.Empty).Replace("'", "''") + "%";
                string Label1 = "%RANGE%";
                string LogicEquation;
                bool LZpresent;

                DatareaderRZ = CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment FROM LogicEquations WHERE NetworkID=" + networkid + " AND NodeAddress=" + nodeid + " AND (LogicEquation LIKE '" + Label + "' OR LogicEquation LIKE '" + Label1 + "') AND PortID=" + portid + "");
                while (DatareaderRZ.Read())
                {
                    LogicEquation = DatareaderRZ["LogicEquation"].ToString();
                    // Direct reference to the device label is tested first; the range check runs
                    // only when this returns false.
                    LZpresent = this.IsLogicZonePresent(LogicEquation, LZLabel);

                    if (LZpresent == false)
                        LZpresent = this.IsDevicePresentInRangeFunction(LogicEquation, LZLabel, false, false, true, false, objIODevices);

                    if (LZpresent == true)
                    {
                        objLogicZone = new LOLogicZone();
                        objLogicZone.intLZNumber = int.Parse((DatareaderRZ["LogicZone"]).ToString());
                        objLogicZone.LZLabel = "ZL" + DatareaderRZ["LogicZone"].ToString();
                        objLogicZone.LogicEquation = DatareaderRZ["LogicEquation"].ToString();
                        objLogicZone.NodeID = int.Parse(DatareaderRZ["NodeAddress"].ToString());
                        objLogicZone.NetWorkID = int.Parse(DatareaderRZ["NetworkID"].ToString());
                        objLogicZone.PortID = int.Parse(DatareaderRZ["PortID"].ToString());
                        objLogicZone.LogicEqComment = DatareaderRZ["Comment"].ToString();
                        // Unlike UpdateLogicZoneList, this method numbers the zones, attaches no
                        // output devices and leaves the cache table alone.
                        objLogicZone.multiple = i;
                        LogicZoneList.Add(objLogicZone);
                        i = i + 1;
                    }
                }
                DatareaderRZ.Close();
                return LogicZoneList;
            }
            catch (Exception exp)
            {
                // The exception still reaches the caller, and the finally block below runs first.
                throw exp;
            }
            finally
            {
                if (DatareaderRZ != null)
                {
                    // Runs on both the normal and the exception path, after Close on the normal
                    // one; the variable is then cleared.
                    DatareaderRZ.Dispose();
                }
                DatareaderRZ = null;
            }
        }
        /// <summary>
        /// This function gets List of OPDevices
        /// </summary>
        /// <param name="LogicZoneList">LogicZoneList</param>
        /// <returns>List of OPDevices</returns>
        private ArrayList UpdateOPDevices(ArrayList LogicZoneList)
        {
            try
            {
                // Returns one new LOLogicZone per input zone, in input order, each with its output
                // devices set from the cache, querying the database only for keys not yet cached.
                ArrayList LogicZoneListReturn = new ArrayList();
                // CopyTo into a typed array requires every element to be an LOLogicZone; an empty
                // list returns an empty list.
                LOLogicZone[] LogicZoneListLenth = new LOLogicZone[LogicZoneList.Count];
                LogicZoneList.CopyTo(LogicZoneListLenth);
                for (int i = 0; i < LogicZoneListLenth.Length; i++)
                {
                    // Same text key as in UpdateLogicZoneList: N, then NodeID, LZNumber and
                    // LZLabel concatenated, so node 2, zone 9, label ZL9 give N29ZL9.
                    if (!ObjLogicZoneHashTable.Contains("N" + LogicZoneListLenth[i].NodeID + LogicZoneListLenth[i].LZNumber + LogicZoneListLenth[i].LZLabel))
                    {
                        LOLogicZone objLOLogicZone = LogicZoneListLenth[i];
                        // Resolves to the LOLogicZone overload, which matches MappedType 17
                        // against LZNumber; this is the only database access in the method and
                        // runs once per uncached key.
                        objLOLogicZone.OPDevicesList = this.UpdateOPDevicesList(objLOLogicZone);
                        // The incoming zone itself is cached, so later hits on this key get its
                        // device list.
                        ObjLogicZoneHashTable.Add("N" + objLOLogicZone.NodeID +
                            objLOLogicZone.LZNumber + objLOLogicZone.LZLabel,
                            objLOLogicZone);

                        objLOLogicZone.multiple = LogicZoneListLenth[i].multiple;
                        // The caller gets a separate LOLogicZone whose fields copy the cached
                        // zone; list fields such as OPDevicesList are assigned, so the copy refers
                        // to the same lists.
                        LOLogicZone objLogicZoneTemp = new LOLogicZone();
                        objLogicZoneTemp.intLZNumber = objLOLogicZone.intLZNumber;
                        objLogicZoneTemp.LogicEqComment = objLOLogicZone.LogicEqComment;
                        objLogicZoneTemp.LogicEquation = objLOLogicZone.LogicEquation;
                        objLogicZoneTemp.LogicZonesList = objLOLogicZone.LogicZonesList;
                        objLogicZoneTemp.LZLabel = objLOLogicZone.LZLabel;
                        objLogicZoneTemp.LZNumber = objLOLogicZone.LZNumber;
                        objLogicZoneTemp.multiple = objLOLogicZone.multiple;
                        objLogicZoneTemp.NetWorkID = objLOLogicZone.NetWorkID;
                        objLogicZoneTemp.NodeID = objLOLogicZone.NodeID;
                        objLogicZoneTemp.NodeTypeID = objLOLogicZone.NodeTypeID;
                        objLogicZoneTemp.OPDevicesList = objLOLogicZone.OPDevicesList;
                        objLogicZoneTemp.PortID = objLOLogicZone.PortID;
                        objLogicZoneTemp.strLZLabel = objLOLogicZone.strLZLabel;
                        objLogicZoneTemp.TroubleZonesList = objLOLogicZone.TroubleZonesList;
                        LogicZoneListReturn.Add(objLogicZoneTemp);
                    }
                    else
                    {
                        // Cache hit: no query runs, and the copy takes the device list of the zone
                        // cached first under this key.
                        LOLogicZone objLOLogicZone = (LOLogicZone)ObjLogicZoneHashTable["N" + LogicZoneListLenth[i].NodeID +
                            LogicZoneListLenth[i].LZNumber + LogicZoneListLenth[i].LZLabel];
                        LOLogicZone objLogicZoneTemp = new LOLogicZone();
                        objLogicZoneTemp.intLZNumber = objLOLogicZone.intLZNumber;
                        objLogicZoneTemp.LogicEqComment = objLOLogicZone.LogicEqComment;
                        objLogicZoneTemp.LogicEquation = objLOLogicZone.LogicEquation;
                        objLogicZoneTemp.LogicZonesList = objLOLogicZone.LogicZonesList;
                        objLogicZoneTemp.LZLabel = objLOLogicZone.LZLabel;
                        objLogicZoneTemp.LZNumber = objLOLogicZone.LZNumber;
                        // Only multiple comes from the incoming zone, so the copy keeps its own
                        // position while every other field mirrors the cached zone.
                        objLogicZoneTemp.multiple = LogicZoneListLenth[i].multiple;
                        objLogicZoneTemp.NetWorkID = objLOLogicZone.NetWorkID;
                        objLogicZoneTemp.NodeID = objLOLogicZone.NodeID;
                        objLogicZoneTemp.NodeTypeID = objLOLogicZone.NodeTypeID;
                        objLogicZoneTemp.OPDevicesList = objLOLogicZone.OPDevicesList;
                        objLogicZoneTemp.PortID = objLOLogicZone.PortID;
                        objLogicZoneTemp.strLZLabel = objLOLogicZone.strLZLabel;
                        objLogicZoneTemp.TroubleZonesList = objLOLogicZone.TroubleZonesList;
                        LogicZoneListReturn.Add(objLogicZoneTemp);
                    }
                }

                return LogicZoneListReturn;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// This function gets List OPDevice for performing logic
        /// </summary>
        /// <param name="objLogicZone">Object of Logic Zone</param>
        /// <returns>List of OPDevices</returns>
        private ArrayList UpdateOPDevicesList(LOLogicZone objLogicZone)
        {
            IDataReader objSqlConnRd = null;
            try
            {
                int Logiczoneno;
                OPDevice objOPDevice;
                // The logic zone number to match against MappedSubAddress; MappedType is 17 in the
                // query below, which is otherwise the same as the releasing zone query.
                Logiczoneno = objLogicZone.LZNumber;
                int i = 1;
                ArrayList ObjOPDevicesList = new ArrayList();
                // Network, port and node come from the logic zone and are copied onto every device
                // found.
                int NodeId = objLogicZone.NodeID;
                int NetWorkId = objLogicZone.NetWorkID;
                int PortId = objLogicZone.PortID;
                objSqlConnRd = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceAddress,"
                    + "DevicePointMappingList.LoopSelection,SystemDeviceData.DeviceLabel,"
                    + "SystemDeviceData.ExtendedLabel "
                    + "FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID "
                    + "WHERE (((DevicePointMappingList.NetworkID)=" + NetWorkId + ") AND ((DevicePointMappingList.PortID)=" + PortId + ") AND "
                    + "((DevicePointMappingList.NodeAddress)=" + NodeId + ") AND (DevicePointMappingList.DeviceType)=2 "
                    + "AND (DevicePointMappingList.MappedType)=17"
                    + " AND (DevicePointMappingList.MappedSubAddress)=" + Logiczoneno + " "
                    + "AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) AND "
                    + "((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) AND "
                    + "((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) AND "
                    + "((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) AND "
                    + "((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) "
                    + "AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) "
                    + "AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) "
                    + "AND (DeviceTypeID.IsOutputModule = True))");

                while (objSqlConnRd.Read())
                {
                    objOPDevice = new OPDevice();
                    objOPDevice.OPNumber = int.Parse(objSqlConnRd["DeviceAddress"].ToString());
                    // Loop then module address: loop 3 with address 21 gives L3M21.
                    objOPDevice.OPLabel = ("L" + objSqlConnRd["LoopSelection"].ToString()) +
                        ("M" + objSqlConnRd["DeviceAddress"].ToString());
                    objOPDevice.NodeID = NodeId;
                    objOPDevice.NetWorkID = NetWorkId;
                    objOPDevice.PortID = PortId;
                    // Numbers the devices 1, 2, 3 in the order rows are read.
                    objOPDevice.multiple = i;
                    objOPDevice.CustomLabel = objSqlConnRd["DeviceLabel"].ToString();
                    objOPDevice.ExtLabel = objSqlConnRd["ExtendedLabel"].ToString();
                    ObjOPDevicesList.Add(objOPDevice);
                    i = i + 1;
                }

                // No matching rows gives an empty device list rather than null.
                objSqlConnRd.Close();
                return ObjOPDevicesList;
            }

            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// This function gets List TroubleZone for IO Device
        /// </summary>
        /// <param name="objIODevices">Object of IODevices</param>
        /// <returns>List of TroubleZones</returns>
        private ArrayList GetTroubleZones(IODevice objIODevices)
        {
            IDataReader DatareaderTZ = null;
            try
            {
                LOTroubleZone objTroubleZone;
                ArrayList TroubleZoneList = new ArrayList();
                int nodeid = objIODevices.NodeID;
                // As in GetLogicZones, network and port are fixed at 0 and only the node comes
                // from the IO device.
                int networkid = 0;
                int portid = 0;
                // Counts accepted trouble zones only, starting at 1.
                int i = 1;
                string TZLabel = objIODevices.Label;
                // LIKE pattern %label% with single quotes doubled; a null label gives %%.
                string Label = "%" + (TZLabel ?? string.Empty).Replace("'", "''") + "%";
                string Label1 = "%RANGE%";
                string TroubleEquation;
                bool TZpresent;

                // Searches TroubleEquations with the same two LIKE conditions used for logic
                // equations: the device label or any RANGE function.
                DatareaderTZ = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation, TroubleEquations.Comment FROM TroubleEquations WHERE NetworkID=" + networkid + " AND NodeAddress=" + nodeid + " AND (TroubleEquation LIKE '" + Label + "' OR TroubleEquation LIKE '" + Label1 + "')AND PortID=" + portid + "");
                while (DatareaderTZ.Read())
                {
                    TroubleEquation = DatareaderTZ["TroubleEquation"].ToString();
                    // Trouble equations go through the same IsLogicZonePresent test as logic
                    // equations.
                    TZpresent = this.IsLogicZonePresent(TroubleEquation, TZLabel);

                    if (TZpresent == false)
                        TZpresent = this.IsDevicePresentInRangeFunction(TroubleEquation, TZLabel, false, false, true, false, objIODevices);

                    if (TZpresent == true)
                    {
                        objTroubleZone = new LOTroubleZone();
                        objTroubleZone.TZNumber = int.Parse((DatareaderTZ["TroubleZone"]).ToString());
                        // TZNumber and the ZT label both come from the TroubleZone column, so 4
                        // gives ZT4; intTZNumber is not set here.
                        objTroubleZone.TZLabel = "ZT" + DatareaderTZ["TroubleZone"].ToString();
                        objTroubleZone.TroubleEquation = DatareaderTZ["TroubleEquation"].ToString();
                        objTroubleZone.NodeID = int.Parse(DatareaderTZ["NodeAddress"].ToString());
                        objTroubleZone.NetWorkID = int.Parse(DatareaderTZ["NetworkID"].ToString());
                        objTroubleZone.PortID = int.Parse(DatareaderTZ["PortID"].ToString());
                        // multiple advances only when a row is accepted.
                        objTroubleZone.multiple = i;
                        objTroubleZone.TroubleEqComment = DatareaderTZ["Comment"].ToString();
                        TroubleZoneList.Add(objTroubleZone);
                        i = i + 1;
                    }
                }
                // No output devices are attached here; UpdateOPDevicesForTroubleZones does that
                // through ObjTroubleZoneHashTable.
                DatareaderTZ.Close();
                return TroubleZoneList;
            }
            catch (Exception exp)
            {
                // The finally block below runs before the exception reaches the caller.
                throw exp;
            }
            finally
            {
                if (DatareaderTZ != null)
                {
                    // Disposed on every path once the reader was opened, then the variable is
                    // cleared.
                    DatareaderTZ.Dispose();
                }
                DatareaderTZ = null;
            }
        }
        /// <summary>
        /// This functions gets OPDevices for TroubleZones
        /// </summary>
        /// <param name="TroubleZoneList">TroubleZoneList</param>
        /// <returns>List of TroubleZones</returns>
        private ArrayList UpdateOPDevicesForTroubleZones(ArrayList TroubleZoneList)
        {
            try
            {
                // Returns one new LOTroubleZone per input zone, in input order, with output
                // devices from the trouble zone cache; the database is queried only for keys not
                // yet cached.
                ArrayList TroubleZoneListReturn = new ArrayList();
                // CopyTo into a typed array requires every element to be an LOTroubleZone.
                LOTroubleZone[] TroubleZoneListLenth = new LOTroubleZone[TroubleZoneList.Count];
                TroubleZoneList.CopyTo(TroubleZoneListLenth);
                for (int i = 0; i < TroubleZoneListLenth.Length; i++)
                {
                    // No leading text here, so NodeID and TZNumber are added as numbers before
                    // TZLabel is appended: node 2, zone 5, label ZT5 give the key 7ZT5.
                    if (!ObjTroubleZoneHashTable.Contains(TroubleZoneListLenth[i].NodeID + TroubleZoneListLenth[i].TZNumber +
                         TroubleZoneListLenth[i].TZLabel))
                    {
                        LOTroubleZone objTroubleZone = TroubleZoneListLenth[i];
                        // MappedType 18 lookup by TZNumber, run once per uncached key.
                        objTroubleZone.OPDevicesList = this.UpdateOPDevicesListForTroubleZones(objTroubleZone);
                        // The incoming trouble zone itself is cached, so later hits share its
                        // device list.
                        ObjTroubleZoneHashTable.Add(objTroubleZone.NodeID + objTroubleZone.TZNumber +
                            objTroubleZone.TZLabel,
                            objTroubleZone);

                        // The copy takes every field of the cached zone; OPDevicesList is
                        // assigned, so copy and cached zone refer to the same list.
                        LOTroubleZone objTroubleZoneTemp = new LOTroubleZone();
                        objTroubleZoneTemp.intTZNumber = objTroubleZone.intTZNumber;
                        // multiple comes from the incoming zone in both branches, so each copy
                        // keeps its own position.
                        objTroubleZoneTemp.multiple = TroubleZoneListLenth[i].multiple;
                        objTroubleZoneTemp.NetWorkID = objTroubleZone.NetWorkID;
                        objTroubleZoneTemp.NodeID = objTroubleZone.NodeID;
                        objTroubleZoneTemp.NodeTypeID = objTroubleZone.NodeTypeID;
                        objTroubleZoneTemp.OPDevicesList = objTroubleZone.OPDevicesList;
                        objTroubleZoneTemp.PortID = objTroubleZone.PortID;
                        objTroubleZoneTemp.strTZLabel = objTroubleZone.strTZLabel;
                        objTroubleZoneTemp.TroubleEqComment = objTroubleZone.TroubleEqComment;
                        objTroubleZoneTemp.TroubleEquation = objTroubleZone.TroubleEquation;
                        objTroubleZoneTemp.TroubleZonesList = objTroubleZone.TroubleZonesList;
                        objTroubleZoneTemp.TZLabel = objTroubleZone.TZLabel;
                        objTroubleZoneTemp.TZNumber = objTroubleZone.TZNumber;
                        TroubleZoneListReturn.Add(objTroubleZoneTemp);
                    }
                    else
                    {
                        // Cache hit: no query runs, and the copy takes the device list of the zone
                        // cached first under this key.
                        LOTroubleZone objTroubleZone = (LOTroubleZone)ObjTroubleZoneHashTable[TroubleZoneListLenth[i].NodeID +
                            TroubleZoneListLenth[i].TZNumber + TroubleZoneListLenth[i].TZLabel];
                        LOTroubleZone objTroubleZoneTemp = new LOTroubleZone();
                        objTroubleZoneTemp.intTZNumber = objTroubleZone.intTZNumber;
                        objTroubleZoneTemp.multiple = TroubleZoneListLenth[i].multiple;
                        objTroubleZoneTemp.NetWorkID = objTroubleZone.NetWorkID;
                        objTroubleZoneTemp.NodeID = objTroubleZone.NodeID;
                        objTroubleZoneTemp.NodeTypeID = objTroubleZone.NodeTypeID;
                        objTroubleZoneTemp.OPDevicesList = objTroubleZone.OPDevicesList;
                        objTroubleZoneTemp.PortID = objTroubleZone.PortID;
                        objTroubleZoneTemp.strTZLabel = objTroubleZone.strTZLabel;
                        objTroubleZoneTemp.TroubleEqComment = objTroubleZone.TroubleEqComment;
                        objTroubleZoneTemp.TroubleEquation = objTroubleZone.TroubleEquation;
                        objTroubleZoneTemp.TroubleZonesList = objTroubleZone.TroubleZonesList;
                        objTroubleZoneTemp.TZLabel = objTroubleZone.TZLabel;
                        objTroubleZoneTemp.TZNumber = objTroubleZone.TZNumber;
                        TroubleZoneListReturn.Add(objTroubleZoneTemp);
                    }
                }

                return TroubleZoneListReturn;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// This functions gets List of OPDevices for TroubleZones
        /// </summary>
        /// <param name="objTroubleZone">Object of TroubleZone</param>
        /// <returns>List of OPDevice</returns>
        private ArrayList UpdateOPDevicesListForTroubleZones(LOTroubleZone objTroubleZone)
        {
            IDataReader objSqlConnRd = null;
            try
            {
                int troubleZoneNumber;
                OPDevice objOPDevice;
                // The trouble zone number to match against MappedSubAddress; MappedType is 18 in
                // the query below, which is otherwise the same as the other device queries.
                troubleZoneNumber = objTroubleZone.TZNumber;
                int i = 1;
                ArrayList objOPDevicesList = new ArrayList();
                // Network, port and node come from the trouble zone and are copied onto every
                // device.
                int NodeId = objTroubleZone.NodeID;
                int NetWorkId = objTroubleZone.NetWorkID;
                int PortId = objTroubleZone.PortID;
                objSqlConnRd = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceAddress,"
                    + "DevicePointMappingList.LoopSelection,SystemDeviceData.DeviceLabel,"
                    + "SystemDeviceData.ExtendedLabel "
                    + "FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID "
                    + "WHERE (((DevicePointMappingList.NetworkID)=" + NetWorkId + ") AND ((DevicePointMappingList.PortID)=" + PortId + ") AND "
                    + "((DevicePointMappingList.NodeAddress)=" + NodeId + ") AND (DevicePointMappingList.DeviceType)=2 "
                    + "AND (DevicePointMappingList.MappedType)=18"
                    + " AND (DevicePointMappingList.MappedSubAddress)=" + troubleZoneNumber + " "
                    + "AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) AND "
                    + "((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) AND "
                    + "((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) AND "
                    + "((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) AND "
                    + "((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) "
                    + "AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) "
                    + "AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) "
                    + "AND (DeviceTypeID.IsOutputModule = True))");

                while (objSqlConnRd.Read())
                {
                    objOPDevice = new OPDevice();
                    objOPDevice.OPNumber = int.Parse(objSqlConnRd["DeviceAddress"].ToString());
                    // Loop then module address: loop 1 with address 40 gives L1M40.
                    objOPDevice.OPLabel = ("L" + objSqlConnRd["LoopSelection"].ToString()) +
                        ("M" + objSqlConnRd["DeviceAddress"].ToString());
                    objOPDevice.NodeID = NodeId;
                    objOPDevice.NetWorkID = NetWorkId;
                    objOPDevice.PortID = PortId;
                    // Devices are numbered from 1 in row order.
                    objOPDevice.multiple = i;
                    objOPDevice.CustomLabel = objSqlConnRd["DeviceLabel"].ToString();
                    objOPDevice.ExtLabel = objSqlConnRd["ExtendedLabel"].ToString();
                    objOPDevicesList.Add(objOPDevice);
                    i = i + 1;
                }

                // With no matching rows the returned list is empty.
                objSqlConnRd.Close();
                return objOPDevicesList;
            }

            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

    }

}
