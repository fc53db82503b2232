/*
 * Defines the data objects for panels, loops, input and output devices, and the zones that link
 * them. All of them rest on the abstract Panel, which carries network, node and port addressing.
 * An input device is built as Panel, PanelInfo, LoopInfo, IODevice, so each device object also
 * holds panel labels, revision numbers and loop data. Its LoopInfo property returns the device
 * itself, not a copy. Most constructors create their ArrayLists empty so callers can Add at once.
 * Most classes implement IComparable on one number, so ArrayList.Sort puts them in ascending
 * order.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Globals
{
    /// <summary>
    /// Panel
    /// </summary>
    public abstract class Panel
    {
        /// <summary>
        /// These are public fields defaulting to 0. Every panel, device and zone class inherits
        /// them, so network, node and port can be matched across object types.
        /// </summary>
        public int NodeID;
        public NodeType NodeTypeID;
        public int NetWorkID;
        public int PortID;
    }

    /// <summary>
    /// PanelInfo
    /// </summary>
    public class PanelInfo : Panel
    {
        
        #region All panels

        /// <summary>
        /// The properties wrap private fields with no validation; the strings start null and the
        /// numbers and flag start at 0 or false.
        /// </summary>
        private string strPanelSystemLabel;
        public string PanelSystemLabel
        { get { return strPanelSystemLabel; }set { strPanelSystemLabel = value; } }

        private bool blnIsActive;
        public bool IsActive
        { get { return blnIsActive; }set { blnIsActive = value; } }
        private string strDescription;
        public string Description
        { get { return strDescription; }set { strDescription = value; } }
        /// <summary>
        /// These have the same names as columns selected by Constants.VER_SIM_ReadPanelIds, and
        /// default to 0.
        /// </summary>
        private int intDbRevisionMajor;
        public int DbRevisionMajor
        { get { return intDbRevisionMajor; }set { intDbRevisionMajor = value; } }
        private int intDbRevisionMinor;
        public int DbRevisionMinor
        { get { return intDbRevisionMinor; }set { intDbRevisionMinor = value; } }

        private int intHardwareID ;
        public int HardwareID
        { get { return intHardwareID; }set { intHardwareID = value; } }
        #endregion

    }


    /// <summary>
    /// LoopInfo
    /// </summary>
    public class LoopInfo : PanelInfo
    {
        #region analog Intelligent panels
        /// <summary>
        /// Loop number defaults to 0 and the label to null. Because IODevice derives from this
        /// class, every device carries its own copy of these loop values.
        /// </summary>
        private int intLoopNumber;
        public int LoopNumber
        { get { return intLoopNumber; }set { intLoopNumber = value; } }
        private string strLoopLabel ;
        public string LoopLabel
        { get { return strLoopLabel; }set { strLoopLabel = value; } }
        #endregion

       

    
    }

    #region Common panels
    /// <summary>
    /// IODevice
    /// </summary>
    /// <remarks>
    /// All input devices present in all panels.
    /// </remarks>
    public class IODevice : LoopInfo, IComparable
    {
        #region IODeviceinit
        /// <summary>
        /// Initializes a new instance of the <see cref="IODevice"/> class.
        /// </summary>
        public IODevice()
        {
            // All five parent-zone lists are created here, so a new device has non-null, empty
            // lists that can be added to at once.
            GenZoneArrayList = new ArrayList();
            RelZoneArrayList = new ArrayList();
            SplFuncZoneArrayList = new ArrayList();
            LogicZoneList = new ArrayList();
            TroubleZoneList = new ArrayList();
        }
        #endregion 

        /// <summary>
        /// The device's own loop information.
        /// </summary>
        public LoopInfo LoopInfo
        { get { return this; } }

        #region public string Label - Property
        /// <summary>
        /// The three label fields are independent and start null; none of them falls back to
        /// another.
        /// </summary>
        private string strLabel;
         /// <summary>
        /// Gets or sets the Label.
        /// </summary>
        /// <value>The label.</value>
        public string Label
        { get { return strLabel; }set { strLabel = value; } }
        #endregion 

        #region public string CustomeLabel - Property
        private string strCustomeLabel;
        /// <summary>
        /// Gets or sets the custom label.
        /// </summary>
        /// <value>The custom label.</value>
        public string CustomeLabel
        { get { return strCustomeLabel; }set { strCustomeLabel = value; } }
        #endregion 

        #region public string ExtendedDefLabel - Property 
        private string strExtendedDefLabel; 
        /// <summary>
        /// Gets or sets the extended label.
        /// </summary>
        /// <value>The extended label.</value>
        public string ExtendedDefLabel
        { get { return strExtendedDefLabel; }set { strExtendedDefLabel = value; } }
        #endregion 

        #region public int IDeviceNumber - Property
        /// <summary>
        /// This is the sort key CompareTo uses within each input or non-input group.
        /// </summary>
        private int intIDeviceNumber;
        /// <summary>
        /// Gets or sets the device number.
        /// </summary>
        /// <value>The device number.</value>
        public int IDeviceNumber
        { get { return intIDeviceNumber; }set { intIDeviceNumber = value; } }
        #endregion 

        #region public bool IsInput - Property
        /// <summary>
        /// This is CompareTo's first key: devices with it false always sort before devices with it
        /// true.
        /// </summary>
        private bool blnIsInput;
        /// <summary>
        /// Gets or sets a value indicating whether this input device is input.
        /// </summary>
        /// <value><c>true</c> if this input device is input; otherwise, <c>false</c>.</value>
        public bool IsInput
        { get { return blnIsInput; }set { blnIsInput = value; } }
        #endregion 

        #region public bool IsInputModule - Property
        /// <summary>
        /// CompareTo consults this only when both devices are inputs; then non-modules sort before
        /// modules.
        /// </summary>
        private bool blnIsInputModule;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is input module.
        /// </summary>
        /// <value><c>true</c> if this instance is input module; otherwise, <c>false</c>.</value>
        public bool IsInputModule
        { get { return blnIsInputModule; }set { blnIsInputModule = value; } }
        #endregion 

        #region public bool IsFire - Property
        private bool blnIsFire;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is fire.
        /// </summary>
        /// <value><c>true</c> if this instance is fire; otherwise, <c>false</c>.</value>
        public bool IsFire
        { get { return blnIsFire; }set { blnIsFire = value; } }
        #endregion 

        #region public int CompareTo(object obj) - Method 
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Every cast assumes obj is an IODevice. Any other type throws InvalidCastException
            // and a null throws NullReferenceException, so a list being sorted must hold only
            // IODevice objects.
            if (blnIsInput == ((IODevice)obj).blnIsInput)
            {
                // The resulting order is non-input devices by number, then input non-modules by
                // number, then input modules by number. For example, an input non-module numbered
                // 9 sorts before an input module numbered 2, because module status is checked
                // first.
                if (blnIsInput == true)
                {
                    if (blnIsInputModule == ((IODevice)obj).blnIsInputModule)
                    {
                        if (intIDeviceNumber > ((IODevice)obj).intIDeviceNumber)
                        {
                            return 1;
                        }
                        else if (intIDeviceNumber < ((IODevice)obj).intIDeviceNumber)
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        // Module status differs here, so the number is never looked at; the module
                        // is the greater one.
                        if (blnIsInputModule==true)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }

                }
                else
                {
                    // Non-input devices skip the module check and compare on number alone.
                    if (intIDeviceNumber > ((IODevice)obj).intIDeviceNumber)
                    {
                        return 1;
                    }
                    else if (intIDeviceNumber < ((IODevice)obj).intIDeviceNumber)
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // Input status differs here, so the input is the greater one whatever the numbers.
                if (blnIsInput == true)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            // Reached when every compared key is equal, e.g. two non-input devices with the same
            // number. ArrayList.Sort does not keep the earlier order of such ties.
            return 0;
        }
        #endregion 

        #region Parents refererences - Go in for all devices 
        #region public ArrayList GenZoneArrayList - Local
        /// <summary>
        /// GenZoneArrayList
        /// </summary>
        public ArrayList GenZoneArrayList;
        #endregion 

        #region public ArrayList RelZoneArrayList - Local
        /// <summary>
        /// RelZoneArrayList
        /// </summary>
        public ArrayList RelZoneArrayList;
        #endregion 

        #region public ArrayList SplFuncZoneArrayList - Local
        /// <summary>
        /// SplFuncZoneArrayList
        /// </summary>
        public ArrayList SplFuncZoneArrayList ;
        #endregion 

        #region public ArrayList LogicZoneList - Local
        /// <summary>
        /// LogicZoneList
        /// </summary>
        public ArrayList LogicZoneList;
        #endregion 

        #region public ArrayList TroubleZoneList - Local
        /// <summary>
        /// TroubleZoneList
        /// </summary>
        public ArrayList TroubleZoneList;
        #endregion

        #endregion 

    }


    /// <summary>
    /// Class for LOGeneralZones
    /// </summary>
    public class LOGeneralZones : Panel, IComparable
    {
        /// <summary>
        /// Four lists start empty; instances sort by GZNumber through CompareTo.
        /// </summary>
        public LOGeneralZones()
        {
            LogicZonesList = new ArrayList();
            TroubleZonesList = new ArrayList();
            OPDevicesList = new ArrayList();
            GeneralZonesList = new ArrayList();
        }
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        
        /// <summary>
        /// Public field behind GZNumber, read directly by CompareTo, so setting either the field or
        /// the property changes the sort key.
        /// </summary>
        public int intGZNumber;
        public int GZNumber
        { get { return intGZNumber; } set { intGZNumber = value; } }
        /// <summary>
        /// Public field behind GZLabel; both names reach the same string.
        /// </summary>
        public string strGZLabel;
        public string GZLabel
        { get { return strGZLabel; } set { strGZLabel = value; } }
        
        private string strCustLabel;
        public string CustLabel
        { get { return strCustLabel; } set { strCustLabel = value; } }
        private string strExtLabel;
        public string ExtLabel
        { get { return strExtLabel; } set { strExtLabel = value; } }
        /// <summary>
        /// LogicZonesList
        /// </summary>
        public ArrayList LogicZonesList;
        /// <summary>
        /// TroubleZonesList
        /// </summary>
        public ArrayList TroubleZonesList;
        /// <summary>
        /// OPDevicesList
        /// </summary>
        public ArrayList OPDevicesList;
        /// <summary>
        /// GeneralZonesList
        /// </summary>
        public ArrayList GeneralZonesList;
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Sorts ascending by zone number, e.g. zone 3 before zone 12; equal numbers return 0.
            // The cast throws InvalidCastException if the list holds other types.
            if (intGZNumber > ((LOGeneralZones)obj).intGZNumber)
            {
                return 1;
            }
            else if (intGZNumber < ((LOGeneralZones)obj).intGZNumber)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Class for LOReleasingZones
    /// </summary>
    public class LOReleasingZones : Panel, IComparable
    {
        /// <summary>
        /// Holds only an output-device list, created here.
        /// </summary>
        public LOReleasingZones()
        {
            OPDevicesList = new ArrayList();
        }
        /// <summary>
        /// The public field and the RZNumber property share this value, which is CompareTo's only
        /// sort key.
        /// </summary>
        public int intRZNumber;
        public int RZNumber
        { get { return intRZNumber; } set { intRZNumber = value; } }
        public string strRZLabel;
        public string RZLabel
        { get { return strRZLabel; } set { strRZLabel = value; } }
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        
        /// <summary>
        /// OPDevicesList
        /// </summary>
        public ArrayList OPDevicesList;
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Addressing fields play no part, so zones from different panels with the same number
            // compare as equal.
            if (intRZNumber > ((LOReleasingZones)obj).intRZNumber)
            {
                return 1;
            }
            else if (intRZNumber < ((LOReleasingZones)obj).intRZNumber)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Class for LOSPLFunctionZones
    /// </summary>
    public class LOSPLFunctionZones : Panel, IComparable
    {
        /// <summary>
        /// The logic-zone and output-device lists start empty; instances sort by SPLFZNumber.
        /// </summary>
        public LOSPLFunctionZones()
        {
            LogicZonesList = new ArrayList();
            OPDevicesList = new ArrayList();
        }
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        
        /// <summary>
        /// LogicZonesList
        /// </summary>
        public ArrayList LogicZonesList;
        /// <summary>
        /// Public field shared with SPLFZNumber and read directly by CompareTo.
        /// </summary>
        public int intSPLFZNumber;
        public int SPLFZNumber
        { get { return intSPLFZNumber; } set { intSPLFZNumber = value; } }
        public string strSPLFZLabel;
        public string SPLFZLabel
        { get { return strSPLFZLabel; } set { strSPLFZLabel = value; } }
        /// <summary>
        /// OPDevicesList
        /// </summary>
        public ArrayList OPDevicesList;
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Same ascending numeric order as the other zone classes; NodeID and NetWorkID are
            // ignored.
            if (intSPLFZNumber > ((LOSPLFunctionZones)obj).intSPLFZNumber)
            {
                return 1;
            }
            else if (intSPLFZNumber < ((LOSPLFunctionZones)obj).intSPLFZNumber)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Class for LOLogicZone
    /// </summary>
    public class LOLogicZone : Panel, IComparable
    {
        /// <summary>
        /// Three lists start empty. LogicEquation and LogicEqComment start null and are stored as
        /// plain text, with no parsing here.
        /// </summary>
        public LOLogicZone()
        {
            LogicZonesList = new ArrayList();
            TroubleZonesList = new ArrayList();
            OPDevicesList = new ArrayList();
        }
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        private string strLogicEquation;
        public string LogicEquation
        { get { return strLogicEquation; } set { strLogicEquation = value; } }
        private string strLogicEqComment;
        public string LogicEqComment
        { get { return strLogicEqComment; } set { strLogicEqComment = value; } }
        /// <summary>
        /// Shared by LZNumber and CompareTo; the strLZLabel field below likewise backs LZLabel.
        /// </summary>
        public int intLZNumber;
        public int LZNumber
        { get { return intLZNumber; } set { intLZNumber = value; } }
        public string strLZLabel;
        public string LZLabel
        { get { return strLZLabel; } set { strLZLabel = value; } }
        /// <summary>
        /// LogicZonesList
        /// </summary>
        public ArrayList LogicZonesList;
        /// <summary>
        /// TroubleZonesList
        /// </summary>
        public ArrayList TroubleZonesList;
        /// <summary>
        /// OPDevicesList
        /// </summary>
        public ArrayList OPDevicesList;
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            if (intLZNumber > ((LOLogicZone)obj).intLZNumber)
            {
                return 1;
            }
            else if (intLZNumber < ((LOLogicZone)obj).intLZNumber)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Class for LOTroubleZone
    /// </summary>
    public class LOTroubleZone : Panel
    {
        /// <summary>
        /// Has no CompareTo. Unlike the other zone classes, an ArrayList of these cannot be ordered
        /// with the default Sort, which throws InvalidOperationException for such elements.
        /// </summary>
        public LOTroubleZone()
        {
            TroubleZonesList = new ArrayList();
            OPDevicesList = new ArrayList();
        }
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        /// <summary>
        /// The equation and its comment are plain strings, null until set.
        /// </summary>
        private string strTroubleEquation;
        public string TroubleEquation
        { get { return strTroubleEquation; } set { strTroubleEquation = value; } }
        private string strTroubleEqComment;
        public string TroubleEqComment
        { get { return strTroubleEqComment; } set { strTroubleEqComment = value; } }
        /// <summary>
        /// Public field behind TZNumber.
        /// </summary>
        public int intTZNumber;
        public int TZNumber
        { get { return intTZNumber; } set { intTZNumber = value; } }
        public string strTZLabel;
        public string TZLabel
        { get { return strTZLabel; } set { strTZLabel = value; } }
        /// <summary>
        /// TroubleZonesList
        /// </summary>
        public ArrayList TroubleZonesList;
        /// <summary>
        /// OPDevicesList
        /// </summary>
        public ArrayList OPDevicesList;
    }

    /// <summary>
    /// OPDevice
    /// </summary>
    public class OPDevice : Panel, IComparable
    {
        #region public OPDevice() - Constructor Method
        /// <summary>
        /// Initializes a new instance of the <see cref="OPDevice"/> class.
        /// </summary>
        public OPDevice()
        {
            // Two lists start empty; OPNumber is the sort key used by CompareTo.
            LogicZonesList = new ArrayList();
            TroubleZonesList = new ArrayList();
        }
        #endregion
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        /// <summary>
        /// Unlike the zone classes, the number and labels here are private fields reachable only
        /// through their properties.
        /// </summary>
        private int intOPNumber;
        public int OPNumber
        { get { return intOPNumber; } set { intOPNumber = value; } }
        private string strOPLabel;
        public string OPLabel
        { get { return strOPLabel; } set { strOPLabel = value; } }
        private string strCustomLabel;
        public string CustomLabel
        { get { return strCustomLabel; } set { strCustomLabel = value; } }
        private string strExtLabel;
        public string ExtLabel
        { get { return strExtLabel; } set { strExtLabel = value; } }
        /// <summary>
        /// LogicZonesList
        /// </summary>
        public ArrayList LogicZonesList;
        /// <summary>
        /// TroubleZonesList
        /// </summary>
        public ArrayList TroubleZonesList;
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Sorts ascending by OPNumber; a non-OPDevice in the same list throws
            // InvalidCastException during sorting.
            if (intOPNumber > ((OPDevice)obj).intOPNumber)
            {
                return 1;
            }
            else if (intOPNumber < ((OPDevice)obj).intOPNumber)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// Class for LinkedOPDevices
    /// </summary>
    public class LinkedOPDevices : Panel
    {
        /// <summary>
        /// Five zone lists start empty but the strings are not set. Label, ExtLabel and CustLabel
        /// therefore read null until assigned, unlike LinkedIPDevices. This class has no CompareTo.
        /// </summary>
        public LinkedOPDevices()
        {
            GeneralZonesList = new ArrayList();
            ReleasingZonesList = new ArrayList();
            SplFuncZonesList = new ArrayList();
            LogicZonesList = new ArrayList();
            TroubleZonesList = new ArrayList();
        }
        /// <summary>
        /// InputDeviceID defaults to 0.
        /// </summary>
        private int intInputDeviceID; 
        public int InputDeviceID
        { get { return intInputDeviceID; } set { intInputDeviceID = value; } }
        private string strLabel;
        public string Label
        { get { return strLabel; } set { strLabel = value; } }
        private string strExtLabel;
        public string ExtLabel
        { get { return strExtLabel; } set { strExtLabel = value; } }
        private string strCustLabel;
        public string CustLabel
        { get { return strCustLabel; } set { strCustLabel = value; } }
        /// <summary>
        /// General zones list
        /// </summary>
        public ArrayList GeneralZonesList;
        /// <summary>
        /// Releasing zones list
        /// </summary>
        public ArrayList ReleasingZonesList;
        /// <summary>
        /// SPL function zones list
        /// </summary>
        public ArrayList SplFuncZonesList;
        /// <summary>
        /// Logic zones list
        /// </summary>
        public ArrayList LogicZonesList;
        /// <summary>
        /// Trouble zones list
        /// </summary>
        public ArrayList TroubleZonesList;
    }

    /// <summary>
    /// Class for LinkedIPDevices
    /// </summary>
    public class LinkedIPDevices: Panel
    {
        
        ///<summary>
            ///Constructor function for LinkedIPDevices class
            ///</summary>
          public LinkedIPDevices()
            {
                // Every list and field is set here. A new object therefore has empty lists,
                // InputNumber 0, and empty-string labels rather than null.
                GeneralZoneList = new ArrayList();
                RelZoneList = new ArrayList();
                SPlFuncZoneList = new ArrayList();
                LogicZoneList = new ArrayList();
                TroubleZoneList = new ArrayList();
                intInputNumber = 0;
                strLabel = "";
                strExtLabel = "";
                strCustLabel = "";
            }
            private string strCustLabel;
        public string CustLabel
        { get { return strCustLabel; } set { strCustLabel = value; } }
            /// <summary>
        /// Input Number display in the Linked IP Devices
        /// </summary>
            
            private int intInputNumber;
        public int InputNumber
        { get { return intInputNumber; } set { intInputNumber = value; } }
            /// <summary>
        /// Label Display in the Linked IP Devices
        /// </summary>
            private string strLabel;
        public string Label
        { get { return strLabel; } set { strLabel = value; } }
            /// <summary>
        /// ExtLabel Display in the Linked IP Devices
        /// </summary>
            private string strExtLabel;
        public string ExtLabel
        { get { return strExtLabel; } set { strExtLabel = value; } }
        /// <summary>
        /// GeneralZoneList - List which has the General Zone numbers attached to the Input Device
        /// </summary>
        public ArrayList GeneralZoneList;
        /// <summary>
        /// RelZoneList 
        /// </summary>
        public ArrayList RelZoneList;
        /// <summary>
        /// SPlFuncZoneList
        /// </summary>
        public ArrayList SPlFuncZoneList;
        /// <summary>
        /// LogicZoneList 
        /// </summary>
        public ArrayList LogicZoneList;
        /// <summary>
        /// TroubleZoneList 
        /// </summary>
        public ArrayList TroubleZoneList;

    }

    /// <summary>
    /// Class for LIGeneralZones
    /// </summary>
    public class LIGeneralZones : Panel, IComparable
    {
        /// <summary>
        /// Starts with number 0, empty labels and an empty input list. IsLocalGZ starts true and
        /// stays so until set false.
        /// </summary>
        public LIGeneralZones()
        {
            InputDeviceList = new ArrayList();
            intGZNumber = 0;
            strGZLabel = "";
            strExtLabel = "";
            strCustLabel = "";
            intmultiple = 0;
            boolIsLocalGZ = true;
        }
        /// <summary>
        /// Private here, unlike in LOGeneralZones, so the number is reached only through GZNumber;
        /// CompareTo still reads the field.
        /// </summary>
        private int intGZNumber;
        public int GZNumber
        { get { return intGZNumber; } set { intGZNumber = value; } }
        private string strGZLabel;
         /// <summary>
        /// InputDeviceList which has all the input Device numbers attached to their Zone Numbers
        /// </summary>
        public ArrayList InputDeviceList;
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        public string GZLabel
        { get { return strGZLabel; } set { strGZLabel = value; } }
        private string strCustLabel;
        public string CustLabel
        { get { return strCustLabel; } set { strCustLabel = value; } }
        private string strExtLabel;
        public string ExtLabel
        { get { return strExtLabel; } set { strExtLabel = value; } }
        private bool boolIsLocalGZ;
        public bool IsLocalGZ
        { get { return boolIsLocalGZ; } set { boolIsLocalGZ = value; } }
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Sorts ascending by zone number only, so two zones with the same number but different
            // IsLocalGZ compare as equal.
            if (intGZNumber > ((LIGeneralZones)obj).intGZNumber)
            {
                return 1;
            }
            else if (intGZNumber < ((LIGeneralZones)obj).intGZNumber)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Class for LIReleasingZones
    /// </summary>
    public class LIReleasingZones : Panel, IComparable
    {
        /// <summary>
        /// Starts with number 0, empty labels and an empty input list. Unlike LIGeneralZones, it
        /// has no custom label.
        /// </summary>
        public LIReleasingZones()
        {
            InputDeviceList = new ArrayList();
            intRZNumber = 0;
            strRZLabel = "";
            strExtLabel = "";
            intmultiple = 0;
        }
        private int intRZNumber;
        public int RZNumber
        { get { return intRZNumber; } set { intRZNumber = value; } }
        /// <summary>
        /// InputDeviceList - List which has the Input Device numbers attached to the Releasing Zone
        /// </summary>
        public ArrayList InputDeviceList;
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        private string strRZLabel;
        public string RZLabel
        { get { return strRZLabel; } set { strRZLabel = value; } }
        private string strExtLabel;
        public string ExtLabel
        { get { return strExtLabel; } set { strExtLabel = value; } }
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            if (intRZNumber > ((LIReleasingZones)obj).intRZNumber)
            {
                return 1;
            }
            else if (intRZNumber < ((LIReleasingZones)obj).intRZNumber)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Class for LISplFunctionZones
    /// </summary>
    public class LISplFunctionZones : Panel, IComparable
    {
        /// <summary>
        /// Same starting state as LIReleasingZones: number 0, empty labels, empty input list.
        /// </summary>
        public LISplFunctionZones()
        {
            InputDeviceList = new ArrayList();
            intSPLFZNumber = 0;
            strSPLFZLabel= "";
            strExtLabel = "";
            intmultiple = 0;
        }
        private int intSPLFZNumber;
        public int SPLFZNumber
        { get { return intSPLFZNumber; } set { intSPLFZNumber = value; } }
        /// <summary>
        /// InputDeviceList - List which has the Input Device numbers attached to the SPL Zone
        /// </summary>
        public ArrayList InputDeviceList;
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        private string strSPLFZLabel;
        public string SPLFZLabel
        { get { return strSPLFZLabel; } set { strSPLFZLabel = value; } }
        private string strExtLabel;
        public string ExtLabel
        { get { return strExtLabel; } set { strExtLabel = value; } }
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            if (intSPLFZNumber > ((LISplFunctionZones)obj).intSPLFZNumber)
            {
                return 1;
            }
            else if (intSPLFZNumber < ((LISplFunctionZones)obj).intSPLFZNumber)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Class for LILogicZone
    /// </summary>
    public class LILogicZone : Panel, IComparable
    {
        /// <summary>
        /// Five lists start empty. The class keeps two numbers: LZNum, set to 0 here and used by
        /// CompareTo, and LZNumber, a separate field. Assigning only LZNumber leaves every zone's
        /// sort key at 0.
        /// </summary>
        public LILogicZone()
        {
            GeneralZoneList = new ArrayList();
            SplFunctionZoneList = new ArrayList();
            InputDeviceList = new ArrayList();
            LogicZoneList = new ArrayList();
            OutputDeviceList = new ArrayList();
            // strLZLabel, strLogicEquation and strLogicEqComment are not set here. LZLabel,
            // LogicEquation and LogicEqComment therefore read null, while Label and ExtLabel read
            // empty.
            intLZNum = 0;
            strLabel = "";
            strExtLabel = "";
            intmultiple = 0;
            boolIsLocalLZ = true;
        }
        /// <summary>
        /// This is the class's sort key, kept apart from intLZNumber below.
        /// </summary>
        private int intLZNum;
        public int LZNum
        { get { return intLZNum; } set { intLZNum = value; } }
        /// <summary>
        /// GeneralZoneList - List which GZ numbers in the Logic Equation
        /// </summary>
        public ArrayList GeneralZoneList;
        /// <summary>
        /// SplFunctionZoneList - List which SPLFZ numbers in the Logic Equation
        /// </summary>
        public ArrayList SplFunctionZoneList;
        /// <summary>
        /// InputDeviceList - List which InputDevice numbers in the Logic Equation
        /// </summary>
        public ArrayList InputDeviceList;
        /// <summary>
        /// LogicZoneList - List which Logic Zone numbers in the Logic Equation
        /// </summary>
        public ArrayList LogicZoneList;
        /// <summary>
        /// OutputDeviceList - List which Output Device numbers in the Logic Equation
        /// </summary>
        public ArrayList OutputDeviceList;
        private int intmultiple;
        public int multiple
        { get { return intmultiple; } set { intmultiple = value; } }
        private string strLabel;
        public string Label
        { get { return strLabel; } set { strLabel = value; } }
        private string strExtLabel;
        public string ExtLabel
        { get { return strExtLabel; } set { strExtLabel = value; } }
        private string strLogicEquation;
        public string LogicEquation
        { get { return strLogicEquation; } set { strLogicEquation = value; } }
        private string strLogicEqComment;
        public string LogicEqComment
        { get { return strLogicEqComment; } set { strLogicEqComment = value; } }
        /// <summary>
        /// Separate from intLZNum; CompareTo ignores this value.
        /// </summary>
        public int intLZNumber;
        public int LZNumber
        { get { return intLZNumber; } set { intLZNumber = value; } }
        public string strLZLabel;
        public string LZLabel
        { get { return strLZLabel; } set { strLZLabel = value; } }
        /// <summary>
        /// Starts true from the constructor.
        /// </summary>
        private bool boolIsLocalLZ;
        public bool IsLocalLZ
        { get { return boolIsLocalLZ; } set { boolIsLocalLZ = value; } }
        #region public int CompareTo(object obj) - Method
        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Sorts on LZNum. Zones with LZNum 4 and 1 end up ordered 1 then 4, whatever their
            // LZNumber values.
            if (intLZNum > ((LILogicZone)obj).intLZNum)
            {
                return 1;
            }
            else if (intLZNum < ((LILogicZone)obj).intLZNum)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
    #endregion
}
