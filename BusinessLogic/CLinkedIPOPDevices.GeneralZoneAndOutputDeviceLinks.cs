using System;
using System.Data;
using BusinessLogic;
using Globals;
namespace BusinessLogic
{
    /// <summary>
    /// Summary description for CLinkedIPOPDevices.
    /// </summary>
    public partial class CLinkedIPOPDevices
    {
        #region GenZones
        /// <summary>
        /// GetOPDevicesForGenZones.
        /// </summary>
        /// <exception cref="Exception">It throws Exception</exception>
		private System.Collections.ArrayList GetOPDevicesForGenZones(LOGeneralZones objGeneralZOne)
		{
			// The reader is declared outside the try so the finally block can close it even when
			// the query or a row parse throws.
			System.Data.IDataReader objDR=null;
			try
			{
			// The general zone supplies the whole lookup key. Its zone number selects the mapping
			// rows, and its node, network and port confine the search to one location. Every
			// returned device copies those three location values.
			int intGZNumber=objGeneralZOne.GZNumber;
			OPDevice objOPDevice;
			System.Collections.ArrayList ObjArrOPDevicesForGenZ=new System.Collections.ArrayList();
			int intNodeID = objGeneralZOne.NodeID;
			int intNetWorkID = objGeneralZOne.NetWorkID;
			int intPortID = objGeneralZOne.PortID;
			// multiple is a 1-based running position of each device in the result: the first
			// matched row gets 1, the second 2, and so on, in the order the reader returns rows.
			int intMultiple=1;
			
				// The query takes the point mapping rows at this location whose MappedSubAddress
				// equals the general zone number, with fixed DeviceType and MappedType codes. It
				// joins them to their device data on all six address columns, then to
				// DeviceTypeID, so only rows whose type is flagged as an output module come back,
				// each with its address, loop and two labels.
				string strSql="SELECT DevicePointMappingList.DeviceAddress,DevicePointMappingList.LoopSelection," +
					"SystemDeviceData.DeviceLabel,SystemDeviceData.ExtendedLabel FROM DevicePointMappingList,SystemDeviceData,DeviceTypeID WHERE (((DevicePointMappingList.NetworkID)=" + intNetWorkID + ") AND ((DevicePointMappingList.PortID)=" + intPortID + ") " +
					"AND ((DevicePointMappingList.NodeAddress)=" + intNodeID + ") AND (DevicePointMappingList.DeviceType)=2 AND (DevicePointMappingList.MappedType)=3 " +
					"AND (DevicePointMappingList.MappedSubAddress)=" + intGZNumber  + " " +
					"AND ((DevicePointMappingList.NetworkID) = (SystemDeviceData.NetworkID)) " + 
					"AND ((DevicePointMappingList.PortID) = (SystemDeviceData.PortID)) " +
					"AND ((DevicePointMappingList.NodeAddress) = (SystemDeviceData.NodeAddress)) " +
					"AND ((DevicePointMappingList.DeviceType) = (SystemDeviceData.DeviceType)) " +
					"AND ((DevicePointMappingList.DeviceAddress) = (SystemDeviceData.DeviceAddress)) " +
					"AND ((DevicePointMappingList.LoopSelection) = (SystemDeviceData.LoopSelection)) " +
					"AND ((SystemDeviceData.TypeID) = (DeviceTypeID.TypeID)) AND (DeviceTypeID.IsOutputModule = True))";
				// The reader returned here is closed after the loop and again in finally, so it is
				// released whether or not a row fails.
				objDR = CDALOperator.GetDBData(strSql);

				// When no rows match, the loop never runs and an empty list is returned, not null.
				while(objDR.Read())
				{
					objOPDevice=new OPDevice();
					// A null or non-numeric DeviceAddress makes int.Parse throw; the exception
					// leaves through the catch and the finally still closes the reader.
					objOPDevice.OPNumber= int.Parse(objDR["DeviceAddress"].ToString());
					// The display label is built from loop and address, for example loop 1 and
					// address 12 give "L1M12". UpdateLogicZonesForOPDevices and
					// UpdateTroubleZonesForOPDevices search equation text for this label, so
					// changing its format changes which zones are found.
					objOPDevice.OPLabel="L" + objDR["LoopSelection"].ToString() + "M" + objDR["DeviceAddress"].ToString();
					objOPDevice.NodeID=intNodeID;
					objOPDevice.NetWorkID=intNetWorkID;
					objOPDevice.PortID=intPortID;
					objOPDevice.CustomLabel=objDR["DeviceLabel"].ToString();
					objOPDevice.ExtLabel=objDR["ExtendedLabel"].ToString();
					objOPDevice.multiple=intMultiple;


					
					ObjArrOPDevicesForGenZ.Add(objOPDevice);
					intMultiple++;
				}
				objDR.Close();
				return ObjArrOPDevicesForGenZ;
			}
			catch(Exception objException)
			{
				throw objException;
			}
			finally
			{
				if(objDR != null)
					objDR.Close();
			}
		}
		/// <summary>
		/// It will update the Trouble zones.
		/// </summary>
		/// <param name="objGeneralZone">It's type is LOGeneralZones</param>
		/// <exception cref="Exception">throws an exception.</exception>
		private System.Collections.ArrayList UpdateTroubleZoneList(LOGeneralZones objGeneralZone)
		{
			System.Data.IDataReader objDR=null;
			try
			{
				// The general zone's number, location and label are the only inputs; the label is
				// both the LIKE pattern and the token checked in each equation.
				int intGZNumber=objGeneralZone.GZNumber;
				LOTroubleZone objLOTroubleZone;
				System.Collections.ArrayList ObjArrTroubleZonesForGenZ=new System.Collections.ArrayList();
				int intNodeId = objGeneralZone.NodeID;
				int intNetWorkID = objGeneralZone.NetWorkID;
				int intPortID = objGeneralZone.PortID;
				string strLabel=objGeneralZone.GZLabel;
				// Single quotes in the label are doubled before it is wrapped in % wildcards, so
				// an apostrophe stays inside the quoted literal. A null label gives "%%", which
				// lets any equation at the location through the filter.
				string strLabel1="%" + EscapeSqlLiteral(strLabel) + "%";
				// A second pattern also brings back every equation containing RANGE, so those rows
				// can be tested by IsDevicePresentInRangeFunction below.
				string strLabelForRange="%RANGE%";
				// Rows are limited to the zone's network, node and port. The LIKE clauses only
				// narrow the rows; each row is still tested in code before it is kept.
				string strSql="SELECT TroubleEquations.Comment, TroubleEquations.NetworkID, TroubleEquations.NodeAddress," +
					" TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation FROM TroubleEquations" +
					" WHERE NetworkID=" + intNetWorkID + " AND NodeAddress=" +intNodeId + " AND (TroubleEquation LIKE '" + 
					strLabel1 + "' OR TroubleEquation LIKE '" + strLabelForRange  + "')" +
					" AND PortID=" + intPortID ;
		
				objDR = CDALOperator.GetDBData(strSql);
				while(objDR.Read())
				{
					string strInEqn=objDR["TroubleEquation"].ToString();
					// LIKE matches any substring, so a row can pass the filter while the label is
					// only part of a longer token. IsLogicZonePresent is asked first, and only
					// rows it or the range check accept become trouble zones.
					bool blnLogicZonePresent=IsLogicZonePresent(strInEqn,strLabel);
					
					// The range check runs only when the direct check fails, so a row
					// IsLogicZonePresent accepts never reaches IsDevicePresentInRangeFunction.
					if(!blnLogicZonePresent)
						blnLogicZonePresent=IsDevicePresentInRangeFunction(strInEqn,strLabel,true,false,false,false,null);
					
					if(blnLogicZonePresent)
					{
						objLOTroubleZone=new LOTroubleZone();
						// Each accepted row becomes a fresh trouble zone labelled "ZT" plus its
						// number, so zone 4 gives "ZT4". Its location comes from the row, not from
						// the general zone.
						objLOTroubleZone.intTZNumber=int.Parse(objDR["TroubleZone"].ToString());
						objLOTroubleZone.TZLabel="ZT" + objDR["TroubleZone"].ToString();
						objLOTroubleZone.TroubleEquation=objDR["TroubleEquation"].ToString();
						objLOTroubleZone.NodeID=int.Parse(objDR["NodeAddress"].ToString());
						objLOTroubleZone.NetWorkID=int.Parse(objDR["NetworkID"].ToString());
						objLOTroubleZone.PortID=int.Parse(objDR["PortID"].ToString());
						objLOTroubleZone.TroubleEqComment=objDR["Comment"].ToString();

						ObjArrTroubleZonesForGenZ.Add(objLOTroubleZone);
					}
				}
				objDR.Close();
				
				// The matches are copied out to an array and the list is cleared. The list can
				// then be refilled with only the zones that are new to ObjTroubleZoneHashTable.
				LOTroubleZone[] objArrLOTroubleZone=new LOTroubleZone[ObjArrTroubleZonesForGenZ.Count];
				ObjArrTroubleZonesForGenZ.CopyTo(objArrLOTroubleZone);
				ObjArrTroubleZonesForGenZ.Clear();
				System.Collections.ArrayList objArLst=new System.Collections.ArrayList();
				for(int intIndex=0;intIndex<objArrLOTroubleZone.Length;intIndex++)
				{
					// The key joins node, trouble zone number and label. The shared table outlives
					// this call, so a zone reached earlier through another general zone or device
					// is not expanded a second time.
					if(!ObjTroubleZoneHashTable.Contains(objArrLOTroubleZone[intIndex].NodeID + objArrLOTroubleZone[intIndex].TZNumber + objArrLOTroubleZone[intIndex].TZLabel))
					{
						ObjArrTroubleZonesForGenZ.Add(objArrLOTroubleZone[intIndex]);
						// A new zone is kept for expansion and stored in the table under the same
						// key, so later calls find it.
						ObjTroubleZoneHashTable.Add(objArrLOTroubleZone[intIndex].NodeID + objArrLOTroubleZone[intIndex].TZNumber + objArrLOTroubleZone[intIndex].TZLabel, objArrLOTroubleZone[intIndex]);
					}
					else
					{
						// A zone already in the table is replaced by the stored instance and held
						// aside, so it skips the expansion below.
						LOTroubleZone objTempTRLST=(LOTroubleZone)ObjTroubleZoneHashTable[objArrLOTroubleZone[intIndex].NodeID + objArrLOTroubleZone[intIndex].TZNumber + objArrLOTroubleZone[intIndex].TZLabel];
						objArLst.Add(objTempTRLST);
					}
				}
				// Only first-seen zones go through UpdateOPDevicesForTroubleZones, and its
				// returned list replaces the working list.
				ObjArrTroubleZonesForGenZ=UpdateOPDevicesForTroubleZones(ObjArrTroubleZonesForGenZ); 
				 
				// Cached zones are appended after the expanded ones, so new zones come first and
				// previously seen zones last. For example, matches ZT4 (seen) and ZT7 (new) come
				// back as ZT7 then ZT4.
				for(int intIndex=0;intIndex<objArLst.Count;intIndex++)
				{
						ObjArrTroubleZonesForGenZ.Add(objArLst[intIndex]);
				}
				return ObjArrTroubleZonesForGenZ;
			}
			catch(Exception objException)
			{
				throw objException;
			}
			finally
			{
				if(objDR != null)
					objDR.Close();
			}
		}
        #endregion

        #region OPDevice
        /// <summary>
        /// It will update the entire OPDevices.
        /// </summary>
        /// <param name="objOPDevicesList">It's type is ArrayList</param>
        private System.Collections.ArrayList UpdateEntireOPDevices(System.Collections.ArrayList objOPDevicesList)
		{
			try
			{
				// The result is a new list of fresh OPDevice objects, one per input device, in
				// input order; an empty input gives an empty list.
				System.Collections.ArrayList ArrUpdatedOPDevices=new System.Collections.ArrayList();

				OPDevice[] objArrOPDevice=new OPDevice[objOPDevicesList.Count];
				objOPDevicesList.CopyTo(objArrOPDevice);
				for(int intIndex=0;intIndex<objArrOPDevice.Length;intIndex++)
				{
					// The cache key is "N" followed by node, output number, output label, custom
					// label and extended label, concatenated as text. For example, node 1, output
					// 12, "L1M12", "Pump" and "" give "N112L1M12Pump".
					if(!ObjOPDeviceHashTable.Contains("N" + objArrOPDevice[intIndex].NodeID +
						objArrOPDevice[intIndex].OPNumber + objArrOPDevice[intIndex].OPLabel + objArrOPDevice[intIndex].CustomLabel + 
						objArrOPDevice[intIndex].ExtLabel))
					{
						OPDevice objOPDevice=objArrOPDevice[intIndex];
						// For a device not yet cached, its logic zones and then its trouble zones
						// are resolved, which runs the recursive zone walks and their queries.
						// This work happens once per key for as long as the table holds it.
						objOPDevice.LogicZonesList=UpdateLogicZonesForOPDevices(objOPDevice);
						objOPDevice.TroubleZonesList=UpdateTroubleZonesForOPDevices(objOPDevice);
						// The input instance itself is stored with its resolved lists, so later
						// calls with the same key reuse those lists instead of querying again.
						ObjOPDeviceHashTable.Add("N" + objArrOPDevice[intIndex].NodeID +
							objArrOPDevice[intIndex].OPNumber + objArrOPDevice[intIndex].OPLabel + objArrOPDevice[intIndex].CustomLabel + 
							objArrOPDevice[intIndex].ExtLabel, objArrOPDevice[intIndex]);
						
						objOPDevice.multiple=objArrOPDevice[intIndex].multiple;//object has to be given a differnt instance. Else it will take teh object of the ObjHastable.
						// The caller gets a copy rather than the cached instance. Each copy can
						// carry its own multiple, while the logic and trouble zone lists stay
						// shared by reference with the cached device.
						OPDevice objTempOPDevice=new OPDevice();

						objTempOPDevice.CustomLabel=objOPDevice.CustomLabel;
						objTempOPDevice.ExtLabel=objOPDevice.ExtLabel;

						objTempOPDevice.LogicZonesList=objOPDevice.LogicZonesList;
						objTempOPDevice.NetWorkID=objOPDevice.NetWorkID;
						objTempOPDevice.NodeID=objOPDevice.NodeID;
						objTempOPDevice.NodeTypeID=objOPDevice.NodeTypeID;
						objTempOPDevice.OPLabel=objOPDevice.OPLabel;
						objTempOPDevice.OPNumber=objOPDevice.OPNumber;
						objTempOPDevice.PortID=objOPDevice.PortID;
						objTempOPDevice.TroubleZonesList=objOPDevice.TroubleZonesList;
						objTempOPDevice.multiple=objOPDevice.multiple;

						ArrUpdatedOPDevices.Add(objTempOPDevice);

					}
					else//Set logiczones and trouble zones from Hashtable.
					{
						// A device seen before takes every field from the cached instance except
						// multiple, which comes from the incoming device. Its position number
						// therefore reflects the current list, not the list it was first cached
						// from.
						OPDevice objOPDevice=(OPDevice)ObjOPDeviceHashTable["N" + objArrOPDevice[intIndex].NodeID +
							objArrOPDevice[intIndex].OPNumber + objArrOPDevice[intIndex].OPLabel + objArrOPDevice[intIndex].CustomLabel + 
							objArrOPDevice[intIndex].ExtLabel];
						OPDevice objTempOPDevice=new OPDevice();
						objTempOPDevice.CustomLabel=objOPDevice.CustomLabel;
						objTempOPDevice.ExtLabel=objOPDevice.ExtLabel;

						objTempOPDevice.LogicZonesList=objOPDevice.LogicZonesList;
						objTempOPDevice.NetWorkID=objOPDevice.NetWorkID;
						objTempOPDevice.NodeID=objOPDevice.NodeID;
						objTempOPDevice.NodeTypeID=objOPDevice.NodeTypeID;
						objTempOPDevice.OPLabel=objOPDevice.OPLabel;
						objTempOPDevice.OPNumber=objOPDevice.OPNumber;
						objTempOPDevice.PortID=objOPDevice.PortID;
						objTempOPDevice.TroubleZonesList=objOPDevice.TroubleZonesList;
						objTempOPDevice.multiple=objArrOPDevice[intIndex].multiple;

						ArrUpdatedOPDevices.Add(objTempOPDevice);

					}//Set logiczones and trouble zones from Hashtable.
				}
				return ArrUpdatedOPDevices;
			}
			catch(Exception objException)
			{

				throw objException;
			}
		}
		/// <summary>
		/// It will update the entire OP devices for a particular Logic zone.
		/// </summary>
		/// <param name="objOPDevicesList">It's type is ArrayList.</param>
		/// <param name="objLOLogicZone">It's type LOLogicZone</param>
		/// <returns>ArrayList</returns>
		/// <exception cref="Exception">It will Throw an exception. </exception>
		private System.Collections.ArrayList UpdateEntireOPDevices(System.Collections.ArrayList objOPDevicesList,LOLogicZone objLOLogicZone)
		{		
			try
			{
				// Works like the one-argument overload, except that the given logic zone is left
				// out of each newly resolved device's logic zone list.
				System.Collections.ArrayList ArrUpdatedOPDevices=new System.Collections.ArrayList();

				OPDevice[] objArrOPDevice=new OPDevice[objOPDevicesList.Count];
				objOPDevicesList.CopyTo(objArrOPDevice);
				for(int intIndex=0;intIndex<objArrOPDevice.Length;intIndex++)
				{
					// The key does not include objLOLogicZone, so a device already cached returns
					// the lists built on its first visit, whichever zone was excluded then.
					if(!ObjOPDeviceHashTable.Contains("N" + objArrOPDevice[intIndex].NodeID +
						objArrOPDevice[intIndex].OPNumber + objArrOPDevice[intIndex].OPLabel + objArrOPDevice[intIndex].CustomLabel + 
						objArrOPDevice[intIndex].ExtLabel))
					{
						OPDevice objOPDevice=objArrOPDevice[intIndex];
						// Passing the logic zone drops it from the device's own logic list;
						// trouble zones are resolved with no exclusion.
						objOPDevice.LogicZonesList=UpdateLogicZonesForOPDevices(objOPDevice,objLOLogicZone);//Update logic ZOnes and trouble zones.
						objOPDevice.TroubleZonesList=UpdateTroubleZonesForOPDevices(objOPDevice);
						ObjOPDeviceHashTable.Add("N" + objArrOPDevice[intIndex].NodeID +
							objArrOPDevice[intIndex].OPNumber + objArrOPDevice[intIndex].OPLabel + objArrOPDevice[intIndex].CustomLabel + 
							objArrOPDevice[intIndex].ExtLabel, objArrOPDevice[intIndex]);

						OPDevice objTempOPDevice=new OPDevice();

						objTempOPDevice.CustomLabel=objOPDevice.CustomLabel;
						objTempOPDevice.ExtLabel=objOPDevice.ExtLabel;

						objTempOPDevice.LogicZonesList=objOPDevice.LogicZonesList;
						// multiple is taken from the incoming device in both branches, so
						// positions follow the list passed in.
						objTempOPDevice.multiple=objArrOPDevice[intIndex].multiple;
						objTempOPDevice.NetWorkID=objOPDevice.NetWorkID;
						objTempOPDevice.NodeID=objOPDevice.NodeID;
						objTempOPDevice.NodeTypeID=objOPDevice.NodeTypeID;
						objTempOPDevice.OPLabel=objOPDevice.OPLabel;
						objTempOPDevice.OPNumber=objOPDevice.OPNumber;
						objTempOPDevice.PortID=objOPDevice.PortID;
						objTempOPDevice.TroubleZonesList=objOPDevice.TroubleZonesList;

						ArrUpdatedOPDevices.Add(objTempOPDevice);

					}
					else//Set logiczones and trouble zones from Hashtable.
					{
						OPDevice objOPDevice=(OPDevice)ObjOPDeviceHashTable["N" + objArrOPDevice[intIndex].NodeID +
							objArrOPDevice[intIndex].OPNumber + objArrOPDevice[intIndex].OPLabel + objArrOPDevice[intIndex].CustomLabel + 
							objArrOPDevice[intIndex].ExtLabel];

						OPDevice objTempOPDevice=new OPDevice();
						objTempOPDevice.CustomLabel=objOPDevice.CustomLabel;
						objTempOPDevice.ExtLabel=objOPDevice.ExtLabel;
						
						objTempOPDevice.LogicZonesList=objOPDevice.LogicZonesList;
						objTempOPDevice.multiple	= objArrOPDevice[intIndex].multiple;
						objTempOPDevice.NetWorkID=objOPDevice.NetWorkID;
						objTempOPDevice.NodeID=objOPDevice.NodeID;
						objTempOPDevice.NodeTypeID=objOPDevice.NodeTypeID;
						objTempOPDevice.OPLabel=objOPDevice.OPLabel;
						objTempOPDevice.OPNumber=objOPDevice.OPNumber;
						objTempOPDevice.PortID=objOPDevice.PortID;
						objTempOPDevice.TroubleZonesList=objOPDevice.TroubleZonesList;

						ArrUpdatedOPDevices.Add(objTempOPDevice);

					}//Set logiczones and trouble zones from Hashtable.
				}
				return ArrUpdatedOPDevices;
			}
			catch(Exception objException)
			{

				throw objException;
			}
		}
		/// <summary>
		/// It will return the Logic zones for the output devices.
		/// </summary>
		/// <param name="objOPDevice">It's type is OPDevice</param>
		/// <exception cref="Exception">Throws exception</exception>
		private System.Collections.ArrayList UpdateLogicZonesForOPDevices(OPDevice objOPDevice)
		{
			System.Data.IDataReader objDR=null;
			try
			{
				LOLogicZone objLOLogicZone;
				System.Collections.ArrayList ObjArrLogicZonesForOPDev=new System.Collections.ArrayList();
				int intNodeID = objOPDevice.NodeID;
				int intNetworkID = objOPDevice.NetWorkID;
				int intPortID = objOPDevice.PortID;
				string strOpLabel=objOPDevice.OPLabel;
				// The output label, e.g. "L1M12", is escaped and wrapped as "%L1M12%". That
				// pattern also matches longer labels such as "L1M120", so every row is rechecked
				// in code.
				string strOpLabel1="%" + EscapeSqlLiteral(strOpLabel) + "%";
				int intMultiple=1;

				string strSql="SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations." +
					"LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment FROM LogicEquations WHERE NetworkID=" + 
					intNetworkID + " AND NodeAddress=" + intNodeID + " AND LogicEquation LIKE '" + strOpLabel1 + "'" +
					" AND PortID=" + intPortID;

				objDR = CDALOperator.GetDBData(strSql);
				while(objDR.Read())
				{
					string strInEqn=objDR["LogicEquation"].ToString();
					// Only rows IsLogicZonePresent accepts for the output label become logic
					// zones; rejected rows do not advance multiple.
					bool blnLogicZonePresent=IsLogicZonePresent(strInEqn,strOpLabel);
                    
					if(blnLogicZonePresent)
					{
						objLOLogicZone=new LOLogicZone();
						objLOLogicZone.intLZNumber=int.Parse(objDR["LogicZone"].ToString());
						objLOLogicZone.LZLabel="ZL" + objDR["LogicZone"].ToString();
						objLOLogicZone.LogicEquation=objDR["LogicEquation"].ToString();
						objLOLogicZone.NodeID=int.Parse(objDR["NodeAddress"].ToString());
						objLOLogicZone.NetWorkID=int.Parse(objDR["NetworkID"].ToString());
						objLOLogicZone.PortID=int.Parse(objDR["PortID"].ToString());
						objLOLogicZone.LogicEqComment=objDR["Comment"].ToString();
						// multiple numbers accepted zones from 1 in reader order. If the first and
						// third rows are accepted and the second is rejected, they get 1 and 2.
						objLOLogicZone.multiple=intMultiple;
						
						ObjArrLogicZonesForOPDev.Add(objLOLogicZone);
						intMultiple++;
					}
				}
				objDR.Close();
				// Each found zone then gets its nested logic zones from the recursive walk, which
				// changes the zone objects and returns them in the same order.
				ObjArrLogicZonesForOPDev=UpdateLogicZonesForLogicZones(ObjArrLogicZonesForOPDev); 
				// The result is what UpdateOPDevices returns for the expanded zone list, not the
				// zone list itself.
				return UpdateOPDevices(ObjArrLogicZonesForOPDev);
			}
			catch(Exception objException)
			{
				throw objException;
			}
			finally
			{
				if(objDR != null)
					objDR.Close();
			}
		}
		/// <summary>
		/// UpdateLogicZonesForOPDevices
		/// </summary>
		/// <exception cref="Exception">It throws Exception</exception>
		private System.Collections.ArrayList UpdateLogicZonesForOPDevices(OPDevice objOPDevice,LOLogicZone objLOLogicZone)
		{
			System.Data.IDataReader objDR=null;
			try
			{
				LOLogicZone objLOLZ;
				System.Collections.ArrayList ObjArrLogicZonesForOPDev=new System.Collections.ArrayList();
				int intNodeID = objOPDevice.NodeID;
				int intNetworkID = objOPDevice.NetWorkID;
				int intPortID = objOPDevice.PortID;
				string strOpLabel=objOPDevice.OPLabel;
				string strOpLabel1="%" + EscapeSqlLiteral(strOpLabel) + "%";
				int intMultiple=1;
			
				string strSql="SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations." +
					"LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment FROM LogicEquations WHERE NetworkID=" + 
					intNetworkID + " AND NodeAddress=" + intNodeID + " AND LogicEquation LIKE '" + strOpLabel1 + "'" +
					" AND PortID=" + intPortID;

				objDR = CDALOperator.GetDBData(strSql);
				while(objDR.Read())
				{
					string strInEqn=objDR["LogicEquation"].ToString();
					bool blnLogicZonePresent=IsLogicZonePresent(strInEqn,strOpLabel);
            
					if(blnLogicZonePresent)
					{
						objLOLZ=new LOLogicZone();
						objLOLZ.intLZNumber=int.Parse(objDR["LogicZone"].ToString());
						objLOLZ.LZLabel="ZL" + objDR["LogicZone"].ToString();
						objLOLZ.LogicEquation=objDR["LogicEquation"].ToString();
						objLOLZ.NodeID=int.Parse(objDR["NodeAddress"].ToString());
						objLOLZ.NetWorkID=int.Parse(objDR["NetworkID"].ToString());
						objLOLZ.PortID=int.Parse(objDR["PortID"].ToString());
						objLOLZ.LogicEqComment=objDR["Comment"].ToString();
						objLOLZ.multiple=intMultiple;
						
						// The excluded zone is matched by number only. It is skipped, but
						// intMultiple still advances, so numbers can have gaps: accepted zones 3,
						// 5 and 7 with zone 5 excluded get multiples 1 and 3.
						if(objLOLogicZone.intLZNumber!=objLOLZ.intLZNumber)
							ObjArrLogicZonesForOPDev.Add(objLOLZ);
						intMultiple++;
					}
				}
				objDR.Close();
				// The remaining zones go through the same recursive walk and UpdateOPDevices call
				// as in the one-argument overload.
				ObjArrLogicZonesForOPDev=UpdateLogicZonesForLogicZones(ObjArrLogicZonesForOPDev); 
				return UpdateOPDevices(ObjArrLogicZonesForOPDev);
			}
			catch(Exception objException)
			{
				throw objException;
			}
		}
		/// <summary>
		/// UpdateTroubleZonesForOPDevices
		/// </summary>
		/// <returns>ArrayList</returns>
		/// <exception cref="Exception">It throws an exception.</exception>
		private System.Collections.ArrayList UpdateTroubleZonesForOPDevices(OPDevice objOPDevice)
		{
			System.Data.IDataReader objDR=null;
			
			try
			{
				LOTroubleZone objLOTroubleZone;
				
				System.Collections.ArrayList ObjArrTroubleZonesForOPDev=new System.Collections.ArrayList();
				int intNodeID = objOPDevice.NodeID;
				int intNetworkID = objOPDevice.NetWorkID;
				int intPortID = objOPDevice.PortID;
				string strOpLabel=objOPDevice.OPLabel;
				// The same escaped "%label%" pattern is applied to TroubleEquation rows at the
				// device's network, node and port.
				string strOpLabel1="%" + EscapeSqlLiteral(strOpLabel) + "%";
				int intMultiple=1;
				string strSql="SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, " +
					"TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation, TroubleEquations.Comment FROM TroubleEquations " +
					"WHERE NetworkID=" + intNetworkID + " AND NodeAddress=" + intNodeID + " " +
					"AND TroubleEquation LIKE '" + strOpLabel1 + "' AND PortID=" + intPortID;
			
				objDR = CDALOperator.GetDBData(strSql);
				while(objDR.Read())
				{
				
					string strInEqn=objDR["TroubleEquation"].ToString();
					// Rows are kept only when IsLogicZonePresent accepts the output label in the
					// trouble equation. Unlike the general zone path, there is no range check
					// here.
					bool blnLogicZonePresent=IsLogicZonePresent(strInEqn,strOpLabel);
					if(blnLogicZonePresent)
					{
						objLOTroubleZone=new LOTroubleZone();
						objLOTroubleZone.TZNumber=int.Parse(objDR["TroubleZone"].ToString());
						// The "ZT" plus number label is the form the nested trouble walk searches
						// for and records in objZonesInWalk.
						objLOTroubleZone.TZLabel="ZT" + objDR["TroubleZone"].ToString();
						objLOTroubleZone.TroubleEquation=objDR["TroubleEquation"].ToString();
						objLOTroubleZone.NodeID=int.Parse(objDR["NodeAddress"].ToString());
						objLOTroubleZone.NetWorkID=int.Parse(objDR["NetworkID"].ToString());
						objLOTroubleZone.PortID=int.Parse(objDR["PortID"].ToString());
						objLOTroubleZone.TroubleEqComment=objDR["Comment"].ToString();
						objLOTroubleZone.multiple=intMultiple;
						ObjArrTroubleZonesForOPDev.Add(objLOTroubleZone);
						intMultiple++;
					}
				}
				objDR.Close();
				// Nested trouble zones are attached first; then UpdateOPDevicesForTroubleZones is
				// applied, and its returned list is the result.
				ObjArrTroubleZonesForOPDev=UpdateTroubleZonesForTroubleZones(ObjArrTroubleZonesForOPDev); 
				return UpdateOPDevicesForTroubleZones(ObjArrTroubleZonesForOPDev); 
			}
			catch(Exception objException)
			{
				throw objException;
			}
			finally
			{
				if(objDR != null)
					objDR.Close();
			}
		}
		/// <summary>
		/// It will update the Logic zone;;
		/// </summary>
		/// <remarks>It is called recursively.</remarks>
		/// <param name="objLogicZoneList">It's type is ArrayList</param>
		/// <exception cref="Exception">It throws an exception.</exception>
		private System.Collections.ArrayList UpdateLogicZonesForLogicZones(System.Collections.ArrayList objLogicZoneList)
		{
			try
			{
				// Each zone gets its LogicZonesList from the single-zone overload. The zone
				// objects are changed in place and returned in a new list in the same order, empty
				// for an empty input.
				System.Collections.ArrayList ArrLogicZon=new System.Collections.ArrayList();
				LOLogicZone[] objArrLogicZone=new LOLogicZone[objLogicZoneList.Count];
				objLogicZoneList.CopyTo(objArrLogicZone);
				for(int intIndex=0;intIndex<objArrLogicZone.Length;intIndex++)
				{
					LOLogicZone objLOLogicZon=objArrLogicZone[intIndex];
					// This is the recursive step: the single-zone overload calls back into this
					// method with its own matches, so depth follows how deeply equations name one
					// another.
					objLOLogicZon.LogicZonesList=UpdateLogicZonesForLogicZones(objLOLogicZon);
					ArrLogicZon.Add(objLOLogicZon);
				}
				return ArrLogicZon;
			}
			catch(Exception objException)
			{
				throw objException;
			}
		}

		/// <summary>
		/// Finds the logic zones whose equations name the given zone and expands each of them with
		/// the zone's label held in objZonesInWalk. It returns what UpdateOPDevices gives for the
		/// result.
		/// </summary>
		private System.Collections.ArrayList UpdateLogicZonesForLogicZones(LOLogicZone TempLOLogicZone)
		{
			System.Data.IDataReader objDR=null;
			try
			{
				// The zone's own number is kept to drop equations that belong to that same zone.
				int intLZNumber=TempLOLogicZone.LZNumber;
				LOLogicZone objLOLogicZone;
				System.Collections.ArrayList ObjArrLogicZonesForLZ=new System.Collections.ArrayList();
				int intNodeID = TempLOLogicZone.NodeID;
				int intNetworkID = TempLOLogicZone.NetWorkID;
				int intPortID = TempLOLogicZone.PortID;
				string strLZLabel=TempLOLogicZone.LZLabel;
				// Searching for "%ZL3%" also returns equations containing "ZL30", so
				// IsLogicZonePresent makes the final decision for each row.
				string strLZLabel1="%" + EscapeSqlLiteral(strLZLabel) + "%";
				int intMultiple=1;
				
				string strSql="SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations." +
					"LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment FROM LogicEquations WHERE NetworkID=" + 
					intNetworkID + " AND NodeAddress=" + intNodeID + " AND LogicEquation LIKE '" + strLZLabel1 + "'" +
					" AND PortID=" + intPortID;
				
				objDR = CDALOperator.GetDBData(strSql);
				while(objDR.Read())
				{
					string strInEqn=objDR["LogicEquation"].ToString();
					bool blnLogicZonePresent=IsLogicZonePresent(strInEqn,strLZLabel);
            
					if(blnLogicZonePresent)
					{
						objLOLogicZone=new LOLogicZone();
						objLOLogicZone.intLZNumber=int.Parse(objDR["LogicZone"].ToString());
						// An equation that names its own zone is skipped, and so is a zone whose
						// nesting is already being expanded further up the walk, so zones that name
						// each other do not recurse without end.
						if(intLZNumber!=objLOLogicZone.intLZNumber && !objZonesInWalk.Contains("ZL" + objLOLogicZone.intLZNumber))
						{
							objLOLogicZone.LZLabel="ZL" + objDR["LogicZone"].ToString();
							objLOLogicZone.LogicEquation=objDR["LogicEquation"].ToString();
							objLOLogicZone.NodeID=int.Parse(objDR["NodeAddress"].ToString());
							objLOLogicZone.NetWorkID=int.Parse(objDR["NetworkID"].ToString());
							objLOLogicZone.PortID=int.Parse(objDR["PortID"].ToString());
							objLOLogicZone.LogicEqComment=objDR["Comment"].ToString();
							// multiple counts only the child zones kept, starting from 1.
							objLOLogicZone.multiple=intMultiple;
							ObjArrLogicZonesForLZ.Add(objLOLogicZone);
							intMultiple++;
						}
					}
				}
				objDR.Close();
				// The label is added before recursing and removed afterwards, so objZonesInWalk
				// holds the labels on the current path. For example, if zone 2's equation names
				// ZL1 and zone 1's names ZL2: expanding ZL1 finds zone 2 and adds ZL1; expanding
				// ZL2 then finds zone 1, whose "ZL1" is already in the set, so the walk stops.
				objZonesInWalk.Add(strLZLabel);
				ObjArrLogicZonesForLZ=UpdateLogicZonesForLogicZones(ObjArrLogicZonesForLZ); 
				// Removing the label after the walk lets the same zone appear again under a
				// different branch; only repeats along the current path are cut.
				objZonesInWalk.Remove(strLZLabel);
				// As in the device searches, the return value is UpdateOPDevices applied to the
				// expanded children.
				return UpdateOPDevices(ObjArrLogicZonesForLZ);
			}
			catch(Exception objException)
			{
				throw objException;
			}
			finally
			{
				if(objDR != null)
					objDR.Close();
			}
		}
		
		/// <summary>
		/// UpdateTroubleZonesForTroubleZones
		/// </summary>
		/// <exception cref="Exception">It throws Exception</exception>
		private System.Collections.ArrayList UpdateTroubleZonesForTroubleZones(System.Collections.ArrayList objTroubleZoneList)
		{
			try
			{
				// This mirrors the logic-zone walk for trouble zones. Each zone's TroubleZonesList
				// is set by the single-zone overload, and the objects are changed in place and
				// returned in input order.
				System.Collections.ArrayList ArrTroubZon=new System.Collections.ArrayList();
				LOTroubleZone[] objArrTroubleZone=new LOTroubleZone[objTroubleZoneList.Count];
				objTroubleZoneList.CopyTo(objArrTroubleZone);
				for(int intIndex=0;intIndex<objArrTroubleZone.Length;intIndex++)
				{
					LOTroubleZone objLOTroubleZon=objArrTroubleZone[intIndex];
					objLOTroubleZon.TroubleZonesList=UpdateTroubleZonesForTroubleZones(objLOTroubleZon);
					ArrTroubZon.Add(objLOTroubleZon);
				}
				return ArrTroubZon;
			}
			catch(Exception objException)
			{
				throw objException;
			}
		}
		/// <summary>UpdateTroubleZonesForTroubleZones
		/// </summary>
		/// <exception cref="Exception">It throws Exception</exception>
		private System.Collections.ArrayList UpdateTroubleZonesForTroubleZones(LOTroubleZone TempLOTroubleZone)
		{
			System.Data.IDataReader objDR=null;
			try
			{
				// The number of the zone being expanded, used to drop equations of that same zone.
				int intTZNumber=TempLOTroubleZone.TZNumber;
				LOTroubleZone objLOTroubleZone;
				System.Collections.ArrayList ObjArrTroubleZonesForTZ=new System.Collections.ArrayList();
				int intNodeID = TempLOTroubleZone.NodeID;
				int intNetworkID = TempLOTroubleZone.NetWorkID;
				int intPortID = TempLOTroubleZone.PortID;
				string strTZLabel=TempLOTroubleZone.TZLabel;
				// "%ZT4%" also matches "ZT40", so each row is rechecked with IsLogicZonePresent.
				string strTZLabel1="%" + EscapeSqlLiteral(strTZLabel) + "%";
				
				string strSql="SELECT TroubleEquations.Comment, TroubleEquations.NetworkID, TroubleEquations.NodeAddress, " +
					"TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation " +
					"FROM TroubleEquations WHERE NetworkID="+intNetworkID +" AND NodeAddress=" + intNodeID + 
					" AND TroubleEquation LIKE '" + strTZLabel1 + "'" + " AND PortID=" + intPortID;

				objDR = CDALOperator.GetDBData(strSql);
				while(objDR.Read())
				{
					string strInEqn=objDR["TroubleEquation"].ToString();
					bool blnLogicZonePresent=IsLogicZonePresent(strInEqn,strTZLabel);
					if(blnLogicZonePresent)
					{
						objLOTroubleZone=new LOTroubleZone();
						objLOTroubleZone.intTZNumber=int.Parse(objDR["TroubleZone"].ToString());
						// A trouble equation that refers to its own trouble zone is skipped, so a
						// zone does not list itself as its own child, and so is a zone whose
						// nesting is already being expanded further up the walk.
						if(intTZNumber!=objLOTroubleZone.intTZNumber && !objZonesInWalk.Contains("ZT" + objLOTroubleZone.intTZNumber))
						{
							// Kept children get the "ZT" label, the same form checked against
							// objZonesInWalk; no multiple is set on them here.
							objLOTroubleZone.TZLabel="ZT" + objDR["TroubleZone"].ToString();
							objLOTroubleZone.TroubleEquation=objDR["TroubleEquation"].ToString();
							objLOTroubleZone.NodeID=int.Parse(objDR["NodeAddress"].ToString());
							objLOTroubleZone.NetWorkID=int.Parse(objDR["NetworkID"].ToString());
							objLOTroubleZone.PortID=int.Parse(objDR["PortID"].ToString());
							objLOTroubleZone.TroubleEqComment=objDR["Comment"].ToString();
							ObjArrTroubleZonesForTZ.Add(objLOTroubleZone);
						}
					}
				}
				objDR.Close();
				// Trouble labels start with "ZT" and logic labels with "ZL", so both walks can
				// share objZonesInWalk without one blocking the other.
				objZonesInWalk.Add(strTZLabel);
				ObjArrTroubleZonesForTZ=UpdateTroubleZonesForTroubleZones(ObjArrTroubleZonesForTZ); 
				objZonesInWalk.Remove(strTZLabel);
				// The result is UpdateOPDevicesForTroubleZones applied to the expanded children.
				return UpdateOPDevicesForTroubleZones(ObjArrTroubleZonesForTZ); 
			}
			catch(Exception objException)
			{
				throw objException;
			}
		}
        #endregion

        #region ReleasingZones

        /// <summary>
        /// GetOPDevicesForRelZone
        /// </summary>
        /// <exception cref="Exception">It throws Exception</exception>
        private System.Collections.ArrayList GetOPDevicesForRelZone(	System.Collections.ArrayList ReleasingZoneList	)
		{
			try
			{
				
				// Each releasing zone gets its OPDevicesList from UpdateOPDevicesList. The zone
				// objects themselves are changed and returned in a new list in the same order,
				// empty when the input is empty.
				System.Collections.ArrayList ArrRelZono=new System.Collections.ArrayList();
				LOReleasingZones[] objArrReleasing=new LOReleasingZones[ReleasingZoneList.Count];
				ReleasingZoneList.CopyTo(objArrReleasing);
				for(int intIndex=0;intIndex<objArrReleasing.Length;intIndex++)
				{
					LOReleasingZones objLORel=objArrReleasing[intIndex];
					objLORel.OPDevicesList=UpdateOPDevicesList(objLORel);
					ArrRelZono.Add(objLORel);
				}
			return ArrRelZono;
			}
			catch(Exception objException)
			{
				throw objException;
			}
		}
        #endregion

		/// <summary>
		/// Doubles single quotes so a value can be placed inside a quoted SQL literal.
		/// </summary>
		private static string EscapeSqlLiteral(string strValue)
		{
			// Each single quote becomes two, so Pump 'A' becomes Pump ''A''. Null is returned as
			// null, which the callers' string concatenation turns into an empty string, giving the
			// pattern "%%".
			return strValue == null ? null : strValue.Replace("'", "''");
		}
    }
}
