/*
 * Holds the shared data types for the program's zones, devices and panel settings, along with the
 * enums that name brands, languages, node types, point types and images. Most classes derive from
 * the Windows Forms Panel, but they only add numbered, labelled fields and ArrayLists that are
 * filled and read elsewhere. The comparable classes order themselves by their number, so an
 * ArrayList of them can be sorted with its plain Sort call.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Globals {
		
	/// <summary>
	/// Carries a trouble zone's number, labels, equation text and six member lists. The constructor
	/// creates every list, so none of them start null, and it sets every string to empty.
	/// </summary>
	public class LITroubleZone: Panel, System.IComparable {
		private int	intTZNum;		
		private string	strLabel;
		private string	strExtLabel;
		public ArrayList GeneralZoneList;
		public ArrayList SplFunctionZoneList;
		public ArrayList InputDeviceList;
		public ArrayList OutputDeviceList;
		public ArrayList TroubleZoneList;
		public ArrayList SystemTroubleList;
		private int intmultiple;
		private string strTroubleEquation;
		private string strTroubleEqComment;

		public LITroubleZone(){
			GeneralZoneList = new ArrayList();
			SplFunctionZoneList = new ArrayList();
			InputDeviceList = new ArrayList();
			TroubleZoneList = new ArrayList();
			OutputDeviceList = new ArrayList();
			SystemTroubleList = new ArrayList();
			intTZNum = 0;
			strLabel = "";
			strExtLabel = "";
			intmultiple=0;
			strTroubleEquation = "";
			strTroubleEqComment = "";
		}

		public int TZNum
		{
			get { return intTZNum; }
			set { intTZNum = value; }
		}

		public int multiple
		{
			get { return intmultiple; }
			set { intmultiple = value; }
		}

		public string Label
		{
			get { return strLabel; }
			set { strLabel = value; }
		}

		public string ExtLabel
		{
			get { return strExtLabel; }
			set { strExtLabel = value; }
		}

		public string TroubleEquation
		{
			get { return strTroubleEquation; }
			set { strTroubleEquation = value; }
		}

		public string TroubleEqComment
		{
			get { return strTroubleEqComment; }
			set { strTroubleEqComment = value; }
		}

		/// <summary>
		/// Orders by TZNum alone and ignores the labels and lists. For example, 3 against 7 returns
		/// -1. Any argument that is not an LITroubleZone throws an InvalidCastException, and null
		/// throws a NullReferenceException.
		/// </summary>
		public int CompareTo(object a)
		{
			if(this.intTZNum > ((LITroubleZone)a).intTZNum)
				return 1;
			else if(this.intTZNum < ((LITroubleZone)a).intTZNum)
				return -1;
			else
				return 0;
		}
	}

	/// <summary>
	/// Follows the same pattern as LITroubleZone but only keeps a number, a label and a multiple.
	/// </summary>
	public class LISystemTrouble: Panel, System.IComparable {
		private int	intSTNum;		
		private string	strLabel;
		private int intmultiple;

		public LISystemTrouble(){
			intSTNum = 0;
			strLabel = "";
			intmultiple=0;
		}

		public int STNum
		{
			get { return intSTNum; }
			set { intSTNum = value; }
		}

		public int multiple
		{
			get { return intmultiple; }
			set { intmultiple = value; }
		}

		public string Label
		{
			get { return strLabel; }
			set { strLabel = value; }
		}

		/// <summary>
		/// Compares STNum only, so two entries with the same number return 0 and have no set order
		/// between them after a sort.
		/// </summary>
		public int CompareTo(object a)
		{
			if(this.intSTNum > ((LISystemTrouble)a).intSTNum)
				return 1;
			else if(this.intSTNum < ((LISystemTrouble)a).intSTNum)
				return -1;
			else
				return 0;
		}
	}

	/// <summary>
	/// The constructor only creates InputDevices. LZNum starts at 0 and both labels start null, not
	/// empty, until someone sets them.
	/// </summary>
	public class LogicZoneOPDevices: Panel {
		
		private int	intLZNum;		
		private string	strLabel;
		private string	strExtLabel;
		public ArrayList InputDevices;

		public LogicZoneOPDevices(){
			InputDevices = new ArrayList();
		}

		public int LZNum
		{
			get { return intLZNum; }
			set { intLZNum = value; }
		}

		public string Label
		{
			get { return strLabel; }
			set { strLabel = value; }
		}

		public string ExtLabel
		{
			get { return strExtLabel; }
			set { strExtLabel = value; }
		}
	}


	/// <summary>
	/// Mirrors LogicZoneOPDevices, keyed by a trouble zone number instead, and its labels likewise
	/// start null.
	/// </summary>
	public class TroubleZoneOPDevices: Panel {
		
		private int	intTZNum;		
		private string	strLabel;
		private string	strExtLabel;
		public ArrayList InputDevices;

		public TroubleZoneOPDevices(){
			InputDevices = new ArrayList();
		}

		public int TZNum
		{
			get { return intTZNum; }
			set { intTZNum = value; }
		}

		public string Label
		{
			get { return strLabel; }
			set { strLabel = value; }
		}

		public string ExtLabel
		{
			get { return strExtLabel; }
			set { strExtLabel = value; }
		}
	}	

	public class IPDevice: Panel, System.IComparable {
		
		private int intIPNumber;	//Device number
		private string	strIPLabel;
		private string	strCustomLabel, strExtLabel;	//Custom label if available
		private int intmultiple;	//Store the multiple no. of the IP Device (i.e., Loop No.)
		/// <summary>
		/// Decides the first level of sort order in CompareTo, above IPNumber.
		/// </summary>
		private bool InputModule;

		public IPDevice(){
			intIPNumber = 0;
			strIPLabel = "";
			strCustomLabel = "";
			strExtLabel = "";
			InputModule = false;
		}

		public int IPNumber
		{
			get { return intIPNumber; }
			set { intIPNumber = value; }
		}

		public int multiple
		{
			get { return intmultiple; }
			set { intmultiple = value; }
		}

		public string IPLabel
		{
			get { return strIPLabel; }
			set { strIPLabel = value; }
		}

		public string CustomLabel
		{
			get { return strCustomLabel; }
			set { strCustomLabel = value; }
		}

		public string ExtLabel
		{
			get { return strExtLabel; }
			set { strExtLabel = value; }
		}

		public bool IsInputModule
		{
			get { return InputModule; }
			set { InputModule = value; }
		}

		/// <summary>
		/// Sorts devices that are not input modules before input modules, then by IPNumber within
		/// each group. For example, an input module numbered 1 against a non-input device numbered
		/// 9 returns 1, so the device numbered 9 sorts first.
		/// </summary>
		public int CompareTo(object a)
		{
			if(InputModule == ((IPDevice)a).InputModule)
			{	if(this.intIPNumber > ((IPDevice)a).intIPNumber)
					return 1;
				else if(this.intIPNumber < ((IPDevice)a).intIPNumber)
					return -1;
			}
			else
			{
				if(InputModule)
					return 1;
				else
					return -1;
			}
			// Reached only when both the module flag and IPNumber match.
			return 0;
		}
   	}

	/// <summary>
	/// A plain holder that is neither a Panel nor comparable, so sorting a list of these needs an
	/// outside comparer.
	/// </summary>
	public class TempGenZoneLabel {
		
		private int	intZoneNumber;		//Zone number
		private string	strDeviceLabel;		//Custom label if available
		private string	strExtLabel;

		public TempGenZoneLabel(){
			intZoneNumber = 0;
			strDeviceLabel = "";
			strExtLabel = "";

		}

		public int ZoneNumber
		{
			get { return intZoneNumber; }
			set { intZoneNumber = value; }
		}

		public string DeviceLabel
		{
			get { return strDeviceLabel; }
			set { strDeviceLabel = value; }
		}

		public string ExtLabel
		{
			get { return strExtLabel; }
			set { strExtLabel = value; }
		}
	}

	/// <summary>
	/// Pairs a numeric type ID with four flags. Nothing here keeps the flags consistent with each
	/// other or with TypeID, so any combination can be stored.
	/// </summary>
	public class DeviceTypeID {
		private int intTypeID;
		private bool boolIsDetector;
		private bool boolIsMonitorModule;
		private bool boolIsControlModule;
		private bool boolIsFire;

		public DeviceTypeID(){
			intTypeID = 0;
			boolIsDetector = false;
			boolIsMonitorModule = false;
			boolIsControlModule = false;
			boolIsFire = false;
		}
		public int TypeID
		{
			get { return intTypeID; }
			set { intTypeID = value; }
		}
		public bool IsDetector
		{
			get { return boolIsDetector; }
			set { boolIsDetector = value; }
		}
		public bool IsMonitorModule
		{
			get { return boolIsMonitorModule; }
			set { boolIsMonitorModule = value; }
		}
		public bool IsControlModule
		{
			get { return boolIsControlModule; }
			set { boolIsControlModule = value; }
		}

		public bool IsFire
		{
			get { return boolIsFire; }
			set { boolIsFire = value; }
		}
		
    }
	/// <summary>
	/// None is 0, so a BrandType field that is never assigned reads as None.
	/// </summary>
	public enum BrandType
	{
		None = 0,
		BRAND_NOTIFIER = 1,
		BRAND_HONEYWELL = 2,
		BRAND_BRARANIX = 3,
		BRAND_JALBERIO = 4,
		BRAND_TORVIRIX = 5,
		BRAND_MIVIZA = 6
	}
				
	public enum LanguageType
	{
		None = 0,
		English = 1,
		Spanish = 2,
		French = 3,
		Portuguese = 4,
		Korean = 5,
		TradChinese = 6,
		SimpChinese = 7
	}

	/// <summary>
	/// The values are neither sequential nor listed in numeric order, so code should refer to
	/// members by name. Casting an integer that is not listed gives an unnamed value rather than an
	/// error.
	/// </summary>
	public enum NodeType
	{
		None = 0,
		NFS_320 = 41,
		NFS_640 = 33,
		NFS2_640 = 40,
		NCA = 64,
		NCA_2 = 80,
		NFS_3030 = 32,
		NFS2_3030 = 39,
		DVC = 112,
		XLS140 = 49,
		XLS3000 = 53,
		XLS140_2 = 54,
		XLS_NCA = 66,
		BRARANIX_NCA = 67,
		JNCA = 68,
		AP_NCA = 69,
		MICRO_NCA = 70,
		XLS_NCA_2 = 81,
		BRARANIX_NCA_2 = 82,
		JNCA_2 = 83,
		AP_NCA_2 = 84,
		MICRO_NCA_2 = 86,
		STANDALONE_DAA = 113,
		DAA = 114,
		DS_DB = 116,
		UNIMODE_3030 = 160,
		UNIMODE_640 = 161,
		UNIMODE_640_2 = 162,
		UNIMODE_320 = 163,
		MICRO_640I = 168,
		MICRO_320I = 169,
		IFC_3030 = 176,
		IFC_640 = 177,
		IFC2_3030 = 179,
		IFC2_640 = 180,
		IFC_320 = 181,
		IQ_636X = 184,
		IQ_318X = 185,
		IQ_636X_2 = 186,
		PCR_318 = 191,
		Network = 255	// the network's own row in SystemGenData, not a panel
	}
	
	/// <summary>
	/// These values are distinct codes and cannot be combined as bit flags. For example, Detectors
	/// | Modules equals Zones, which is 3. Special_Zones has the lower value even though it is
	/// declared after Releasing_Zones.
	/// </summary>
	public enum PointTypes
	{
		Detectors = 0x00000001,
		Modules = 0x00000002,
		Zones = 0x00000003,
		Releasing_Zones = 0x00000005,
		Special_Zones = 0x00000004,
		Logic_Zones = 0x00000011,
		Trouble_Zones = 0x00000012,
		None = 0x00000013
	}

	/// <summary>
	/// There is no member at 0, so an unassigned Images field holds a value with no name.
	/// </summary>
	public enum Images {
		TEXTMESSAGE = 52,
		Loop = 57,
		Operator = 58,
		GenDetector = 59,
		GenOutputMod = 60,
		GenPanel = 61,
		PurposeZone = 62,
		ReleasingZone = 63,
		LogicEqnBld = 64,
		TroubleZone = 65,
		SplFuncZone = 66,
		Forward = 67,
		Rewind = 68,
		IP_UM_Modules = 69,
		ProgrammableValidation = 70	// Program Validation
	}
}
