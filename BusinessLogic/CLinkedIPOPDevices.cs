/*
 * Builds the data behind a view of which output devices an input device drives, reading panels,
 * loops, device types, zone labels and logic equations from the database through
 * CDALOperator.GetDBData. The device-type rows loaded by UpdateDeviceTypeIDData feed the
 * IsInputDevice, IsInputModule and IsFireDevice lookups. GetLinkedOpDevicesForIPDevice is the main
 * path: it copies an input device's labels into a LinkedOPDevices object and then fills its
 * releasing, special-function, logic, trouble and general zone lists, each through a helper. It
 * stores the device's fire flag in iglbIsFireDevice before UpdateGeneralZoneList reads it, so that
 * order must hold. Status bar delegates on Shared report progress and are reset to "Ready." on
 * every exit.
 */
using System;
using System.Data;
using System.Collections;

using Globals;	

namespace BusinessLogic
{
	public partial class CLinkedIPOPDevices
	{	
		/// <summary>
		/// Zone and output-device lookup tables, each created empty by the constructor so callers
		/// can add to them without a null check.
		/// </summary>
		public Hashtable ObjGenZoneHashTable;
		public Hashtable ObjSplFuncZoneHashTable;
		public Hashtable ObjLogicZoneHashTable;
        public Hashtable ObjLIPLogicZoneHashTable;
		public Hashtable ObjTroubleZoneHashTable;
        public Hashtable ObjLIPTroubleZoneHashTable;
		public Hashtable ObjOPDeviceHashTable;
		// The labels of the logic and trouble zones whose nesting is being expanded, from the
		// outermost down, so that zones whose equations name each other are not expanded again.
		private ArrayList objZonesInWalk = new ArrayList();
		public int intOPDeviceNumber	= 0;
		public int intIPDeviceNumber	= 0;	
		public DeviceTypeID[] objDeviceTypeIDArray = null;
		/// <summary>
		/// Fire flag of the input device being processed; set by GetLinkedOpDevicesForIPDevice and
		/// read later in the same call by UpdateGeneralZoneList to decide whether the synthetic
		/// general alarm zone is added.
		/// </summary>
		public bool iglbIsFireDevice = false;
        public IODevice[] glbObjIOInfoArray = null;

		public CLinkedIPOPDevices()
		{
            ObjGenZoneHashTable = new Hashtable();
            ObjSplFuncZoneHashTable = new Hashtable();
            ObjLogicZoneHashTable = new Hashtable();
            ObjTroubleZoneHashTable = new Hashtable();
            ObjOPDeviceHashTable = new Hashtable();
            ObjLIPLogicZoneHashTable = new Hashtable();
            ObjLIPTroubleZoneHashTable = new Hashtable();
        }
		
		/// <summary>
		/// Reads every panel row from ReadPanelInfo(0) into a PanelInfo array, skipping nodes whose
		/// type is Network; the reader is closed on success and disposed in finally on any path.
		/// </summary>
		public PanelInfo[] ReadPanelIds()
		{
			IDataReader objDataReader = null;
			PanelInfo objPanelInfo;
			ArrayList objPanelInfoArrayList;
			PanelInfo[] objReadPanelInfoArray;

			try
			{
				objPanelInfoArrayList	= new ArrayList();
				objDataReader			= ReadPanelInfo(0);

				while(objDataReader.Read())
				{
					objPanelInfo			= new PanelInfo();
					objPanelInfo.NodeID		= int.Parse(objDataReader["NodeAddress"].ToString());
				
					// NodeTypeID and HardwareID are both parsed from the same HardwareID column,
					// so a row with HardwareID matching NodeType.Network is the one dropped below.
					objPanelInfo.NodeTypeID = (NodeType) int.Parse((objDataReader["HardwareID"].ToString()));
					
					objPanelInfo.NetWorkID	= int.Parse(objDataReader["NetAddress"].ToString());

					// The reader's indexer throws IndexOutOfRangeException when the result set has
					// no PortID column, so port 0 is used for such data instead of failing the
					// whole read.
					try
					{
						objPanelInfo.PortID = int.Parse(objDataReader["PortID"].ToString());
					}
					catch(IndexOutOfRangeException)
					{
						objPanelInfo.PortID = 0; 
					}

					objPanelInfo.HardwareID = int.Parse(objDataReader["HardwareID"].ToString());				
				
					objPanelInfo.PanelSystemLabel	= objDataReader["SystemNormalMessage"].ToString();
					objPanelInfo.DbRevisionMajor	= int.Parse(objDataReader["DbRevisionMajor"].ToString());
					objPanelInfo.DbRevisionMinor	= int.Parse(objDataReader["DbRevisionMinor"].ToString());
					
					// Network nodes are read fully but not returned, so the array length counts
					// only non-network panels.
					if (objPanelInfo.NodeTypeID != NodeType.Network)
						objPanelInfoArrayList.Add(objPanelInfo);
				}

				objDataReader.Close();
				objReadPanelInfoArray = new PanelInfo[objPanelInfoArrayList.Count];

				objPanelInfoArrayList.CopyTo(objReadPanelInfoArray);
				objPanelInfoArrayList.Clear();
				objPanelInfoArrayList	= null;

				return(objReadPanelInfoArray);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if(objDataReader != null)
				{
					objDataReader.Dispose();
				}

				objDataReader			= null;
				objPanelInfoArrayList	= null;
			}
		}

		/// <summary>
		/// Returns the installed SLC loops of one panel, chosen by network, node and port; a loop
		/// row whose InstalledState parses as false is left out.
		/// </summary>
		public LoopInfo[] ReadLoopInformation(int intNodeNumber, int intNetworkId, int intPortId)
		{
			IDataReader			objDataReader				= null;
			LoopInfo			objLoopInfo					= null;  
			ArrayList			objLoopInfoArrayList		= null;
			LoopInfo[]			objReadLoopInfo				= null;

			try
			{
				objLoopInfoArrayList	= new ArrayList();			
				objDataReader			= CDALOperator.GetDBData("SELECT SystemSLCLoopData.* FROM SystemSLCLoopData " 
					                        + "WHERE (((SystemSLCLoopData.NetworkID)=" + intNetworkId  
											+ ") AND ((SystemSLCLoopData.NodeAddress)=" + intNodeNumber 
											+ ") AND ((SystemSLCLoopData.PortID)=" + intPortId + "))");
				
				while(objDataReader.Read())
				{
					objLoopInfo							= new LoopInfo();

					objLoopInfo.NodeID					= int.Parse(objDataReader["NodeAddress"].ToString());
					objLoopInfo.LoopNumber				= int.Parse(objDataReader["LoopID"].ToString());
					// Builds the display label from the parsed loop number, so a LoopID of "3"
					// becomes "Loop : 3".
					objLoopInfo.LoopLabel				= "Loop : " + int.Parse(objDataReader["LoopID"].ToString()).ToString();

					if ( bool.Parse( objDataReader["InstalledState"].ToString() ) )
						objLoopInfoArrayList.Add(objLoopInfo);
					
				}

				objDataReader.Close();
				
				objReadLoopInfo			= new LoopInfo[objLoopInfoArrayList.Count];
				
				objLoopInfoArrayList.CopyTo(objReadLoopInfo);
				
				objLoopInfoArrayList.Clear();
				objLoopInfoArrayList = null;
				
				return(objReadLoopInfo);				
			}
			catch(System.Data.OleDb.OleDbException)
			{
				// If the filtered query fails with an OleDbException, the same rows are read again
				// with no WHERE clause, so loops of every panel are returned rather than none.
				objLoopInfoArrayList		= new ArrayList();			
				objDataReader				= CDALOperator.GetDBData("SELECT SystemSLCLoopData.* FROM SystemSLCLoopData");
				
				while(objDataReader.Read())
				{
					objLoopInfo							= new LoopInfo();
					objLoopInfo.NodeID					= int.Parse(objDataReader["NodeAddress"].ToString());
					objLoopInfo.LoopNumber				= int.Parse(objDataReader["LoopID"].ToString());
					objLoopInfo.LoopLabel				= "Loop : " + int.Parse(objDataReader["LoopID"].ToString()).ToString();

					if ( bool.Parse( objDataReader["InstalledState"].ToString() ) )
						objLoopInfoArrayList.Add(objLoopInfo);
					
				}

				objDataReader.Close();
				
				objReadLoopInfo			= new LoopInfo[objLoopInfoArrayList.Count];
				
				objLoopInfoArrayList.CopyTo(objReadLoopInfo);
				
				objLoopInfoArrayList.Clear();
				objLoopInfoArrayList = null;
				
				return(objReadLoopInfo);				
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if(objDataReader != null)
				{
					objDataReader.Dispose();
				}

				objDataReader		= null;
			}
		}

		/// <summary>
		/// Loads the whole DeviceTypeID table into an array; the Is* lookups below take this array
		/// as their catalogue of types.
		/// </summary>
		public DeviceTypeID[] UpdateDeviceTypeIDData()
		{
			IDataReader				objDataReader			= null;
			ArrayList				objDeviceTypeArrayList  = null;
			DeviceTypeID			objDeviceTypeID			= null;
			DeviceTypeID[]			objDeviceIDArray		= null;
			
			try
			{
				objDeviceTypeArrayList	= new ArrayList();
				
				// Each row maps IsInputModule to IsMonitorModule and IsOutputModule to
				// IsControlModule; a value that bool.Parse rejects throws and is rethrown.
				objDataReader			= CDALOperator.GetDBData("SELECT * FROM DeviceTypeID;");

				while(objDataReader.Read())
				{
					objDeviceTypeID					= new DeviceTypeID();

					objDeviceTypeID.TypeID          = int.Parse(objDataReader["TypeID"].ToString());
					objDeviceTypeID.IsDetector      = bool.Parse(objDataReader["IsDetector"].ToString());
					objDeviceTypeID.IsMonitorModule = bool.Parse(objDataReader["IsInputModule"].ToString());
					objDeviceTypeID.IsControlModule = bool.Parse(objDataReader["IsOutputModule"].ToString());
					objDeviceTypeID.IsFire			= bool.Parse(objDataReader["IsFire"].ToString());

					objDeviceTypeArrayList.Add(objDeviceTypeID);
				}

				objDataReader.Close();
				objDeviceIDArray = new DeviceTypeID[objDeviceTypeArrayList.Count];
				
				objDeviceTypeArrayList.CopyTo(objDeviceIDArray);
				objDeviceTypeArrayList.Clear();
				objDeviceTypeArrayList = null;
				
				return(objDeviceIDArray);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if(objDataReader != null)
				{
					objDataReader.Dispose();
				}

				objDataReader		= null;
			}
		}

		/// <summary>
		/// Looks up a type ID and reports whether it is a detector or a monitor module; the first
		/// matching entry decides and the loop stops there.
		/// </summary>
		public bool IsInputDevice(int intTypeID, DeviceTypeID[] ObjDeviceTypeIDArray)
		{
			try
			{
				int         i;
				// Starts as true, so a type ID absent from the array counts as an input; a null
				// array throws a NullReferenceException that is rethrown.
				bool		IsInput = true;

				for (i = 0; i < ObjDeviceTypeIDArray.Length; i++)
				{
					if(ObjDeviceTypeIDArray[i].TypeID == intTypeID)
					{	
						if ( ObjDeviceTypeIDArray[i].IsDetector || ObjDeviceTypeIDArray[i].IsMonitorModule)
						{
							IsInput = true;
							break;
						}
						else
						{
							IsInput = false;
							break;
						}
					}
				}
				return( IsInput );
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{

			}
		}

		/// <summary>
		/// Like IsInputDevice but only IsMonitorModule counts, so a type that is a detector and not
		/// a monitor module returns false; an unknown type still returns true.
		/// </summary>
		public bool IsInputModule(int intTypeID, DeviceTypeID[] ObjDeviceTypeIDArray)
		{
			try
			{
				int			i;
				bool		IsInput = true;

				for (i = 0; i < ObjDeviceTypeIDArray.Length; i++)
				{
					if(ObjDeviceTypeIDArray[i].TypeID == intTypeID)
					{	
						if ( ObjDeviceTypeIDArray[i].IsMonitorModule)
						{
							IsInput = true;
							break;
						}
						else
						{
							IsInput = false;
							break;
						}
					}
				}
				return( IsInput );
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{

			}
		}

		/// <summary>
		/// Returns the IsFire flag of the first entry whose TypeID matches; a type not in the array
		/// is reported as fire because the default is true.
		/// </summary>
		public bool IsFireDevice(int intTypeID, DeviceTypeID[] ObjDeviceTypeIDArray)
		{
			try
			{
				int			i;
				bool		IsFire = true;

				for (i = 0; i < ObjDeviceTypeIDArray.Length; i++)
				{
					if (ObjDeviceTypeIDArray[i].TypeID == intTypeID)
					{	
						if ( ObjDeviceTypeIDArray[i].IsFire)
						{
							IsFire = true;
							break;
						}
						else
						{
							IsFire = false;
							break;
						}
					}
				}
				return( IsFire );
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{

			}
		}

		/// <summary>
		/// Reads the general zone labels of one panel (device rows of type 3 with LoopSelection 0,
		/// filtered by network, port and node) and, for each device, numbers its zone entries from
		/// 1 in list order.
		/// </summary>
		private void UpdateGenZoneLabels (IODevice[] objIODevice, int intNodeNumber, int intLoop, int intNetworkId, int intPortId)
		{
			IDataReader						objDataReader			= null;
			TempGenZoneLabel				objTempGenZLabel		= null;
			ArrayList						objTempGenZLabelList	= null;
			TempGenZoneLabel[]				objTempGenZLabelArray	= null;
			int             				i;
			LOGeneralZones[]				objGenZoneList;
			int								j,k;
			LOReleasingZones[]				objRelZoneList;
			int								u;
			LOSPLFunctionZones[]			objSplFunZoneList;
			int								t;
			LIGeneralZones[]				objImpGenZoneList;
			LIReleasingZones[]				objImpRelZoneList;
			LISplFunctionZones[]			objImpSplFunZoneList;
            
			try
			{
				objTempGenZLabel	= null;
				objTempGenZLabelList = new ArrayList();
				
                // DeviceAddress of these rows is the general zone number, which is the key matched
                // against each zone entry below.
                objDataReader = CDALOperator.GetDBData("SELECT SystemDeviceData.DeviceLabel, SystemDeviceData.ExtendedLabel, " +
                    "SystemDeviceData.DeviceAddress, SystemDeviceData.DeviceType FROM SystemDeviceData " +
                    "WHERE ((SystemDeviceData.DeviceType)=3) AND ((SystemDeviceData.NetworkID)=" + intNetworkId + ") AND " +
                    "((SystemDeviceData.PortID)=" + intPortId + ") AND ((SystemDeviceData.NodeAddress)=" + intNodeNumber + ") " +
                    "AND ((SystemDeviceData.LoopSelection)=0)");

				while(objDataReader.Read())
				{
					objTempGenZLabel					= new TempGenZoneLabel();

					objTempGenZLabel.ZoneNumber			= int.Parse(objDataReader["DeviceAddress"].ToString());
					objTempGenZLabel.DeviceLabel		= objDataReader["DeviceLabel"].ToString();
					objTempGenZLabel.ExtLabel			= objDataReader["ExtendedLabel"].ToString();
					objTempGenZLabelList.Add(objTempGenZLabel);
				}
				
				objDataReader.Close();
				
				objTempGenZLabelArray = new TempGenZoneLabel[objTempGenZLabelList.Count];

				objTempGenZLabelList.CopyTo(objTempGenZLabelArray);

				// Input devices hold LO zone entries and other devices hold LI entries; CopyTo
				// into the typed array throws InvalidCastException if an element is of the other
				// kind.
				for (i = 0; i < objIODevice.Length; i++)
				{
					if (objIODevice[i].IsInput)
					{
						objGenZoneList = new LOGeneralZones[objIODevice[i].GenZoneArrayList.Count];
						objIODevice[i].GenZoneArrayList.CopyTo(objGenZoneList);
						
						for(j=0; j < objGenZoneList.Length; j++)
						{
							// Sets the entry's 1-based position, so the third zone in the list
							// gets multiple 3.
							objGenZoneList[j].multiple = j+1;
							for(k=0; k < objTempGenZLabelArray.Length; k++)
							{
								// The label scan does not stop at a match, so when two label rows
								// share a zone number the later row's labels are the ones left.
								if(objGenZoneList[j].intGZNumber == objTempGenZLabelArray[k].ZoneNumber)
								{
									objGenZoneList[j].CustLabel = objTempGenZLabelArray[k].DeviceLabel;
									objGenZoneList[j].ExtLabel = objTempGenZLabelArray[k].ExtLabel;
								}
							}
						}

						if(objIODevice[i].RelZoneArrayList.Count != 0)
						{
							objRelZoneList = new LOReleasingZones[objIODevice[i].RelZoneArrayList.Count];
							objIODevice[i].RelZoneArrayList.CopyTo(objRelZoneList);
						
							for(u=0; u < objRelZoneList.Length; u++)
							{
								objRelZoneList[u].multiple = u+1;
							}
						}
						if(objIODevice[i].SplFuncZoneArrayList.Count != 0)
						{
							objSplFunZoneList = new LOSPLFunctionZones[objIODevice[i].SplFuncZoneArrayList.Count];
							objIODevice[i].SplFuncZoneArrayList.CopyTo(objSplFunZoneList);

							for(t=0; t < objSplFunZoneList.Length; t++)
							{
								objSplFunZoneList[t].multiple = t+1;
							}
						}
					}
					else
					{
						// Same numbering and labelling as the input branch, keyed on GZNumber of
						// the LI entry rather than intGZNumber.
						objImpGenZoneList = new LIGeneralZones[objIODevice[i].GenZoneArrayList.Count];
						objIODevice[i].GenZoneArrayList.CopyTo(objImpGenZoneList);
					
						for(j=0; j < objImpGenZoneList.Length; j++)
						{
							objImpGenZoneList[j].multiple = j+1;
							for(k=0; k < objTempGenZLabelArray.Length; k++)
							{
								if(objImpGenZoneList[j].GZNumber == objTempGenZLabelArray[k].ZoneNumber)
								{
									objImpGenZoneList[j].CustLabel = objTempGenZLabelArray[k].DeviceLabel;
									objImpGenZoneList[j].ExtLabel = objTempGenZLabelArray[k].ExtLabel;
								}
							}
						}
						if(objIODevice[i].RelZoneArrayList.Count != 0)
						{
							objImpRelZoneList = new LIReleasingZones[objIODevice[i].RelZoneArrayList.Count];
							objIODevice[i].RelZoneArrayList.CopyTo(objImpRelZoneList);
						
							for(u=0; u < objImpRelZoneList.Length; u++)
							{
								objImpRelZoneList[u].multiple = u+1;
							}
						}
						if(objIODevice[i].SplFuncZoneArrayList.Count != 0)
						{
							objImpSplFunZoneList = new LISplFunctionZones[objIODevice[i].SplFuncZoneArrayList.Count];
							objIODevice[i].SplFuncZoneArrayList.CopyTo(objImpSplFunZoneList);

							for(t=0; t < objImpSplFunZoneList.Length; t++)
							{
								objImpSplFunZoneList[t].multiple = t+1;
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if(objDataReader != null)
				{
					objDataReader.Dispose();
				}

				objDataReader		= null;
			}
		}

		/// <summary>
		/// Same work as UpdateGenZoneLabels, but the label query filters only by node address, so
		/// label rows from every network and port with that node address are matched.
		/// </summary>
		private void UpdateGenZoneLabels2 (IODevice[] objIODevice, int intNodeNumber, int intLoop, int intNetworkId, int intPortId)
		{
			IDataReader						objDataReader			= null;
			TempGenZoneLabel				objTempGenZLabel		= null;
			ArrayList						objTempGenZLabelList	= null;
			TempGenZoneLabel[]				objTempGenZLabelArray	= null;
			int								i;
			LOGeneralZones[]				objGenZoneList;
			int								j,k;
			LOReleasingZones[]				objRelZoneList;
			int								u;
			LOSPLFunctionZones[]			objSplFunZoneList;
			int								t;
			LIGeneralZones[]				objImpGenZoneList;
			LIReleasingZones[]				objImpRelZoneList;
			LISplFunctionZones[]			objImpSplFunZoneList;

			try
			{
				objTempGenZLabel	= null;
				objTempGenZLabelList = new ArrayList();
				
				// No NetworkID or PortID condition here, unlike the query in UpdateGenZoneLabels.
				objDataReader = CDALOperator.GetDBData("SELECT SystemDeviceData.DeviceLabel, SystemDeviceData.ExtendedLabel, " +
					"SystemDeviceData.DeviceAddress, SystemDeviceData.DeviceType FROM SystemDeviceData " +
					"WHERE (SystemDeviceData.DeviceType=3) AND (SystemDeviceData.NodeAddress=" + intNodeNumber + ") " +
					"AND (SystemDeviceData.LoopSelection=0)");

				while(objDataReader.Read())
				{
					objTempGenZLabel					= new TempGenZoneLabel();

					objTempGenZLabel.ZoneNumber			= int.Parse(objDataReader["DeviceAddress"].ToString());
					objTempGenZLabel.DeviceLabel		= objDataReader["DeviceLabel"].ToString();
					objTempGenZLabel.ExtLabel			= objDataReader["ExtendedLabel"].ToString();
					objTempGenZLabelList.Add(objTempGenZLabel);
				}
				
				objDataReader.Close();
				
				objTempGenZLabelArray = new TempGenZoneLabel[objTempGenZLabelList.Count];

				objTempGenZLabelList.CopyTo(objTempGenZLabelArray);

				for (i = 0; i < objIODevice.Length; i++)
				{
					if (objIODevice[i].IsInput)
					{
						objGenZoneList = new LOGeneralZones[objIODevice[i].GenZoneArrayList.Count];
						objIODevice[i].GenZoneArrayList.CopyTo(objGenZoneList);
						
						for(j=0; j < objGenZoneList.Length; j++)
						{
							objGenZoneList[j].multiple = j+1;
							for(k=0; k < objTempGenZLabelArray.Length; k++)
							{
								if(objGenZoneList[j].intGZNumber == objTempGenZLabelArray[k].ZoneNumber)
								{
									objGenZoneList[j].CustLabel = objTempGenZLabelArray[k].DeviceLabel;
									objGenZoneList[j].ExtLabel = objTempGenZLabelArray[k].ExtLabel;
								}
							}
						}

						if(objIODevice[i].RelZoneArrayList.Count != 0)
						{
							objRelZoneList = new LOReleasingZones[objIODevice[i].RelZoneArrayList.Count];
							objIODevice[i].RelZoneArrayList.CopyTo(objRelZoneList);
						
							for(u=0; u < objRelZoneList.Length; u++)
							{
								objRelZoneList[u].multiple = u+1;
							}
						}
						if(objIODevice[i].SplFuncZoneArrayList.Count != 0)
						{
							objSplFunZoneList = new LOSPLFunctionZones[objIODevice[i].SplFuncZoneArrayList.Count];
							objIODevice[i].SplFuncZoneArrayList.CopyTo(objSplFunZoneList);

							for(t=0; t < objSplFunZoneList.Length; t++)
							{
								objSplFunZoneList[t].multiple = t+1;
							}
						}
					}
					else
					{
						objImpGenZoneList = new LIGeneralZones[objIODevice[i].GenZoneArrayList.Count];
						objIODevice[i].GenZoneArrayList.CopyTo(objImpGenZoneList);
					
						for(j=0; j < objImpGenZoneList.Length; j++)
						{
							objImpGenZoneList[j].multiple = j+1;
							for(k=0; k < objTempGenZLabelArray.Length; k++)
							{
								if(objImpGenZoneList[j].GZNumber == objTempGenZLabelArray[k].ZoneNumber)
								{
									objImpGenZoneList[j].CustLabel = objTempGenZLabelArray[k].DeviceLabel;
									objImpGenZoneList[j].ExtLabel = objTempGenZLabelArray[k].ExtLabel;
								}
							}
						}
						if(objIODevice[i].RelZoneArrayList.Count != 0)
						{
							objImpRelZoneList = new LIReleasingZones[objIODevice[i].RelZoneArrayList.Count];
							objIODevice[i].RelZoneArrayList.CopyTo(objImpRelZoneList);
						
							for(u=0; u < objImpRelZoneList.Length; u++)
							{
								objImpRelZoneList[u].multiple = u+1;
							}
						}
						if(objIODevice[i].SplFuncZoneArrayList.Count != 0)
						{
							objImpSplFunZoneList = new LISplFunctionZones[objIODevice[i].SplFuncZoneArrayList.Count];
							objIODevice[i].SplFuncZoneArrayList.CopyTo(objImpSplFunZoneList);

							for(t=0; t < objImpSplFunZoneList.Length; t++)
							{
								objImpSplFunZoneList[t].multiple = t+1;
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if(objDataReader != null)
				{
					objDataReader.Dispose();
				}
				
				objDataReader		= null;
			}
		}

		/// <summary>
		/// Returns null for a device that is not an input; otherwise fills a LinkedOPDevices in a
		/// fixed order: releasing, special-function, logic, trouble, then general zones.
		/// </summary>
		public LinkedOPDevices GetLinkedOpDevicesForIPDevice(IODevice objIODevices)
		{
			try
			{
				if(objIODevices.IsInput)
				{
					Shared.delegateStatusBarUpdate(true,7,false,false);
					Shared.delegateStatusMessageUpdate("Linked OP Devices...");
				
					Shared.delegateStatusBarUpdate(false,7,true,true);				
					Shared.delegateStatusMessageUpdate(" Getting General Zone Information.. :");
	
					int				intNodeNumber	= objIODevices.NodeID;
					int				intLoop			= objIODevices.LoopNumber;
					int				intDeviceNumber	= objIODevices.IDeviceNumber;
					// Must be set before UpdateGeneralZoneList runs at the end of this method,
					// since that method reads this field.
					iglbIsFireDevice				= objIODevices.IsFire;
				
					LinkedOPDevices		objLinkedOP	= new LinkedOPDevices();
				
					objLinkedOP.CustLabel			= objIODevices.CustomeLabel;
					objLinkedOP.ExtLabel			= objIODevices.ExtendedDefLabel;				
					objLinkedOP.InputDeviceID		= intDeviceNumber;
					objLinkedOP.Label				= objIODevices.Label;
					
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading Rel Zone Information : ");
					
					// Each list is first taken from the device and then replaced by the result of
					// the helper given that list.
					objLinkedOP.ReleasingZonesList	= objIODevices.RelZoneArrayList;
					objLinkedOP.ReleasingZonesList	= GetOPDevicesForRelZone(objLinkedOP.ReleasingZonesList);

					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading IO Information : ");

					objLinkedOP.SplFuncZonesList	= objIODevices.SplFuncZoneArrayList;
					objLinkedOP.SplFuncZonesList	= UpdateSplFunctionZoneList(objLinkedOP.SplFuncZonesList);

					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading SPLZone Information : ");

					objLinkedOP.LogicZonesList		= GetLogicZones(objIODevices);
				
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading IO For SpLZone Information : ");
					
					objLinkedOP.LogicZonesList		= UpdateOPDevices(objLinkedOP.LogicZonesList);
					
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate(": ");
				
					objLinkedOP.TroubleZonesList	= GetTroubleZones(objIODevices);
				
					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading IO For Trouble Zone Information : ");
					
					objLinkedOP.TroubleZonesList	= UpdateOPDevicesForTroubleZones(objLinkedOP.TroubleZonesList);

					Shared.delegateStatusBarUpdate(false,7,true,true);
					Shared.delegateStatusMessageUpdate("Reading IO Information For ALL Zones : ");

					// General zones come last; UpdateGeneralZoneList also resolves logic, output
					// and trouble links for each general zone and may append the synthetic general
					// alarm zone.
					objLinkedOP.GeneralZonesList	= objIODevices.GenZoneArrayList;				
					objLinkedOP.GeneralZonesList	= UpdateGeneralZoneList(objLinkedOP.GeneralZonesList, objIODevices);

					return(objLinkedOP);
				}

				return(null);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				// Runs on success, on the null return and on exception, so the status bar is
				// always reset to "Ready.".
				Shared.delegateStatusBarUpdate(false,7,true,false);
				Shared.delegateStatusMessageUpdate("Ready."); 	
			}
		}

		//Type : LO
		private ArrayList UpdateGeneralZoneList(ArrayList GeneralZoneList, Panel objIODevicePanel)
		{
			try
			{
				// b records whether the device already lists the general alarm zone, so it is not
				// appended twice.
				bool                b				= false;
				ArrayList	        objUpdateGenZList	= new ArrayList();
			
				LOGeneralZones		objGeneralZone		= new LOGeneralZones();


				objGeneralZone.GZNumber				= Constants.GENERAl_ZONE;
				// The general alarm zone belongs to the input device's own panel.
				objGeneralZone.NodeID				= objIODevicePanel.NodeID;
				objGeneralZone.NetWorkID			= objIODevicePanel.NetWorkID;
				objGeneralZone.PortID				= objIODevicePanel.PortID;
				objGeneralZone.GZLabel				= Constants.GENERAL_ZONE_TEXT;
				objGeneralZone.CustLabel			= Constants.GENERAL_ZONE_CUSTLABEL;
				// Numbers the synthetic zone after the existing entries: with two general zones it
				// gets multiple 3.
				objGeneralZone.multiple				= GeneralZoneList.Count + 1;
				
				// The synthetic zone's logic, output and trouble lists are resolved here even when
				// the zone is not added to the result below.
				objGeneralZone.LogicZonesList		= UpdateLogicZoneList(objGeneralZone);
				objGeneralZone.OPDevicesList		= GetOPDevicesForGenZones(objGeneralZone);
				objGeneralZone.TroubleZonesList		= UpdateTroubleZoneList(objGeneralZone);

				LOGeneralZones[]	genZoneArray	= new LOGeneralZones[GeneralZoneList.Count];

				GeneralZoneList.CopyTo(genZoneArray);
			
				// Existing zones keep their order and are each given freshly resolved logic,
				// output and trouble lists before being copied to the result.
				if(genZoneArray.Length != 0)
				{
					for (int i = 0; i < genZoneArray.Length; i++)
					{
						LOGeneralZones objGenClaZone = genZoneArray[i];
				
						if(objGenClaZone.GZNumber == Constants.GENERAl_ZONE)
							b = true;
				
						objGenClaZone.LogicZonesList   = UpdateLogicZoneList(objGenClaZone);
						objGenClaZone.OPDevicesList    = GetOPDevicesForGenZones(objGenClaZone);
						objGenClaZone.TroubleZonesList = UpdateTroubleZoneList(objGenClaZone);
				
						objUpdateGenZList.Add(objGenClaZone);
					}
				}
				
				// Appends the synthetic zone only when no existing entry has GENERAl_ZONE and the
				// device is a fire device; e.g. a fire device with two ordinary zones yields three
				// entries, a non-fire one yields two.
				if(!b)
				{
					if(iglbIsFireDevice)
					{
						objUpdateGenZList.Add(objGeneralZone);
					}
				}

				return( objUpdateGenZList );
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		//Type : LO
		private ArrayList UpdateLogicZoneList(LOGeneralZones objGeneralZone)
		{
			// Finds the logic equations on the zone's panel that refer to the zone label, numbers
			// them from 1 in read order, and passes the list to UpdateOPDevices for its result.
			IDataReader			         objSplZoneData			= null;

			try
			{
				LOLogicZone			     objSplZone;
				ArrayList			     objLogicZNlist			= new ArrayList();
				int					     intNode				= objGeneralZone.NodeID;
				int					     intNetWorkId			= objGeneralZone.NetWorkID;
				int					     intPortId			    = objGeneralZone.PortID;
				string				     strZone				= objGeneralZone.GZLabel;
				// Concatenating with "" turns a null label into an empty string before Replace,
				// and doubling each single quote keeps the label from ending the SQL string
				// literal.
				string				     strZoneLike			= "%" + ("" + strZone).Replace("'", "''") + "%";
				// Equations containing RANGE are fetched as well, because a range function can
				// include the zone without naming its label.
				string				     strR					= "%RANGE%";
				int					     multiple				= 1;
			
				objSplZoneData	= CDALOperator.GetDBData("SELECT LogicEquations.NetworkID, LogicEquations.NodeAddress, LogicEquations.PortID, LogicEquations.LogicZone, " 
										+ "LogicEquations.LogicEquation, LogicEquations.Comment FROM LogicEquations" + 
												" WHERE NetworkID=" + intNetWorkId + " AND NodeAddress=" + intNode + " AND " +
											"(LogicEquation LIKE '" + strZoneLike + "' OR LogicEquation LIKE '" + strR + "') AND PortID=" + intPortId);
			
				// The LIKE filter only narrows the rows; IsLogicZonePresent and then
				// IsDevicePresentInRangeFunction decide whether an equation really refers to the
				// zone.
				while(objSplZoneData.Read())
				{
					string strEqu = objSplZoneData["LogicEquation"].ToString();
					bool    isPresent = IsLogicZonePresent(strEqu,strZone);

					// The range check is tried only when the direct check fails, so an equation is
					// counted at most once.
					if(!isPresent)
						isPresent = IsDevicePresentInRangeFunction(strEqu, strZone, true, false, false, false,null);

					if(isPresent)
					{
						objSplZone						= new LOLogicZone();
						objSplZone.intLZNumber			= int.Parse(objSplZoneData["LogicZone"].ToString());
						objSplZone.LZLabel				= "ZL" + objSplZoneData["LogicZone"].ToString();
						objSplZone.LogicEquation		= objSplZoneData["LogicEquation"].ToString();
						objSplZone.NodeID				= int.Parse(objSplZoneData["NodeAddress"].ToString());
						objSplZone.NetWorkID			= int.Parse(objSplZoneData["NetworkID"].ToString());
						objSplZone.PortID				= int.Parse(objSplZoneData["PortID"].ToString());
						objSplZone.LogicEqComment		= objSplZoneData["Comment"].ToString();
						objSplZone.multiple				= multiple;
		
						objLogicZNlist.Add(objSplZone);

						// Only accepted rows advance the counter, so multiple has no gaps: the
						// first and second matching equations get 1 and 2 even if rejected rows
						// lie between them.
						multiple++;
					}
				}

				objSplZoneData.Close();
				// Setting the reader to null after closing it keeps the finally block from closing
				// it a second time on the success path.
				objSplZoneData = null;

				return( UpdateOPDevices(objLogicZNlist) );
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				// Closes the reader only when the method left early through an exception while it
				// was still open.
				if(objSplZoneData != null)
					objSplZoneData.Close();
			}
		}
	}
}
