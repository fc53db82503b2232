/*
 * Expands the logic zones and trouble zones of one panel, keyed by network ID, node address and
 * port ID, into the input devices, output devices and zones that their stored equations name. Each
 * getter reads the first matching row from LogicEquations or TroubleEquations, hands the equation
 * text to a parser for one kind of item, stamps each result with the zone's network, node and port
 * and a 1-based position in multiple, and returns an ArrayList. UpdateLogZoneListLinkIpDevices
 * drives the logic-zone walk: for each zone it fills five lists, then recurses into the nested
 * logic zones, using the shared objZonesInWalk collection to skip zones already on the current
 * path. UpdateTroZoneListLinkIpDevices fills trouble zones one level deep, and
 * UpdateLinkedInputDevices builds a linked-device record for each output device from zone lists
 * matched by device number.
 */
using System;
using Globals;
using System.Collections;
using System.Data;

namespace BusinessLogic
{
	/// <summary>
	/// This module is used to fill the Output Devices, Output Linked Devices For Input Devices Based
	/// On Specific Network Id,Node Address,Port Id and Zone
	/// </summary>
	public partial class CLinkedIPOPDevices
	{
		#region Private Methods
		/// Description: This method is used to get the LogicZone's  linked InputDevices
		/// Takes LogicZone as Paramerter
		private System.Collections.ArrayList GetIPDevicesForLogicZones(ref LILogicZone objLogicZOne)
		{
			// The other methods here close the reader on the normal path only. If an exception
			// is thrown, it is rethrown without closing the reader, except in this one and in
			// UpdateGenZoneLabelsForLinkedIPDevices, which have a finally block.
			IDataReader objSqlDataReader = null;
			
			try
			{
				// The zone number, together with the node, network and port read below, forms the
				// four-part key that each equation getter here uses to find its row.
				int intZONENo = objLogicZOne.LZNum;
				ArrayList IPDeviceList = new ArrayList();
				
				int nodeID = objLogicZOne.NodeID;
				int networkID = objLogicZOne.NetWorkID;
				int portID = objLogicZOne.PortID;

				string strEquation = "";
				string strComment = "";

				//Fetching the Input Device list
				objSqlDataReader = CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment " + 
					"FROM LogicEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND LogicZone = " + intZONENo);
				// Only the first matching row is used. If no row matches, strEquation and
				// strComment stay empty and no devices are listed.
				while(objSqlDataReader.Read())
				{
					// ToString on a DBNull value gives an empty string, so a NULL LogicEquation is
					// handled the same as a missing row.
					strEquation = objSqlDataReader["LogicEquation"].ToString();
					strComment = objSqlDataReader["Comment"].ToString();
					break;
				}
				objSqlDataReader.Close();

				// These are written even when no row matched, so the zone's previous equation and
				// comment are replaced by empty strings.
				objLogicZOne.LogicEquation = strEquation;
				objLogicZOne.LogicEqComment = strComment;	
				
				// With an empty equation the parser is not called and an empty list is returned.
				if(strEquation != "")
				{
					/* Finding InputDevices in LogicEquation */
					Globals.IPDevice[] inputDevice = GetInputDevicesINLogicEquation(strEquation,networkID,nodeID,portID);
				
					// multiple is the 1-based position in the parser's output and is set before
					// the duplicate check. A dropped duplicate therefore leaves a gap: if the
					// third device equals the first, the list holds only multiples 1 and 2.
					for(int i=0;i<inputDevice.Length;i++) 
					{
						inputDevice[i].NodeID = nodeID;
						inputDevice[i].NetWorkID = networkID;
						inputDevice[i].PortID = portID;
						inputDevice[i].multiple =i+1;
					
						// ArrayList.Contains compares with Equals, so what counts as a duplicate
						// follows IPDevice's own equality.
						if (!(IPDeviceList.Contains(inputDevice[i])))
							IPDeviceList.Add(inputDevice[i]);
					}
				}
		
				return IPDeviceList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				// On the normal path this runs after the Close above, so Close can be called twice
				// on the same reader.
				if(objSqlDataReader != null)
					objSqlDataReader.Close();
			}
		}

		/// Description: This method is used to update the LogicZone's LogicEquation and Comment
		/// Takes LogicZone as Paramerter
		private LILogicZone UpdateLogicEquationAndSyntaxForLogicZones(ref LILogicZone objLogicZOne)
		{
			// Does the equation-and-comment lookup of GetIPDevicesForLogicZones without parsing
			// any devices. It returns the same zone it was given, so callers can use either the
			// ref argument or the result.
			IDataReader objSqlDataReader = null;
			
			try
			{
				int intZONENo = objLogicZOne.LZNum;
				ArrayList IPDeviceList = new ArrayList();
				
				int nodeID = objLogicZOne.NodeID;
				int networkID = objLogicZOne.NetWorkID;
				int portID = objLogicZOne.PortID;

				string strEquation = "";
				string strComment = "";
				
				//Fetching the Logic Equation
				objSqlDataReader = CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation, LogicEquations.Comment " + 
					"FROM LogicEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND LogicZone = " + intZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["LogicEquation"].ToString();
					strComment = objSqlDataReader["Comment"].ToString();
					break;
				}
				objSqlDataReader.Close();
				// As in the device getter, a zone with no matching row gets empty strings here.
				objLogicZOne.LogicEquation = strEquation;
				objLogicZOne.LogicEqComment = strComment;
				
				return objLogicZOne;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}


		/// <summary>
		/// Renumbers multiple from 1 to n by position in the input list and fills the equation and
		/// comment only for zones marked IsLocalLZ. Other zones keep their current values. A new
		/// list is returned.
		/// </summary>
		private ArrayList UpdateLogicEquationAndSyntaxForLogicZones(ArrayList objLogicZOneArrayList)
		{
			try
			{
				ArrayList LogicZoneList = new ArrayList();
				// Every element must be an LILogicZone, or the copy into the typed array throws.
				LILogicZone[] objLogicZOneArray = new LILogicZone[objLogicZOneArrayList.Count];
				objLogicZOneArrayList.CopyTo(objLogicZOneArray);
				
				for(int i=0;i<objLogicZOneArray.Length;i++)
				{	
					// The local variable is the one updated by ref and then added, so the result
					// holds the updated zone.
					LILogicZone	objLogicZOne = objLogicZOneArray[i];
					objLogicZOne.multiple = i+1;
					if(objLogicZOne.IsLocalLZ)
						UpdateLogicEquationAndSyntaxForLogicZones(ref objLogicZOne);
						
					LogicZoneList.Add(objLogicZOne);
				}
		
				return LogicZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Trouble-zone counterpart of the list overload above, but without a local check: every
		/// zone gets its own TroubleEquations query.
		/// </summary>
		private ArrayList UpdateTroubleEquationAndSyntaxForTroubleZones(ArrayList objTroubleZOneArrayList)
		{
			try
			{
				ArrayList TroubleZoneList = new ArrayList();
				LITroubleZone[] objTroubleZOneArray = new LITroubleZone[objTroubleZOneArrayList.Count];
				objTroubleZOneArrayList.CopyTo(objTroubleZOneArray);
				
				for(int i=0;i<objTroubleZOneArray.Length;i++)
				{	
					LITroubleZone	objTroubleZOne = objTroubleZOneArray[i];
					objTroubleZOne.multiple = i+1;
					UpdateTroubleEquationAndSyntaxForTroubleZones(ref objTroubleZOne);

					TroubleZoneList.Add(objTroubleZOne);
				}
		
				return TroubleZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}


		/// <summary>
		/// Sets TroubleEquation and TroubleEqComment from the first TroubleEquations row for this
		/// zone, or to empty strings when none matches.
		/// </summary>
		private LITroubleZone UpdateTroubleEquationAndSyntaxForTroubleZones(ref LITroubleZone objTroubleZOne)
		{
			IDataReader objSqlDataReader = null;
			
			try
			{
				int intZONENo = objTroubleZOne.TZNum ;
				ArrayList IPDeviceList = new ArrayList();
				
				int nodeID = objTroubleZOne.NodeID;
				int networkID = objTroubleZOne.NetWorkID;
				int portID = objTroubleZOne.PortID;

				string strEquation = "";
				string strComment = "";
				
				//Fetching the Trouble Equation
				objSqlDataReader = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation, TroubleEquations.Comment " + 
					"FROM TroubleEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND TroubleZone = " + intZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["TroubleEquation"].ToString();
					strComment = objSqlDataReader["Comment"].ToString();
					break;
				}
				objSqlDataReader.Close();
				objTroubleZOne.TroubleEquation = strEquation;
				objTroubleZOne.TroubleEqComment = strComment;
		
				return objTroubleZOne;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}





		/// Description: This method is used to get the LogicZone's  linked GeneralZone
		/// Takes objLogicZOne as Paramerter
		private System.Collections.ArrayList GetGenZonesForLogicZones(LILogicZone objLogicZOne)
		{
			// Returns the general zones named in the logic equation, with labels filled from
			// SystemDeviceData, sorted, and then expanded by UpdateGenZoneListLinkIpDevices.
			IDataReader objSqlDataReader = null;
			
			try
			{
				int intZONENo = objLogicZOne.LZNum;
				System.Collections.ArrayList GenZoneList = new ArrayList();

				int nodeID = objLogicZOne.NodeID;
				int networkID = objLogicZOne.NetWorkID;
				int portID = objLogicZOne.PortID;

				string strEquation = "";
				
				//Fetching the Genearal Zones
				objSqlDataReader = CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation " + 
					"FROM LogicEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND LogicZone = " + intZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["LogicEquation"].ToString();
					break;
				}
				objSqlDataReader.Close();

				if(strEquation != "")
				{
					/* Finding GenZones in LogicEquation */
					Globals.LIGeneralZones[] objLIGeneralZones = GetGenZonesINLogicEquation(strEquation);
					// The label lookup takes node, network and port as arguments rather than from
					// the zones, so it can run before the loop below stamps them. 0 is passed as
					// the loop argument.
					UpdateGenZoneLabelsForLinkedIPDevices(ref objLIGeneralZones,nodeID,0,networkID,portID);
					
					for(int i=0;i<objLIGeneralZones.Length;i++)
					{	
						objLIGeneralZones[i].NodeID = nodeID;
						objLIGeneralZones[i].NetWorkID = networkID;
						objLIGeneralZones[i].PortID = portID;
						// multiple follows the parse order and is set before sorting, so after
						// Sort it need not match list position.
						objLIGeneralZones[i].multiple = i+1;
						GenZoneList.Add(objLIGeneralZones[i]);
					}
				}

				// ArrayList.Sort relies on the elements implementing IComparable and throws
				// InvalidOperationException if they do not.
				if(GenZoneList.Count!=0)
				{
					//Sorting...
					GenZoneList.Sort();
					
					// Only a non-empty list is passed on, with true as the second argument. An
					// empty list is returned as it is.
					return UpdateGenZoneListLinkIpDevices(GenZoneList, true);
				}
				else
					return GenZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Reads every general-zone label row for this node, network and port (DeviceType 3,
		/// LoopSelection 0) into a temporary list. It then copies DeviceLabel and ExtendedLabel
		/// onto each local zone whose GZNumber equals the row's DeviceAddress, changing the
		/// caller's array in place.
		/// </summary>
		private void UpdateGenZoneLabelsForLinkedIPDevices(ref Globals.LIGeneralZones[] objLIGeneralZones,int intNodeNumber,int intLoop,int intNetworkId,int intPortId)
		{
			IDataReader objSqlDataReader = null;
			try
			{
				Globals.TempGenZoneLabel objTempZoneLabel = null;		
				ArrayList objTempZoneLabelList = new ArrayList();
				objSqlDataReader = CDALOperator.GetDBData("SELECT SystemDeviceData.DeviceLabel, SystemDeviceData.ExtendedLabel, " +
								"SystemDeviceData.DeviceAddress, SystemDeviceData.DeviceType " +
								"FROM SystemDeviceData WHERE ((SystemDeviceData.DeviceType)=3) AND " +
								"((SystemDeviceData.NetworkID)="+intNetworkId+") AND ((SystemDeviceData.PortID)="+intPortId+") AND " +
								"((SystemDeviceData.NodeAddress)="+intNodeNumber+") AND ((SystemDeviceData.LoopSelection)=0)");

				while(objSqlDataReader.Read())
				{
					objTempZoneLabel = new Globals.TempGenZoneLabel();
					// An empty or non-numeric DeviceAddress, including a NULL, which ToString
					// turns into an empty string, makes int.Parse throw FormatException. The
					// finally still disposes the reader.
					objTempZoneLabel.ZoneNumber = int.Parse(objSqlDataReader["DeviceAddress"].ToString());
					objTempZoneLabel.DeviceLabel = objSqlDataReader["DeviceLabel"].ToString();
					objTempZoneLabel.ExtLabel = objSqlDataReader["ExtendedLabel"].ToString();
					objTempZoneLabelList.Add(objTempZoneLabel);
				}
				objSqlDataReader.Close();

				// The labels are copied into a typed array so the matching loop below can index
				// them.
				Globals.TempGenZoneLabel[] objGenZoneArray = new Globals.TempGenZoneLabel[objTempZoneLabelList.Count];
				objTempZoneLabelList.CopyTo(objGenZoneArray);
				
				// Example: a local zone with GZNumber 12 and a row with DeviceAddress 12 gets that
				// row's labels. Non-local zones and zones with no matching row keep their labels.
				// If two rows share a number, the later row wins, because the inner loop does not
				// stop at the first match.
				for(int i=0;i<objLIGeneralZones.Length;i++)
				{
					if(objLIGeneralZones[i].IsLocalGZ)
					{
						for(int j=0;j<objGenZoneArray.Length;j++)
						{
							if(objLIGeneralZones[i].GZNumber == objGenZoneArray[j].ZoneNumber)
							{
								objLIGeneralZones[i].CustLabel = objGenZoneArray[j].DeviceLabel;
								objLIGeneralZones[i].ExtLabel = objGenZoneArray[j].ExtLabel;
							}
						}
					}
				}

			}
			catch(Exception  ex)
			{
				throw ex;
			}
			finally
			{
				if ( objSqlDataReader != null ) objSqlDataReader.Dispose();
				objSqlDataReader = null;
			}
		}

		/// Description: This method is used to get the LogicZone's  linked SplFunctionZone
		/// Takes LogicZone as Paramerter
		private System.Collections.ArrayList GetSplFuncZonesForLogicZones(LILogicZone objLogicZOne)
		{
			// Same flow as the general-zone getter, but without the label lookup.
			IDataReader objSqlDataReader = null;
			try
			{
				int intZONENo = objLogicZOne.LZNum;
				System.Collections.ArrayList SplFuncZoneList = new ArrayList();

				int nodeID = objLogicZOne.NodeID;
				int networkID = objLogicZOne.NetWorkID;
				int portID = objLogicZOne.PortID;
				
				string strEquation = "";
				
				//Fetching the Special Function Zones
				objSqlDataReader = CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation " + 
					"FROM LogicEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND LogicZone = " + intZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["LogicEquation"].ToString();
					break;
				}
				objSqlDataReader.Close();

				if(strEquation != "")
				{
					/* Finding Special Function Zones in LogicEquation */
					Globals.LISplFunctionZones[] objLISpFunctionZones = GetSplFuncZonesINLogicEquation(strEquation);
				
					for(int i=0;i<objLISpFunctionZones.Length;i++)
					{	
						objLISpFunctionZones[i].multiple = i+1;
						objLISpFunctionZones[i].NodeID = nodeID;
						objLISpFunctionZones[i].NetWorkID = networkID;
						objLISpFunctionZones[i].PortID = portID;

						SplFuncZoneList.Add(objLISpFunctionZones[i]);
					}			
				
					// The list is sorted only when non-empty. Unlike the general-zone getter, it
					// is passed to UpdateSplFuncZoneListLinkIpDevices even when empty.
					if(SplFuncZoneList.Count!=0)
						SplFuncZoneList.Sort();
				}			
				
				return UpdateSplFuncZoneListLinkIpDevices(SplFuncZoneList);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// Description: This method is used to get the LogicZone's  linked LogicZone
		/// Takes LogicZone as Paramerter
		private System.Collections.ArrayList GetLogicZonesForLogicZones(LILogicZone objLogicZOne,int intLoop)
		{
			// Finds only the logic zones named directly in this zone's equation and fills their
			// equation and comment. Their devices and deeper zones are filled by
			// UpdateLogZoneListLinkIpDevices.
			IDataReader objSqlDataReader = null;
			try
			{
				int intZONENo = objLogicZOne.LZNum;
				System.Collections.ArrayList LogicZoneList = new ArrayList();

				int nodeID = objLogicZOne.NodeID;
				int networkID = objLogicZOne.NetWorkID;
				int portID = objLogicZOne.PortID;

				string strEquation = "";
				
				objSqlDataReader = CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation " + 
					"FROM LogicEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND LogicZone = " + intZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["LogicEquation"].ToString();
					break;
				}
				objSqlDataReader.Close();

				if(strEquation != "")
				{
					LILogicZone[] objLogicZOneArray = GetLZZonesInLogicEquation(strEquation);
				
					for(int i=0;i<objLogicZOneArray.Length;i++) 
					{
						objLogicZOneArray[i].multiple = i+1;
						objLogicZOneArray[i].NetWorkID = networkID;
						objLogicZOneArray[i].NodeID = nodeID;
						objLogicZOneArray[i].PortID = portID;

						LogicZoneList.Add(objLogicZOneArray[i]);
					}

					if(LogicZoneList.Count!=0)
					{
						// Sets multiple again to the same i+1 values and fills the equation and
						// comment for local zones only. The returned list replaces the one built
						// here.
						LogicZoneList = UpdateLogicEquationAndSyntaxForLogicZones(LogicZoneList);
					}
				}

				return LogicZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		private ArrayList UpdateLogZoneListLinkIpDevices(ArrayList LogicZoneList,bool ForInternalLZZone, int intloop)
		{
			try
			{
				// multiple uses the index in the input list, so a skipped zone leaves a gap: for
				// [LZ3, LZ4] with LZ3 already on the path, the result holds only LZ4, with
				// multiple 2. Each key is removed after its subtree is done, so a zone can still
				// appear under two different siblings; only repeats along one path are cut.
				ArrayList UpdatedLogicZonesList = new ArrayList();

				LILogicZone[] LZArray = new LILogicZone[LogicZoneList.Count];
				LogicZoneList.CopyTo(LZArray);
				
				for(int i=0;i<LZArray.Length;i++)
				{	
					LILogicZone	objLogicZOne = LZArray[i];
					// A zone whose nesting is already being expanded further up is left out, so a
					// zone that names itself, or zones that name each other, do not recurse
					// without end.
					if(objZonesInWalk.Contains("ZL" + objLogicZOne.LZNum))
						continue;
					objLogicZOne.multiple = i+1;
					// Input devices must be fetched first. That call takes the zone by ref and
					// sets LogicEquation and LogicEqComment.
					objLogicZOne.InputDeviceList = GetIPDevicesForLogicZones(ref objLogicZOne);
					// Each of the five getters here runs its own query, so the LogicEquations row
					// for this zone is read five times.
					objLogicZOne.OutputDeviceList = GetOPDevicesForLogicZones(objLogicZOne,intloop);			
					objLogicZOne.GeneralZoneList = GetGenZonesForLogicZones(objLogicZOne);
					objLogicZOne.SplFunctionZoneList = GetSplFuncZonesForLogicZones(objLogicZOne);			
					objLogicZOne.LogicZoneList = GetLogicZonesForLogicZones(objLogicZOne,intloop);
					// Recursion goes one level deeper for each nesting level in the equations. It
					// stops at a zone whose equation names no logic zones, or only zones already
					// being expanded, because then an empty list comes back.
					objZonesInWalk.Add("ZL" + objLogicZOne.LZNum);
					objLogicZOne.LogicZoneList = UpdateLogZoneListLinkIpDevices(objLogicZOne.LogicZoneList,true, intloop);
					objZonesInWalk.Remove("ZL" + objLogicZOne.LZNum);
					// The zone is added only after its nested list has been expanded.
					UpdatedLogicZonesList.Add(objLogicZOne);
				}
		
				return UpdatedLogicZonesList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// Description: This method is used to get the LogicZone's  linked OutputDevices
		/// Takes LogicZone as Paramerter
		private System.Collections.ArrayList GetOPDevicesForLogicZones(LILogicZone objLogicZOne,int intLoop)
		{
			// Output-device counterpart of GetIPDevicesForLogicZones. It uses the same query and
			// the same empty-equation rule, but it does not write the equation back to the zone.
			IDataReader objSqlDataReader = null;
			try
			{
				int LZNum = objLogicZOne.LZNum;
				System.Collections.ArrayList OPDeviceList = new ArrayList();
				
				int nodeID = objLogicZOne.NodeID;
				int networkID = objLogicZOne.NetWorkID;
				int portID = objLogicZOne.PortID;

				int loop = intLoop;
				string strEquation = "";

				objSqlDataReader = CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, LogicEquations.LogicEquation " + 
					"FROM LogicEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND LogicZone = " + LZNum);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["LogicEquation"].ToString();
					break;
				}
				objSqlDataReader.Close();

				if(strEquation != "")
				{
					OPDevice[] objOPDeviceArray = GetOutputDevicesINLogicEquation(strEquation,networkID,nodeID,portID);

					for(int i =0;i<objOPDeviceArray.Length;i++)
					{
						objOPDeviceArray[i].multiple = i+1;
						objOPDeviceArray[i].NodeID = nodeID;
						objOPDeviceArray[i].NetWorkID = networkID;
						objOPDeviceArray[i].PortID = portID;
						
						// Uses the same Equals-based duplicate check as for input devices.
						// multiple is set first, so dropped duplicates leave gaps.
						if (!(OPDeviceList.Contains(objOPDeviceArray[i])))
							OPDeviceList.Add(objOPDeviceArray[i]);
					}
				}			
			
				return OPDeviceList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}


		/// Description: This method is used to get the OutputDevice's  linked InputDevice
		/// Takes OutputDevice as Paramerter
		private void UpdateLinkedInputDevices(System.Collections.ArrayList objOPDeviceList,int intLoop)
		{
			// For each output device, builds a LinkedIPDevices record that carries its number and
			// labels. It takes the record's zone lists from UpdateGEN_REL_SPL_LOG_TRO_Zones, then
			// expands each list with the matching update method.
			try
			{
				OPDevice[] objOPDeviceArray = new OPDevice[objOPDeviceList.Count];
				objOPDeviceList.CopyTo(objOPDeviceArray);
				
				for(int ind =0;ind<objOPDeviceArray.Length;ind++)
				{
					OPDevice objOPDevice = objOPDeviceArray[ind];
					// The output device's multiple is renumbered from 1 to n by position in the
					// list.
					objOPDevice.multiple = ind+1;
					LinkedIPDevices objLinkedIPDevices = new LinkedIPDevices();

					objLinkedIPDevices.InputNumber = objOPDevice.OPNumber;
					objLinkedIPDevices.Label = objOPDevice.OPLabel;
					objLinkedIPDevices.CustLabel = objOPDevice.CustomLabel;
					objLinkedIPDevices.ExtLabel = objOPDevice.ExtLabel;
							
					/* On Recursive call Updating LogicZones and GeneralZones.. 
					   i.e Each LogicalZones and GeneralZones may have LIO output or input devices */					
					UpdateGEN_REL_SPL_LOG_TRO_Zones(objLinkedIPDevices,objOPDevice,intLoop);
					// These calls read the lists just set on the record, so they must come after
					// UpdateGEN_REL_SPL_LOG_TRO_Zones.
					objLinkedIPDevices.GeneralZoneList = UpdateGenZoneListLinkIpDevices(objLinkedIPDevices.GeneralZoneList);
					objLinkedIPDevices.RelZoneList = UpdateRelZoneListLinkIpDevices(objLinkedIPDevices.RelZoneList);
					objLinkedIPDevices.SPlFuncZoneList = UpdateSplFuncZoneListLinkIpDevices(objLinkedIPDevices.SPlFuncZoneList);
					objLinkedIPDevices.LogicZoneList = UpdateLogZoneListLinkIpDevices(objLinkedIPDevices.LogicZoneList,intLoop);
					objLinkedIPDevices.TroubleZoneList = UpdateTroZoneListLinkIpDevices(objLinkedIPDevices.TroubleZoneList);
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private void UpdateGEN_REL_SPL_LOG_TRO_Zones(LinkedIPDevices objLinkedIPDevices, OPDevice objOPDevice, int intloop)
		{
			try
			{
				// Of the IODevice array, only an entry whose IDeviceNumber equals OPNumber is
				// used. If several match, the last one's lists win; if none matches, the record's
				// lists are left unchanged.
				IODevice[] objIODevices = UpdateGEN_REL_SPL_LOG_TRO(objOPDevice, intloop);
	
				for(int i =0;i<objIODevices.Length;i++)
				{
					if(objIODevices[i].IDeviceNumber == objOPDevice.OPNumber)
					{
						objLinkedIPDevices.RelZoneList = objIODevices[i].RelZoneArrayList;
						objLinkedIPDevices.GeneralZoneList = objIODevices[i].GenZoneArrayList;
						objLinkedIPDevices.SPlFuncZoneList = objIODevices[i].SplFuncZoneArrayList;
						objLinkedIPDevices.LogicZoneList = objIODevices[i].LogicZoneList;
						objLinkedIPDevices.TroubleZoneList = objIODevices[i].TroubleZoneList;
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Fills each trouble zone one level deep: nested trouble zones get their equations but are
		/// not expanded further. The calls below pass an LITroubleZone, so overload resolution
		/// picks the trouble-zone versions further down despite LogicZones in their names.
		/// </summary>
		private ArrayList UpdateTroZoneListLinkIpDevices(ArrayList TroubleZoneList)
		{
			try
			{
				ArrayList UpdatedTroubleZonesList = new ArrayList();
				LITroubleZone[] TZArray = new LITroubleZone[TroubleZoneList.Count];
				TroubleZoneList.CopyTo(TZArray);
				
				for(int i=0;i<TZArray.Length;i++)
				{	
					LITroubleZone	objTroubleZOne = TZArray[i];
					objTroubleZOne.multiple = i+1;
					objTroubleZOne.InputDeviceList = GetIPDevicesForLogicZones(objTroubleZOne);
					objTroubleZOne.OutputDeviceList = GetOPDevicesForTroubleZones(objTroubleZOne);				
					objTroubleZOne.GeneralZoneList = GetGenZonesForLogicZones(objTroubleZOne);
					objTroubleZOne.SplFunctionZoneList = GetSplFuncZonesForLogicZones(objTroubleZOne);
					objTroubleZOne.TroubleZoneList = GetTroubleZonesForTZones(objTroubleZOne);
					objTroubleZOne.SystemTroubleList = GetSystemTroublesForTZones(objTroubleZOne);
					
					UpdatedTroubleZonesList.Add(objTroubleZOne);
				}
		
				// Sorting reorders the zones after multiple was set, so multiple keeps the input
				// order.
				if(UpdatedTroubleZonesList.Count!=0)
					UpdatedTroubleZonesList.Sort();

				return UpdatedTroubleZonesList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// Description: This method is used to get the TroubleZone's  linked InputDevices
		/// Takes TroubleZone as Paramerter
		private System.Collections.ArrayList GetIPDevicesForLogicZones(LITroubleZone objTroubleZOne)
		{
			// Unlike the logic-zone version, this does not check for an empty equation, makes no
			// duplicate check and does not write the equation back; it sorts the result instead.
			IDataReader objSqlDataReader = null;
			
			try
			{
				int intZONENo = objTroubleZOne.TZNum;
				ArrayList IPDeviceList = new ArrayList();
				
				int nodeID = objTroubleZOne.NodeID;
				int networkID = objTroubleZOne.NetWorkID;
				int portID = objTroubleZOne.PortID;

				string strEquation = "";
				
				//Fetching the Input Device list
				objSqlDataReader = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation " + 
					"FROM TroubleEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND TroubleZone = " + intZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["TroubleEquation"].ToString();
					break;
				}
				objSqlDataReader.Close();
				
				/* Finding InputDevices in TroubleEquation */
				Globals.IPDevice[] inputDevice = GetInputDevicesINLogicEquation(strEquation,networkID,nodeID,portID);
				
				for(int i=0;i<inputDevice.Length;i++) 
				{	
					inputDevice[i].multiple =i+1;
					inputDevice[i].NodeID = nodeID;
					inputDevice[i].NetWorkID = networkID;
					inputDevice[i].PortID = portID;

					IPDeviceList.Add(inputDevice[i]);
				}

				if(IPDeviceList.Count!=0)
					IPDeviceList.Sort();
		
				return IPDeviceList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// Description: This method is used to get the TroubleZone's  linked GeneralZone
		/// Takes TroubleZone as Paramerter
		private System.Collections.ArrayList GetGenZonesForLogicZones(LITroubleZone objTroubleZOne)
		{
			// No SystemDeviceData label lookup and no sort are done here. The list goes to the
			// one-argument UpdateGenZoneListLinkIpDevices even when empty.
			IDataReader objSqlDataReader = null;
			
			try
			{
				int intZONENo = objTroubleZOne.TZNum;
				System.Collections.ArrayList GenZoneList = new ArrayList();

				int nodeID = objTroubleZOne.NodeID;
				int networkID = objTroubleZOne.NetWorkID;
				int portID = objTroubleZOne.PortID;

				string strEquation = "";
				
				//Fetching the Genearal Zones
				objSqlDataReader = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation " + 
					"FROM TroubleEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND TroubleZone = " + intZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["TroubleEquation"].ToString();
					break;
				}
				objSqlDataReader.Close();
				
				/* Finding GenZones in TroubleEquation */
				Globals.LIGeneralZones[] objLIGeneralZones = GetGenZonesINLogicEquation(strEquation);
				
				for(int i=0;i<objLIGeneralZones.Length;i++)
				{	
					objLIGeneralZones[i].multiple = i+1;
					objLIGeneralZones[i].NodeID = nodeID;
					objLIGeneralZones[i].NetWorkID = networkID;
					objLIGeneralZones[i].PortID = portID;

					GenZoneList.Add(objLIGeneralZones[i]);
				}
				
				return UpdateGenZoneListLinkIpDevices(GenZoneList);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// Description: This method is used to get the TroubleZone's  linked SplFunctionZone
		/// Takes TroubleZone as Paramerter
		private System.Collections.ArrayList GetSplFuncZonesForLogicZones(LITroubleZone objTroubleZOne)
		{
			// Same as the logic-zone version, except that there is no empty-equation check and no
			// sort.
			IDataReader objSqlDataReader = null;
			
			try
			{
				int intZONENo = objTroubleZOne.TZNum;
				System.Collections.ArrayList SplFuncZoneList = new ArrayList();

				int nodeID = objTroubleZOne.NodeID;
				int networkID = objTroubleZOne.NetWorkID;
				int portID = objTroubleZOne.PortID;
				
				string strEquation = "";
				
				//Fetching the Special Function Zones
				objSqlDataReader = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation " + 
					"FROM TroubleEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND TroubleZone = " + intZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["TroubleEquation"].ToString();
					break;
				}
				objSqlDataReader.Close();
				
				/* Finding Special Function Zones in TroubleEquation */
				Globals.LISplFunctionZones[] objLISpFunctionZones = GetSplFuncZonesINLogicEquation(strEquation);
				
				for(int i=0;i<objLISpFunctionZones.Length;i++)
				{	
					objLISpFunctionZones[i].multiple = i+1;
					objLISpFunctionZones[i].NodeID = nodeID;
					objLISpFunctionZones[i].NetWorkID = networkID;
					objLISpFunctionZones[i].PortID = portID;

					SplFuncZoneList.Add(objLISpFunctionZones[i]);
				}			

				return UpdateSplFuncZoneListLinkIpDevices(SplFuncZoneList);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// Description: This method is used to get the TroubleZone's  linked TroubleZone
		/// Takes TroubleZone as Paramerter
		private System.Collections.ArrayList GetTroubleZonesForTZones(LITroubleZone objTroubleZOne)
		{
			// Returns the trouble zones named in a trouble zone's equation, with their own
			// equation and comment filled in but no device lists.
			IDataReader objSqlDataReader = null;
			try
			{
				int intTZONENo = objTroubleZOne.TZNum;
				ArrayList TroubleZoneList = new ArrayList();

				int nodeID = objTroubleZOne.NodeID;
				int networkID = objTroubleZOne.NetWorkID;
				int portID = objTroubleZOne.PortID;

				string strEquation = "";
				
				/* Query Should be done in Trouble Equation Table */
				objSqlDataReader = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation " + 
					"FROM TroubleEquations WHERE NetworkID=" + networkID + " AND NodeAddress=" + nodeID + " AND PortID=" + portID + " AND TroubleZone = " + intTZONENo);
				while(objSqlDataReader.Read())
				{
					strEquation = objSqlDataReader["TroubleEquation"].ToString();
					break;
				}
				objSqlDataReader.Close();
				
				/* Finding Trouble Zones in TroubleEquation */
				Globals.LITroubleZone[] objLITroubleZone = GetTZZonesInTroubleEquation(strEquation);
				
				for(int i=0;i<objLITroubleZone.Length;i++)
				{
					objLITroubleZone[i].multiple = i+1;
					objLITroubleZone[i].NodeID = nodeID;
					objLITroubleZone[i].NetWorkID = networkID;
					objLITroubleZone[i].PortID = portID;

					TroubleZoneList.Add(objLITroubleZone[i]);
				}

				if(TroubleZoneList.Count!=0)
				{
					// The list overload renumbers multiple from 1 to n and queries each nested
					// zone's equation before sorting, so multiple keeps the parse order, not the
					// sorted order.
					TroubleZoneList = UpdateTroubleEquationAndSyntaxForTroubleZones(TroubleZoneList);
					TroubleZoneList.Sort();
				}
		
				return TroubleZoneList;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}
