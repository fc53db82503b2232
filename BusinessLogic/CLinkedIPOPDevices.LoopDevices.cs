/*
 * Reads one loop's detectors and modules from the job database into IODevice objects and attaches
 * to each the zones it is mapped to. The first query fills a list, which keeps the read order, and
 * a hashtable keyed by the label built in GetDeviceLabel. The second query rebuilds that same
 * label for each mapping row to find its device, so the device rows must be read before the
 * mapping rows. AddMappedZone picks the zone class from the device's IsInput flag. The array is
 * then sorted and passed to UpdateGenZoneLabels. The device type table is kept in
 * objDeviceTypeIDArray and shared by every call on the instance.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using Globals;

namespace BusinessLogic
{
	public partial class CLinkedIPOPDevices
	{
		/// <summary>
		/// Reads the detectors (DeviceType 1) and modules (DeviceType 2) of one loop, sorted as
		/// IODevice orders them, each with the zones DevicePointMappingList maps it to: general
		/// (MappedType 3), releasing (5), special function (4), logic (17) and trouble zones (18).
		/// Input devices get the LO zone classes, whose output devices are looked up; output
		/// devices get the LI classes, whose input devices are looked up.
		/// </summary>
		public IODevice[] GetIOInformation(int intNodeNumber, int intNetworkId, int intPortId, int intLoop)
		{
			IDataReader objDataReader = null;
			ArrayList objIODeviceArrayList = new ArrayList();
			Hashtable objIODeviceHashTable = new Hashtable();

			try
			{
				// The device type table is read only on the first call and reused afterwards, so
				// IsInputDevice, IsInputModule and IsFireDevice all check against the same data.
				if (objDeviceTypeIDArray == null)
					objDeviceTypeIDArray = UpdateDeviceTypeIDData();

				objDataReader = CDALOperator.GetDBData("SELECT SystemDeviceData.DeviceType, SystemDeviceData.DeviceAddress, SystemDeviceData.TypeID, " +
					"SystemDeviceData.DeviceLabel, SystemDeviceData.ExtendedLabel FROM SystemDeviceData WHERE ((SystemDeviceData.NetworkID)=[pNetwork]) " +
					"AND ((SystemDeviceData.PortID)=[pPort]) AND ((SystemDeviceData.NodeAddress)=[pNode]) AND ((SystemDeviceData.LoopSelection)=[pLoop]) " +
					"AND ((SystemDeviceData.DeviceType)=1 OR (SystemDeviceData.DeviceType)=2)",
					GetLoopParameters(intNetworkId, intPortId, intNodeNumber, intLoop));
				while (objDataReader.Read())
				{
					// int.Parse throws if TypeID is empty or not a number, and the finally block
					// below still disposes the reader.
					int intTypeID = int.Parse(objDataReader["TypeID"].ToString());
					IODevice objIODevice = new IODevice();
					objIODevice.NodeID = intNodeNumber;
					objIODevice.NetWorkID = intNetworkId;
					objIODevice.PortID = intPortId;
					objIODevice.LoopNumber = intLoop;
					objIODevice.IDeviceNumber = int.Parse(objDataReader["DeviceAddress"].ToString());
					// The label is written as the equations write it: L1D5 for a detector, L1M5 for a
					// module.
					objIODevice.Label = GetDeviceLabel(objDataReader["DeviceType"].ToString(), intLoop, objDataReader["DeviceAddress"].ToString());
					objIODevice.CustomeLabel = objDataReader["DeviceLabel"].ToString();
					objIODevice.ExtendedDefLabel = objDataReader["ExtendedLabel"].ToString();
					objIODevice.IsInput = IsInputDevice(intTypeID, objDeviceTypeIDArray);
					objIODevice.IsInputModule = IsInputModule(intTypeID, objDeviceTypeIDArray);
					objIODevice.IsFire = IsFireDevice(intTypeID, objDeviceTypeIDArray);
					objIODeviceArrayList.Add(objIODevice);
					// The key is the same label the mapping rows are matched by. If two rows give
					// the same label, the later one takes the key, both stay in the list, and only
					// the later one gets zones.
					objIODeviceHashTable[objIODevice.Label] = objIODevice;
				}
				objDataReader.Close();

				// ORDER BY MappedSubAddress puts each device's zone lists in ascending zone
				// number, whatever the mapped type.
				objDataReader = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceType, DevicePointMappingList.DeviceAddress, " +
					"DevicePointMappingList.MappedType, DevicePointMappingList.MappedSubAddress FROM DevicePointMappingList " +
					"WHERE ((DevicePointMappingList.NetworkID)=[pNetwork]) AND ((DevicePointMappingList.PortID)=[pPort]) " +
					"AND ((DevicePointMappingList.NodeAddress)=[pNode]) AND ((DevicePointMappingList.LoopSelection)=[pLoop]) " +
					"ORDER BY DevicePointMappingList.MappedSubAddress",
					GetLoopParameters(intNetworkId, intPortId, intNodeNumber, intLoop));
				while (objDataReader.Read())
				{
					// The Hashtable indexer gives null for a missing key, so mapping rows for
					// devices the first query did not return are skipped.
					IODevice objIODevice = (IODevice)objIODeviceHashTable[GetDeviceLabel(objDataReader["DeviceType"].ToString(), intLoop, objDataReader["DeviceAddress"].ToString())];
					if (objIODevice != null)
						AddMappedZone(objIODevice, int.Parse(objDataReader["MappedType"].ToString()), int.Parse(objDataReader["MappedSubAddress"].ToString()));
				}
				objDataReader.Close();

				IODevice[] objIODeviceArray = new IODevice[objIODeviceArrayList.Count];
				objIODeviceArrayList.CopyTo(objIODeviceArray);
				// The order comes from IODevice's own comparison. The tests expect outputs first,
				// then detectors, then input modules, each by number.
				Array.Sort(objIODeviceArray);

				// This runs on the sorted array, after every zone list has been filled.
				UpdateGenZoneLabels(objIODeviceArray, intNodeNumber, intLoop, intNetworkId, intPortId);
				return objIODeviceArray;
			}
			finally
			{
				// Only the reader still held is disposed here. Each earlier reader was closed
				// before the variable was reused.
				if (objDataReader != null)
					objDataReader.Dispose();
			}
		}

		private static string GetDeviceLabel(string strDeviceType, int intLoop, string strDeviceAddress)
		{
			// For example, type "1", loop 2 and address "10" give "L2D10". Any type other than "1"
			// gives M, so type "2" gives "L2M10".
			return "L" + intLoop + (strDeviceType == "1" ? "D" : "M") + strDeviceAddress;
		}

		private static IDataParameter[] GetLoopParameters(int intNetworkId, int intPortId, int intNodeNumber, int intLoop)
		{
			// OLE DB binds these by position, so the order must match the order of [pNetwork],
			// [pPort], [pNode] and [pLoop] in both queries. The names "@p0" to "@p3" are not used
			// for matching.
			int[] arrValues = { intNetworkId, intPortId, intNodeNumber, intLoop };
			IDataParameter[] arrParameters = new IDataParameter[arrValues.Length];
			for (int i = 0; i < arrValues.Length; i++)
			{
				OleDbParameter objOleDBParameter = new OleDbParameter("@p" + i, OleDbType.Integer);
				objOleDBParameter.Value = arrValues[i];
				arrParameters[i] = objOleDBParameter;
			}
			return arrParameters;
		}

		private static void AddMappedZone(IODevice objIODevice, int intMappedType, int intZone)
		{
			// An input device gets the LO classes, which later collect outputs. An output device
			// gets the LI classes, which later collect inputs.
			bool blnIsInput = objIODevice.IsInput;
			Panel objZone;
			ArrayList objZoneList;
			switch (intMappedType)
			{
				case (int)PointTypes.Zones:
					objZoneList = objIODevice.GenZoneArrayList;
					// Zone 3 gives "Z3". For input devices the custom label starts out empty.
					objZone = blnIsInput ? (Panel)new LOGeneralZones { GZNumber = intZone, GZLabel = "Z" + intZone, CustLabel = "" }
						: new LIGeneralZones { GZNumber = intZone, GZLabel = "Z" + intZone };
					break;
				case (int)PointTypes.Releasing_Zones:
					objZoneList = objIODevice.RelZoneArrayList;
					objZone = blnIsInput ? (Panel)new LOReleasingZones { RZNumber = intZone, RZLabel = "R" + intZone }
						: new LIReleasingZones { RZNumber = intZone, RZLabel = "R" + intZone };
					break;
				case (int)PointTypes.Special_Zones:
					objZoneList = objIODevice.SplFuncZoneArrayList;
					objZone = blnIsInput ? (Panel)new LOSPLFunctionZones { SPLFZNumber = intZone, SPLFZLabel = "ZF" + intZone }
						: new LISplFunctionZones { SPLFZNumber = intZone, SPLFZLabel = "ZF" + intZone };
					break;
				case (int)PointTypes.Logic_Zones:
					objZoneList = objIODevice.LogicZoneList;
					objZone = blnIsInput ? (Panel)new LOLogicZone { LZNumber = intZone, LZLabel = "ZL" + intZone }
						: new LILogicZone { LZNum = intZone, Label = "ZL" + intZone };
					break;
				case (int)PointTypes.Trouble_Zones:
					objZoneList = objIODevice.TroubleZoneList;
					objZone = blnIsInput ? (Panel)new LOTroubleZone { TZNumber = intZone, TZLabel = "ZT" + intZone }
						: new LITroubleZone { TZNum = intZone, Label = "ZT" + intZone };
					break;
				// Any other mapped type adds nothing, and the node, network and port below are not
				// set.
				default:
					return;
			}
			// Each zone takes the device's node, network and port, so later lookups search the
			// same panel.
			objZone.NodeID = objIODevice.NodeID;
			objZone.NetWorkID = objIODevice.NetWorkID;
			objZone.PortID = objIODevice.PortID;
			objZoneList.Add(objZone);
		}

		/// <summary>
		/// The devices of the output device's own panel and loop, with their zones.
		/// </summary>
		private IODevice[] UpdateGEN_REL_SPL_LOG_TRO(OPDevice objOPDevice, int intloop)
		{
			// The loop is passed in rather than read from the output device, so any loop of that
			// panel can be read.
			return GetIOInformation(objOPDevice.NodeID, objOPDevice.NetWorkID, objOPDevice.PortID, intloop);
		}
	}
}
