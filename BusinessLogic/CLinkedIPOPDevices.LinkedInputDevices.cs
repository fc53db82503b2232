/*
 * Builds the linked-input view for an output device. The device's general, releasing,
 * special-function, logic and trouble zone lists are copied into a LinkedIPDevices object. Each
 * zone then gets the detectors and input modules mapped to it, read with SQL joins of
 * DevicePointMappingList, SystemDeviceData and DeviceTypeID. General, special-function and logic
 * zones are cached in class-level hashtables, so a zone seen before is reused instead of queried
 * again. Progress is reported through the Shared status delegates between stages, and the finally
 * block resets them to "Ready."
 */
using System;
using System.Collections;
using System.Data;
using Globals;

namespace BusinessLogic
{
	public partial class CLinkedIPOPDevices
	{
		/// <summary>
		/// Returns null for input devices and a filled LinkedIPDevices for outputs. The logic and
		/// trouble equations are updated before their zone lists are expanded, so the device
		/// lookups run on the updated zone objects. Each Update method returns a new ArrayList that
		/// replaces the matching property on the result.
		/// </summary>
		public LinkedIPDevices GetLinkedIPDevicesForIOPDevice(IODevice objIODevices)
		{
			
			try
			{
				// Only output devices are processed. An input device falls through to the null
				// return, and the finally block still resets the status display.
				if(!objIODevices.IsInput) 
				{ 
					// The status bar is started once here and then advanced between stages. The
					// message shown after each step names the next stage rather than the one just
					// finished.
					Shared.delegateStatusBarUpdate(true,7,false,false);
					Shared.delegateStatusMessageUpdate("Linked IP Devices...");
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate(" Getting General Zone Information.. :");
					int intNodeNumber = objIODevices.NodeID;
					int intLoop=objIODevices.LoopNumber;
					int intDeviceNumber=objIODevices.IDeviceNumber;
					// These class fields are set before any zone lookup runs, so they hold this
					// device's number and fire flag while the nested lookups below execute.
					intOPDeviceNumber=objIODevices.IDeviceNumber;
					iglbIsFireDevice=objIODevices.IsFire;
					LinkedIPDevices objLIPDevices = new LinkedIPDevices();
					objLIPDevices.InputNumber = intDeviceNumber;
					objLIPDevices.Label = objIODevices.Label;
					objLIPDevices.CustLabel = objIODevices.CustomeLabel;
					objLIPDevices.ExtLabel = objIODevices.ExtendedDefLabel;
					objLIPDevices.GeneralZoneList = objIODevices.GenZoneArrayList;
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading Rel Zone Information : ");
					objLIPDevices.RelZoneList= objIODevices.RelZoneArrayList;
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading IO Information : ");
					objLIPDevices.SPlFuncZoneList= objIODevices.SplFuncZoneArrayList;
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading SPLZone Information : ");
					objLIPDevices.LogicZoneList= objIODevices.LogicZoneList;
					// The equation update runs before UpdateLogZoneListLinkIpDevices below, so the
					// nested input, zone and output lookups see the updated equations.
					objLIPDevices.LogicZoneList = UpdateLogicEquationAndSyntaxForLogicZones(objLIPDevices.LogicZoneList);
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading IO For SpLZone Information : ");
					objLIPDevices.TroubleZoneList= objIODevices.TroubleZoneList;	
					objLIPDevices.TroubleZoneList = UpdateTroubleEquationAndSyntaxForTroubleZones(objLIPDevices.TroubleZoneList);
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading IO For Trouble Zone Information : ");
					// The one-argument overload is used here, so every general zone not yet cached
					// gets its input devices loaded whether or not it is local.
					objLIPDevices.GeneralZoneList = UpdateGenZoneListLinkIpDevices(objLIPDevices.GeneralZoneList);
					objLIPDevices.RelZoneList = UpdateRelZoneListLinkIpDevices(objLIPDevices.RelZoneList);
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading IO Information For ALL Zones : ");
					objLIPDevices.SPlFuncZoneList = UpdateSplFuncZoneListLinkIpDevices(objLIPDevices.SPlFuncZoneList);
					// The device's loop number is passed on because the nested logic and output
					// lookups for logic zones take it as a parameter.
					objLIPDevices.LogicZoneList = UpdateLogZoneListLinkIpDevices(objLIPDevices.LogicZoneList,intLoop);
					objLIPDevices.TroubleZoneList = UpdateTroZoneListLinkIpDevices(objLIPDevices.TroubleZoneList);
					return objLIPDevices;
				}
				// Callers must handle null, which is the result for every input device.
				return null;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Runs on every exit path, including the null return and a rethrown exception, so
				// the status bar and message always end at "Ready."
				Shared.delegateStatusBarUpdate(false,7,true,false);
				Shared.delegateStatusMessageUpdate("Ready.");
			}
		}


		#region Update GenZone Data

		/// <summary>
		/// Returns a new list with one entry per input zone, in the same order. A zone whose key is
		/// already in ObjGenZoneHashTable is replaced by the cached object, which keeps the device
		/// list found when it was first cached. Because the table is a class field, zones cached by
		/// earlier calls on the same instance can be reused.
		/// </summary>
		private ArrayList UpdateGenZoneListLinkIpDevices(ArrayList GeneralZoneList)
		{
			try
			{
				ArrayList unquieGenZoneList = new ArrayList();
				// Copying into a typed array makes every element an LIGeneralZones, and CopyTo
				// throws if any element is of another type. An empty input list gives an empty
				// result.
				LIGeneralZones[] arrayUnquieGenZones = new LIGeneralZones[GeneralZoneList.Count];
				GeneralZoneList.CopyTo(arrayUnquieGenZones);
				for(int intGenZOneCount=0 ;intGenZOneCount < arrayUnquieGenZones.Length; intGenZOneCount++)
				{
					LIGeneralZones objGeneralZone=arrayUnquieGenZones[intGenZOneCount];
					// The 1-based position is written to the incoming object before the cache
					// check. For example, the third zone gets multiple 3 even when a cached object
					// is returned in its place.
					objGeneralZone.multiple=	intGenZOneCount + 1;
					// The cache key joins NodeID, GZNumber and GZLabel with +. If NodeID and
					// GZNumber are both numbers they are added, not concatenated. Node 1 zone 12
					// and node 12 zone 1 then both give 13 before the label, but the label carries
					// the zone number (Z12, Z1), so the keys still differ. The key must be built
					// identically in Contains, Add and the lookup.
					if(!ObjGenZoneHashTable.Contains(objGeneralZone.NodeID + objGeneralZone.GZNumber + objGeneralZone.GZLabel))
					{					
						// A cache miss costs one database query. The zone is added to the cache
						// only after its devices are loaded.
						objGeneralZone.InputDeviceList = GetIPDevicesForGenZones(objGeneralZone);			
						ObjGenZoneHashTable.Add(objGeneralZone.NodeID + objGeneralZone.GZNumber + objGeneralZone.GZLabel,objGeneralZone );
						unquieGenZoneList.Add(objGeneralZone);				
					}
					else
					{
						LIGeneralZones tempGeneralZones = (LIGeneralZones)ObjGenZoneHashTable[objGeneralZone.NodeID + objGeneralZone.GZNumber + objGeneralZone.GZLabel];
						unquieGenZoneList.Add(tempGeneralZones);
					}
				}
				return unquieGenZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Uses the same cache and key as the one-argument overload, but loads input devices only
		/// for zones with IsLocalGZ set. A non-local zone is still cached, so either overload later
		/// returns it without a device lookup.
		/// </summary>
		private ArrayList UpdateGenZoneListLinkIpDevices(ArrayList GeneralZoneList,bool IsGenZonesForLZ)
		{
			try
			{
				ArrayList unquieGenZoneList = new ArrayList();
				LIGeneralZones[] arrayUnquieGenZones = new LIGeneralZones[GeneralZoneList.Count];
				GeneralZoneList.CopyTo(arrayUnquieGenZones);
				for(int intGenZOneCount=0 ;intGenZOneCount < arrayUnquieGenZones.Length; intGenZOneCount++)
				{
					LIGeneralZones objGeneralZone=arrayUnquieGenZones[intGenZOneCount];
					objGeneralZone.multiple=	intGenZOneCount + 1;
					if(!ObjGenZoneHashTable.Contains(objGeneralZone.NodeID + objGeneralZone.GZNumber + objGeneralZone.GZLabel))
					{
						if(objGeneralZone.IsLocalGZ)
						{
							objGeneralZone.InputDeviceList = GetIPDevicesForGenZones(objGeneralZone);
						}
						ObjGenZoneHashTable.Add(objGeneralZone.NodeID + objGeneralZone.GZNumber + objGeneralZone.GZLabel,objGeneralZone );
						unquieGenZoneList.Add(objGeneralZone);
					}
					else
					{
						LIGeneralZones tempGeneralZones = (LIGeneralZones)ObjGenZoneHashTable[objGeneralZone.NodeID + objGeneralZone.GZNumber + objGeneralZone.GZLabel];
						unquieGenZoneList.Add(tempGeneralZones);
					}
				}
				return unquieGenZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}			
		}

		/// <summary>
		/// When GZNumber equals Constants.GENERAl_ZONE, the work goes to
		/// GetIPDevicesForGenAlarmZones. Otherwise it selects mappings on the zone's network, port
		/// and node with DeviceType 1 or 2, MappedType 3 and MappedSubAddress equal to the zone
		/// number. Each mapping is joined to SystemDeviceData on all six address columns and then
		/// to DeviceTypeID, keeping only detectors and input modules.
		/// </summary>
		private ArrayList GetIPDevicesForGenZones(LIGeneralZones objGeneralZOne)
		{
			IDataReader objDataReader=null;
			try
			{
				int intMappedSubAddress = objGeneralZOne.GZNumber;
				ArrayList ipDevicesForGenZones = new ArrayList();
				int intNodeID = objGeneralZOne.NodeID;
				int intNetWorkID = objGeneralZOne.NetWorkID;
				int intPortID = objGeneralZOne.PortID;
				int intCountMupltiple=1;
				if(intMappedSubAddress != Constants.GENERAl_ZONE)
				{
					objDataReader = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceAddress,DevicePointMappingList.LoopSelection,SystemDeviceData.DeviceLabel,SystemDeviceData.ExtendedLabel,DeviceTypeID.IsInputModule " + 
						"FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID " +
						"WHERE (((DevicePointMappingList.NetworkID)=" + intNetWorkID + 
						") AND ((DevicePointMappingList.PortID)=" + intPortID + 
						") AND ((DevicePointMappingList.NodeAddress)=" + intNodeID + 
						") AND ((DevicePointMappingList.DeviceType)=1 OR (DevicePointMappingList.DeviceType)=2) " +
						"AND (DevicePointMappingList.MappedType)=3 AND (DevicePointMappingList.MappedSubAddress)=" +
						intMappedSubAddress + " AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) AND ((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) AND ((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) AND ((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) AND ((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) AND ((DeviceTypeID.IsDetector = True) OR (DeviceTypeID.IsInputModule = True)))");
					while(objDataReader.Read())
					{
						IPDevice objIPDevice = new IPDevice();
						// DeviceAddress must parse as an int and IsInputModule as "True" or
						// "False". A null column becomes an empty string, which makes the Parse
						// calls throw.
						objIPDevice.IPNumber = int.Parse(objDataReader["DeviceAddress"].ToString());
						objIPDevice.IsInputModule = bool.Parse(objDataReader["IsInputModule"].ToString());
						if(objIPDevice.IsInputModule)
						{
							// The label is built from loop and address. Loop 2, address 15 gives
							// "L2M15" for an input module and "L2D15" for a detector.
							objIPDevice.IPLabel = "L" + objDataReader["LoopSelection"].ToString() + "M" + objDataReader["DeviceAddress"].ToString();
						}
						else
						{
							objIPDevice.IPLabel = "L" + objDataReader["LoopSelection"].ToString() + "D" + objDataReader["DeviceAddress"].ToString();
						}
						objIPDevice.NodeID =intNodeID;
						objIPDevice.NetWorkID = intNetWorkID;
						objIPDevice.PortID = intPortID;
						objIPDevice.CustomLabel = objDataReader["DeviceLabel"].ToString();
						objIPDevice.ExtLabel = objDataReader["ExtendedLabel"].ToString();
						// multiple is the 1-based order in which rows were read. The query has no
						// ORDER BY, so this order is whatever the database returns.
						objIPDevice.multiple =intCountMupltiple;
						ipDevicesForGenZones.Add(objIPDevice);
						intCountMupltiple++;
					}
					objDataReader.Close();
				}
				else
				{
					ipDevicesForGenZones = GetIPDevicesForGenAlarmZones(objGeneralZOne);
				}

				return ipDevicesForGenZones;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Runs the same query as the general-zone lookup but with no MappedSubAddress filter and
		/// an extra IsFire = True condition. It therefore returns every fire detector or fire input
		/// module mapped with MappedType 3 on the node, whatever zone it is mapped to.
		/// </summary>
		private ArrayList GetIPDevicesForGenAlarmZones(LIGeneralZones objGeneralZOne)
		{
			IDataReader objDataReader=null;
			try
			{
				Hashtable htbIPDeviceLabel = new Hashtable();
				ArrayList ipDevicesForGenZones = new ArrayList();
				int intNodeID = objGeneralZOne.NodeID;
				int intNetWorkID = objGeneralZOne.NetWorkID;
				int intPortID = objGeneralZOne.PortID;
				int intCountMupltiple=1;
				objDataReader = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceAddress,DevicePointMappingList.LoopSelection,SystemDeviceData.DeviceLabel,SystemDeviceData.ExtendedLabel,DeviceTypeID.IsInputModule,DeviceTypeID.IsDetector,DeviceTypeID.IsFire " + 
					"FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID " +
					"WHERE (((DevicePointMappingList.NetworkID)=" + intNetWorkID + 
					") AND ((DevicePointMappingList.PortID)=" + intPortID + 
					") AND ((DevicePointMappingList.NodeAddress)=" + intNodeID + 
					") AND ((DevicePointMappingList.DeviceType)=1 OR (DevicePointMappingList.DeviceType)=2) " +
					"AND (DevicePointMappingList.MappedType)=3 AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) AND ((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) AND ((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) AND ((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) AND ((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) AND ((DeviceTypeID.IsDetector = True) OR (DeviceTypeID.IsInputModule = True)) AND (DeviceTypeID.IsFire = True))");
				while(objDataReader.Read())
				{
					IPDevice objIPDevice = new IPDevice();
					objIPDevice.IPNumber = int.Parse(objDataReader["DeviceAddress"].ToString());
					objIPDevice.IsInputModule = bool.Parse(objDataReader["IsInputModule"].ToString());
					if(objIPDevice.IsInputModule)
					{
						objIPDevice.IPLabel = "L" + objDataReader["LoopSelection"].ToString() + "M" + objDataReader["DeviceAddress"].ToString();
					}
					else
					{
						objIPDevice.IPLabel = "L" + objDataReader["LoopSelection"].ToString() + "D" + objDataReader["DeviceAddress"].ToString();
					}
					objIPDevice.NodeID =intNodeID;
					objIPDevice.NetWorkID = intNetWorkID;
					objIPDevice.PortID = intPortID;
					objIPDevice.CustomLabel = objDataReader["DeviceLabel"].ToString();
					objIPDevice.ExtLabel = objDataReader["ExtendedLabel"].ToString();
					objIPDevice.multiple =intCountMupltiple;
					// A device mapped to several zones returns one row per mapping, so duplicates
					// are dropped by IPLabel and the first row wins. The counter still advances
					// for skipped rows: rows L1D5, L1D5, L1D6 keep two devices with multiples 1
					// and 3.
					if(!htbIPDeviceLabel.Contains(objIPDevice.IPLabel))
					{
						htbIPDeviceLabel.Add(objIPDevice.IPLabel,"");
						ipDevicesForGenZones.Add(objIPDevice);
					}
					intCountMupltiple++;
				}
				objDataReader.Close();
				return ipDevicesForGenZones;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}


		#endregion

		#region  Update RelZone Data
		/// <summary>
		/// Unlike the general and special-function zones, releasing zones are not cached. Every
		/// entry, repeated ones included, gets its own device query and keeps its own object in the
		/// result. An empty list returns an empty list.
		/// </summary>
		private ArrayList UpdateRelZoneListLinkIpDevices(ArrayList ReleasingZoneList)
		{
			ArrayList UnqRelZoneList = new ArrayList();			
			LIReleasingZones[] arrayUnqReleasingZone = new LIReleasingZones[ReleasingZoneList.Count] ;
			ReleasingZoneList.CopyTo(arrayUnqReleasingZone);						
			for(int intRelZone=0 ;intRelZone < arrayUnqReleasingZone.Length; intRelZone++)
			{	
				LIReleasingZones objReleasingZone=arrayUnqReleasingZone[intRelZone];
				objReleasingZone.multiple=	intRelZone + 1;
				objReleasingZone.InputDeviceList = GetIPDevicesForRelZones(objReleasingZone);
				UnqRelZoneList.Add(objReleasingZone);
			}
			return UnqRelZoneList;
		}

		/// <summary>
		/// Uses the same join and detector-or-input-module filter as the general-zone query, with
		/// MappedType 5 and MappedSubAddress equal to RZNumber. Labels and multiples are built the
		/// same way, for example "L1D3" for a detector at loop 1, address 3.
		/// </summary>
		private ArrayList GetIPDevicesForRelZones(LIReleasingZones objReleasingZone)
		{
			IDataReader objDataReader=null;
			try
			{
				int intUnqueZoneNumber = objReleasingZone.RZNumber;
				ArrayList listIPDevices = new ArrayList();
				int intNodeNumber = objReleasingZone.NodeID;
				int intNetWorkID = objReleasingZone.NetWorkID;
				int intPortID = objReleasingZone.PortID;
				int intCountMupltiple=1;
				objDataReader = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceAddress,DevicePointMappingList.LoopSelection,SystemDeviceData.DeviceLabel,SystemDeviceData.ExtendedLabel,DeviceTypeID.IsInputModule " + 
					"FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID " +
					"WHERE (((DevicePointMappingList.NetworkID)=" + intNetWorkID + 
					") AND ((DevicePointMappingList.PortID)=" + intPortID + 
					") AND ((DevicePointMappingList.NodeAddress)=" + intNodeNumber + 
					") AND ((DevicePointMappingList.DeviceType)=1 OR (DevicePointMappingList.DeviceType)=2) " +
					"AND (DevicePointMappingList.MappedType)=5 AND (DevicePointMappingList.MappedSubAddress)=" +
					intUnqueZoneNumber + " AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) AND ((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) AND ((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) AND ((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) AND ((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) AND ((DeviceTypeID.IsDetector = True) OR (DeviceTypeID.IsInputModule = True)))");
				while(objDataReader.Read())
				{
					IPDevice objIPDevice = new IPDevice();
					objIPDevice.IPNumber = int.Parse(objDataReader["DeviceAddress"].ToString());
					objIPDevice.IsInputModule = bool.Parse(objDataReader["IsInputModule"].ToString());
					if(objIPDevice.IsInputModule)
					{
						objIPDevice.IPLabel = "L" + objDataReader["LoopSelection"].ToString() + "M" + objDataReader["DeviceAddress"].ToString();
					}
					else
					{
						objIPDevice.IPLabel = "L" + objDataReader["LoopSelection"].ToString() + "D" + objDataReader["DeviceAddress"].ToString();
					}
					objIPDevice.NodeID =intNodeNumber;
					objIPDevice.NetWorkID = intNetWorkID;
					objIPDevice.PortID = intPortID;
					objIPDevice.CustomLabel = objDataReader["DeviceLabel"].ToString();
					objIPDevice.ExtLabel = objDataReader["ExtendedLabel"].ToString();
					objIPDevice.multiple =intCountMupltiple;
					listIPDevices.Add(objIPDevice);
					intCountMupltiple++;
				}
				objDataReader.Close();
				return listIPDevices;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region  Update SplFunctionZone Data

		/// <summary>
		/// Follows the general-zone caching pattern with ObjSplFuncZoneHashTable, keyed on NodeID +
		/// SPLFZNumber + SPLFZLabel. A repeated zone is replaced by its cached object, and each
		/// zone's multiple is its 1-based position in the input list.
		/// </summary>
		private ArrayList UpdateSplFuncZoneListLinkIpDevices(ArrayList SplFunctionZoneList)
		{
			try
			{
				ArrayList UnqSplFunctinZoneList = new ArrayList();
				LISplFunctionZones[] arrayUnqSplFunctionZones = new LISplFunctionZones[SplFunctionZoneList.Count] ;
				SplFunctionZoneList.CopyTo(arrayUnqSplFunctionZones);
				for(int intSplFunZone=0 ;intSplFunZone < arrayUnqSplFunctionZones.Length; intSplFunZone++)
				{	
					LISplFunctionZones objSPLFunctionZones=arrayUnqSplFunctionZones[intSplFunZone];
					objSPLFunctionZones.multiple=	intSplFunZone + 1;
					if(!ObjSplFuncZoneHashTable.Contains(objSPLFunctionZones.NodeID + objSPLFunctionZones.SPLFZNumber + objSPLFunctionZones.SPLFZLabel))
					{			
						objSPLFunctionZones.InputDeviceList = GetIPDevicesForSplFuncZones(objSPLFunctionZones);			
						ObjSplFuncZoneHashTable.Add(objSPLFunctionZones.NodeID + objSPLFunctionZones.SPLFZNumber + objSPLFunctionZones.SPLFZLabel,objSPLFunctionZones );
						UnqSplFunctinZoneList.Add(objSPLFunctionZones);
					}
					else
					{
						LISplFunctionZones tempSPLFunctionZones = (LISplFunctionZones)ObjSplFuncZoneHashTable[objSPLFunctionZones.NodeID + objSPLFunctionZones.SPLFZNumber + objSPLFunctionZones.SPLFZLabel];
						UnqSplFunctinZoneList.Add(tempSPLFunctionZones);
					}
				}
				return UnqSplFunctinZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Same join as the other zone queries, with MappedType 4 and MappedSubAddress equal to
		/// SPLFZNumber. Each device gets a loop/address label and a 1-based multiple in read order.
		/// </summary>
		private ArrayList GetIPDevicesForSplFuncZones(LISplFunctionZones objSPLFunctionZones)
		{
			IDataReader objDataReader=null;
			try
			{				
				int intSPLFunAddress = objSPLFunctionZones.SPLFZNumber;
				ArrayList listIPDevices = new ArrayList();
				int intNodeNumber = objSPLFunctionZones.NodeID;
				int intNetWorkID = objSPLFunctionZones.NetWorkID;
				int intPortID = objSPLFunctionZones.PortID;
				int intCountMupltiple=1;
				objDataReader = CDALOperator.GetDBData("SELECT DevicePointMappingList.DeviceAddress,DevicePointMappingList.LoopSelection,SystemDeviceData.DeviceLabel,SystemDeviceData.ExtendedLabel,DeviceTypeID.IsInputModule " + 
					"FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID " +
					"WHERE (((DevicePointMappingList.NetworkID)=" + intNetWorkID + 
					") AND ((DevicePointMappingList.PortID)=" + intPortID + 
					") AND ((DevicePointMappingList.NodeAddress)=" + intNodeNumber + 
					") AND ((DevicePointMappingList.DeviceType)=1 OR (DevicePointMappingList.DeviceType)=2) " +
					"AND (DevicePointMappingList.MappedType)=4 AND (DevicePointMappingList.MappedSubAddress)=" +
					intSPLFunAddress + " AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) AND ((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) AND ((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) AND ((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) AND ((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) AND ((DeviceTypeID.IsDetector = True) OR (DeviceTypeID.IsInputModule = True)))");
				while(objDataReader.Read())
				{
					IPDevice objIPDevice = new IPDevice();
					objIPDevice.IPNumber = int.Parse(objDataReader["DeviceAddress"].ToString());
					objIPDevice.IsInputModule = bool.Parse(objDataReader["IsInputModule"].ToString());
					if(objIPDevice.IsInputModule)
					{
						objIPDevice.IPLabel = "L" + objDataReader["LoopSelection"].ToString() + "M" + objDataReader["DeviceAddress"].ToString();
					}
					else
					{
						objIPDevice.IPLabel = "L" + objDataReader["LoopSelection"].ToString() + "D" + objDataReader["DeviceAddress"].ToString();
					}
					objIPDevice.NodeID =intNodeNumber;
					objIPDevice.NetWorkID = intNetWorkID;
					objIPDevice.PortID = intPortID;
					objIPDevice.CustomLabel = objDataReader["DeviceLabel"].ToString();
					objIPDevice.ExtLabel = objDataReader["ExtendedLabel"].ToString();
					objIPDevice.multiple =intCountMupltiple;
					listIPDevices.Add(objIPDevice);
					intCountMupltiple++;
				}
				objDataReader.Close();
				return listIPDevices;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		/// <summary>
		/// Finds the logic zones whose equations mention this output device. The query is fixed to
		/// network 0 and port 0 on the device's node.
		/// </summary>
		private ArrayList GetLogicZonesForOutputDevices(IODevice objIODevices)
		{
			IDataReader objDataReader=null;
			try
			{
				LILogicZone objLILogicZone;
				ArrayList listLZonesForOP = new ArrayList();
				int intNodeID = objIODevices.NodeID;
				int intNetworkId = 0;
				int intPortID = 0;
				int intCountMupltiple=1;
				string strOPLabel=objIODevices.Label;
				// LIKE with % on both sides is a substring match, so label "L1M1" also matches an
				// equation containing "L1M12". Doubling single quotes keeps a quote in the label
				// inside the SQL string literal.
				string strSearch="%"+strOPLabel+"%";
				objDataReader=CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment FROM LogicEquations WHERE NetworkID=" + intNetworkId + 
					" AND NodeAddress=" + intNodeID + " AND LogicEquation LIKE '" + strSearch.Replace("'", "''") +"'" +	" AND PortID=" + intPortID);
				while(objDataReader.Read())
				{
					string strLogicEquation = objDataReader["LogicEquation"].ToString();
		
					// Each candidate row is passed to IsLogicZonePresent, and only rows it accepts
					// become zones.
					bool isLZPresent= IsLogicZonePresent(strLogicEquation,strOPLabel);
					if(isLZPresent)
					{
						objLILogicZone = new LILogicZone();

						objLILogicZone.LZNum = int.Parse(objDataReader["LogicZone"].ToString());
						// The label is "ZL" followed by the zone number, so logic zone 7 becomes
						// "ZL7". LogicZone, NodeAddress, NetworkID and PortID must all parse as
						// ints.
						objLILogicZone.strLZLabel = "ZL" + objDataReader["LogicZone"].ToString();
						objLILogicZone.LogicEquation = objDataReader["LogicEquation"].ToString();
						objLILogicZone.NodeID = int.Parse(objDataReader["NodeAddress"].ToString());
						objLILogicZone.NetWorkID =int.Parse( objDataReader["NetworkID"].ToString());
						objLILogicZone.PortID = int.Parse(objDataReader["PortID"].ToString()); 
						objLILogicZone.LogicEqComment = objDataReader["Comment"].ToString();
						// The counter advances only for accepted rows, so multiples run 1, 2, 3
						// with no gaps.
						objLILogicZone.multiple =intCountMupltiple;
						listLZonesForOP.Add(objLILogicZone);
						intCountMupltiple++;

					}

				}
				objDataReader.Close();
				return listLZonesForOP;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Dispose runs on every path. After a successful Close it is the second release of
				// the same reader.
				if(objDataReader != null)
				{
					objDataReader.Dispose();
				}
				objDataReader = null;
			}
		}


		/// <summary>
		/// Runs the same search as the one-argument overload but merges the results into the
		/// caller's list, which is modified in place and returned. A found zone is appended only
		/// when no entry already in the list has the same LZNum. For example, with LZNum 4 already
		/// present and rows for 4 and 9, only 9 is appended, with multiple 2.
		/// </summary>
		private ArrayList GetLogicZonesForOutputDevices(IODevice objIODevices,ArrayList arrayListLogiczoneinfo)
		{
			IDataReader objDataReader=null;
			try
			{
				LILogicZone objLILogicZone;
				LILogicZone[] arrayLLog=new LILogicZone[arrayListLogiczoneinfo.Count];
				// The duplicate check runs against this snapshot of the list taken before the
				// query. Zones appended during the loop are not in it, so two accepted rows with
				// the same LZNum would both be appended.
				arrayListLogiczoneinfo.CopyTo(arrayLLog);
				bool blnFindSpOrFunction=false;

				int intNodeID = objIODevices.NodeID;
				int intNetworkId = 0;
				int intPortID = 0;
				int intCountMupltiple=1;
				string strOPLabel=objIODevices.Label;
				string strSearch="%"+strOPLabel+"%";
			
				objDataReader=CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment FROM LogicEquations WHERE NetworkID=" + intNetworkId + 
					" AND NodeAddress=" + intNodeID + " AND LogicEquation LIKE '" + strSearch.Replace("'", "''") +"'" +	" AND PortID=" + intPortID);

				while(objDataReader.Read())
				{
					string strLogicEquation = objDataReader["LogicEquation"].ToString();
					bool isLZPresent= IsLogicZonePresent(strLogicEquation,strOPLabel);
					if(isLZPresent)
					{
						objLILogicZone = new LILogicZone();

						objLILogicZone.LZNum = int.Parse(objDataReader["LogicZone"].ToString());
						objLILogicZone.strLZLabel = "ZL" + objDataReader["LogicZone"].ToString();
						objLILogicZone.LogicEquation = objDataReader["LogicEquation"].ToString();
						objLILogicZone.NodeID = int.Parse(objDataReader["NodeAddress"].ToString());
						objLILogicZone.NetWorkID =int.Parse( objDataReader["NetworkID"].ToString());
						objLILogicZone.PortID = int.Parse(objDataReader["PortID"].ToString()); 
						objLILogicZone.LogicEqComment = objDataReader["Comment"].ToString();
						objLILogicZone.multiple =intCountMupltiple;

						blnFindSpOrFunction=false;
						// Only LZNum is compared. An existing entry from another node with the
						// same zone number also blocks the append.
						for(int intLZoneInfoCount=0 ;intLZoneInfoCount < arrayLLog.Length; intLZoneInfoCount++)
						{
							if(arrayLLog[intLZoneInfoCount].LZNum == objLILogicZone.LZNum)blnFindSpOrFunction=true;
					
						}
						if(!blnFindSpOrFunction)arrayListLogiczoneinfo.Add(objLILogicZone);

						// The counter also advances for rows that were not appended, so appended
						// zones can have gaps in their multiples.
						intCountMupltiple++;

					}

				}
				objDataReader.Close();
				return arrayListLogiczoneinfo;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if(objDataReader != null)
				{
					objDataReader.Dispose();
				}
				objDataReader = null;
			}
		}

		#region  Update LogicZone Data
		
		/// <summary>
		/// Logic zones are cached under "N" + NodeID + LZNum + Label. The leading string forces
		/// string concatenation, so node 1 zone 12 and node 11 zone 2 both start "N112", and the
		/// label (ZL12, ZL2) keeps them apart. Registering the zone only after its nested lookups means a zone that refers back to
		/// itself is not found in the cache while those lookups run.
		/// </summary>
		private ArrayList UpdateLogZoneListLinkIpDevices(ArrayList LogicZoneList,int intLoop)
		{
			try
			{
				ArrayList UnqLogicZoneList = new ArrayList();
				// The list is copied into a typed array, so every element must be an LILogicZone.
				// Each zone's multiple is then set to its 1-based position before the cache check.
				LILogicZone[] arrayUnqLogicZone = new LILogicZone[LogicZoneList.Count] ;				
				LogicZoneList.CopyTo(arrayUnqLogicZone);					
				for(int intLZone=0 ;intLZone < arrayUnqLogicZone.Length; intLZone++)
				{	
					LILogicZone objLogicZone = arrayUnqLogicZone[intLZone];
					objLogicZone.multiple =	intLZone + 1;					
					if(!ObjLIPLogicZoneHashTable.Contains( "N" + objLogicZone.NodeID + objLogicZone.LZNum + objLogicZone.Label ))
					{	
						// The zone is passed by ref, so GetIPDevicesForLogicZones can replace the
						// object itself. The later lookups and the cache entry then use whatever
						// object it leaves in the variable.
						objLogicZone.InputDeviceList = GetIPDevicesForLogicZones(ref objLogicZone);
						objLogicZone.GeneralZoneList = GetGenZonesForLogicZones(objLogicZone);
						objLogicZone.SplFunctionZoneList = GetSplFuncZonesForLogicZones(objLogicZone);
						// The nested logic zones and output devices take the loop number passed in
						// from GetLinkedIPDevicesForIOPDevice. The input devices, general zones
						// and special-function zones are looked up from the zone alone.
						objLogicZone.LogicZoneList = GetLogicZonesForLogicZones(objLogicZone,intLoop);
						objLogicZone.OutputDeviceList = GetOPDevicesForLogicZones(objLogicZone,intLoop);
						ObjLIPLogicZoneHashTable.Add( "N" + objLogicZone.NodeID + objLogicZone.LZNum + objLogicZone.Label,objLogicZone );
						UnqLogicZoneList.Add(objLogicZone);

					}
					else
					{
						// On a cache hit, no query runs and the cached zone, with all five lists
						// filled when it was first built, takes the incoming zone's place in the
						// result.
						LILogicZone tempLogicZone = (LILogicZone)ObjLIPLogicZoneHashTable[ "N" + objLogicZone.NodeID + objLogicZone.LZNum + objLogicZone.Label ];
						UnqLogicZoneList.Add(tempLogicZone);
					}		
				}
				return UnqLogicZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
 
		#endregion
	}
}
