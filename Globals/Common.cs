/*
 * Holds the simulator's application-wide settings and helpers. Constants keeps fixed values and
 * SQL query text. Shared keeps mutable static state and the status-bar callback slots, so any code
 * may reassign a field and later readers see the latest value. Both error-message helpers title
 * their box with Shared.strSimulatorHeader, so changing that field renames every dialog they show.
 * UpdateSearchString checks a device-address search against four patterns and rewrites it into a
 * canonical upper-case form, or shows a message and returns null.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Globals
{
	/// <summary>
	/// Constants defined for the main module of the VeriFire simulator application.
	/// </summary>
	public class Constants
	{
        /// <summary>
        /// MAX_NODES - the maximum number of nodes.
        /// </summary>
        public const int MAX_NODES = 64;
        /// <summary>
        /// A single backslash: the doubled character is the C# escape, so joining names with it
        /// gives Windows-style paths.
        /// </summary>
        public const string PATHSEPERATOR = "\\";
        public const int SHOWONLYFIVEDEVICES = 5;
        /// <summary>
        /// Zone number 0. GENERAL_ZONE_TEXT and GENERAL_ZONE_CUSTLABEL give the short and custom
        /// labels for this same zone, so the three should change together.
        /// </summary>
        public const int GENERAl_ZONE = 0;
        public const string GENERAL_ZONE_TEXT = "Z0";
        public const string GENERAL_ZONE_CUSTLABEL = "General Alarm";
        /// <summary>
        /// The \n embeds a line break, so the text shows on two lines.
        /// </summary>
        public const string ABOUT_SIMULATOR_TEXT = "Verifire Simulator supports only databases created \n using Verifire Tools.";

        //TreeView Level
        public const int RootNode_Level = 0;

        //Fonts for Nodes
        public const int GenNode_Font = 10;

        //Twips To Pixels Conversion
        public const int Twips_ToPixels = 15;

		//Verifire Simulator related queries

		public const string VER_SIM_ReadPanelIds = "SELECT SystemGenData.NetAddress, SystemGenData.NodeAddress, SystemGenData.PortID, SystemGenData.HardwareID, SystemGenData.SystemNormalMessage, SystemGenData.DbRevisionMajor, SystemGenData.DbRevisionMinor FROM SystemGenData WHERE (((SystemGenData.NetAddress)=[pNetwork])) ORDER BY SystemGenData.NodeAddress";
		/// <summary>
		/// Returns every column of the loop rows for one panel port. It is filtered on the
		/// [pNetwork], [pNode] and [pPort] placeholders, which all need values before the query
		/// runs.
		/// </summary>
		public const string VER_SIM_ReadLoopInfo = "SELECT SystemSLCLoopData.* FROM SystemSLCLoopData WHERE (((SystemSLCLoopData.NetworkID)=[pNetwork]) AND ((SystemSLCLoopData.NodeAddress)=[pNode]) AND ((SystemSLCLoopData.PortID)=[pPort]))";
		public const string VER_SIM_Extension = ".mdb";
		/// <summary>
		/// Same columns as VER_SIM_ReadPanelIds except PortID, and with no network filter, so it
		/// lists every row of SystemGenData ordered by node address.
		/// </summary>
		public const string VER_SIM_ReadPanelIds2 = "SELECT SystemGenData.NetAddress, SystemGenData.NodeAddress, SystemGenData.HardwareID, SystemGenData.SystemNormalMessage, SystemGenData.DbRevisionMajor, SystemGenData.DbRevisionMinor FROM SystemGenData ORDER BY SystemGenData.NodeAddress";
    }

    ///<Summary>
    ///Shared globals
    ///</Summary>
    public class Shared
	{
        //For updating the status bar from the simulator
        public static DelegateUpdateStatusMessage delegateStatusMessageUpdate;
        /// <summary>
        /// Both delegate slots start null, so code invoking them must check for null until a
        /// handler is assigned.
        /// </summary>
        public static DelegateUpdateStatusBar delegateStatusBarUpdate;

		public delegate void DelegateUpdateStatusBar(bool IsMaxValueChanged, 
			int MaxValue, bool IsProgressUpdate, bool IsVisible);
		public delegate void DelegateUpdateStatusMessage(string Status);

		/// <summary>
		/// Starts empty. ConnectionString ends at "Data Source=", so a database file path has to be
		/// appended before it can open a connection.
		/// </summary>
		public static string ProjectDBPath = "";
        public static string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=";
        public static string strSimulatorHeader = "VeriFire Tools Simulator";
        /// <summary>
        /// Verbatim string, so the backslashes are taken literally.
        /// </summary>
        public static string strDefaultFolderSelection = @"C:\Brightline\VeriFire Tools\Databases";
        public static string strGlobalProjectName;
        public static bool IsShowAll = false;
        public static bool IsShowExtendedLabel = true;
        public static BrandType iGlbBrand = BrandType.None;
        public static LanguageType iGlbLanguage = LanguageType.None;

        /// <summary>
        /// Unlike CommonMethods.showErrorMessage, this returns the button pressed, so callers can
        /// branch on the user's choice.
        /// </summary>
        public static DialogResult showErrorMessage(string strMessage, MessageBoxButtons objMsgBtn, MessageBoxIcon objMsgIcon)
        {
            DialogResult dlgMsgBox = MessageBox.Show(strMessage, strSimulatorHeader, objMsgBtn, objMsgIcon);
            return dlgMsgBox;
        }
	}


    /// <summary>
    /// Only LastErrorMessage and ShowMessage need an instance; the other two helpers are static.
    /// </summary>
    public class CommonMethods
    {
        private string strErrorMessage;
        public string LastErrorMessage
        { get { return strErrorMessage; } set { strErrorMessage = value; } }      

        /// <summary>
        /// Builds text such as "Exception : Bad value occurred in 'Load' method" and shows it with
        /// no caption or icon.
        /// </summary>
        public void ShowMessage(string strErrorMsg, string strMethodName)
        {
            MessageBox.Show("Exception : " + strErrorMsg + " occurred in '" + strMethodName + "' method");
        }

        public static void showErrorMessage(string strMessage, MessageBoxButtons objMsgBtn, MessageBoxIcon objMsgIcon)
        {
            MessageBox.Show(strMessage, Shared.strSimulatorHeader, objMsgBtn, objMsgIcon);
        }

        /// <summary>
        /// Accepts NxLyDz or LyDz (D forms) and NxLyMz or LyMz (M forms) in either case. It returns
        /// the upper-case form with leading zeros stripped from each number, e.g. n012l3d045
        /// becomes N12L3D45.
        /// </summary>
        public static string UpdateSearchString(string strDeviceSearch)
        {
            try
            {
                // Each pattern is anchored at both ends, so spaces or extra characters fail. The
                // four differ only in the optional N prefix and the D or M letter.
                Regex RegularExp1 = new Regex("^[nN][0-9]+[lL][0-9]+[dD][0-9]+$");
                Regex RegularExp2 = new Regex("^[lL][0-9]+[dD][0-9]+$");
                Regex RegularExp3 = new Regex("^[nN][0-9]+[lL][0-9]+[mM][0-9]+$");
                Regex RegularExp4 = new Regex("^[lL][0-9]+[mM][0-9]+$");
                if (RegularExp1.IsMatch(strDeviceSearch) == true ||
                    RegularExp2.IsMatch(strDeviceSearch) == true ||
                    RegularExp3.IsMatch(strDeviceSearch) == true ||
                    RegularExp4.IsMatch(strDeviceSearch) == true)
                {
                    // D forms are handled here; the else branch takes the M forms.
                    if (RegularExp1.IsMatch(strDeviceSearch) == true ||
                        RegularExp2.IsMatch(strDeviceSearch) == true)
                    {
                        if (RegularExp1.IsMatch(strDeviceSearch) == true)
                        {
                            strDeviceSearch = strDeviceSearch.ToUpper();
                            // The pattern forces N to index 0, so IndexOf("L") - 1 equals the
                            // count of node digits. For N012L3D045, L sits at 4, so Substring(1,
                            // 3) gives 012.
                            string strNode = strDeviceSearch.Substring(strDeviceSearch.IndexOf("N") + 1, strDeviceSearch.IndexOf("L") - 1);
                            // Conversion to int drops leading zeros. A digit run larger than
                            // Int32.MaxValue throws OverflowException, which the catch below turns
                            // into a message and a null result.
                            int intNode = Convert.ToInt32(strNode);
                            // Loop digits lie between L and D: for N012L3D045, Substring(5, 6 - 5)
                            // gives 3.
                            string strLoop = strDeviceSearch.Substring(strDeviceSearch.IndexOf("L") + 1, strDeviceSearch.IndexOf("D") - (strDeviceSearch.IndexOf("L") + 1));
                            int intLoop = Convert.ToInt32(strLoop);
                            // Everything after D is the device number: Substring(7, 10 - 7) gives
                            // 045, which converts to 45.
                            string strDevice = strDeviceSearch.Substring(strDeviceSearch.IndexOf("D") + 1, strDeviceSearch.Length - (strDeviceSearch.IndexOf("D") + 1));
                            int intDevice = Convert.ToInt32(strDevice);
                            strDeviceSearch = "N" + intNode + "L" + intLoop + "D" + intDevice;
                        }
                        else
                        {
                            if (RegularExp2.IsMatch(strDeviceSearch) == true)
                            {
                                // ToUpper runs before the IndexOf calls, so the upper-case letters
                                // are found whichever case was typed; for example, l07d3 becomes
                                // L7D3.
                                strDeviceSearch = strDeviceSearch.ToUpper();
                                string strLoop = strDeviceSearch.Substring(strDeviceSearch.IndexOf("L") + 1, strDeviceSearch.IndexOf("D") - (strDeviceSearch.IndexOf("L") + 1));
                                int intLoop = Convert.ToInt32(strLoop);
                                string strDevice = strDeviceSearch.Substring(strDeviceSearch.IndexOf("D") + 1, strDeviceSearch.Length - (strDeviceSearch.IndexOf("D") + 1));
                                int intDevice = Convert.ToInt32(strDevice);
                                strDeviceSearch = "L" + intLoop + "D" + intDevice;
                            }
                        }
                    }
                    else
                    {
                        if (RegularExp3.IsMatch(strDeviceSearch) == true ||
                            RegularExp4.IsMatch(strDeviceSearch) == true)
                        {
                            if (RegularExp3.IsMatch(strDeviceSearch) == true)
                            {
                                strDeviceSearch = strDeviceSearch.ToUpper();
                                // Same index arithmetic as the D form with M in place of D, so
                                // N5L01M002 yields N5L1M2.
                                string strNode = strDeviceSearch.Substring(strDeviceSearch.IndexOf("N") + 1, strDeviceSearch.IndexOf("L") - 1);
                                int intNode = Convert.ToInt32(strNode);
                                string strLoop = strDeviceSearch.Substring(strDeviceSearch.IndexOf("L") + 1, strDeviceSearch.IndexOf("M") - (strDeviceSearch.IndexOf("L") + 1));
                                int intLoop = Convert.ToInt32(strLoop);
                                string strDevice = strDeviceSearch.Substring(strDeviceSearch.IndexOf("M") + 1, strDeviceSearch.Length - (strDeviceSearch.IndexOf("M") + 1));
                                int intDevice = Convert.ToInt32(strDevice);
                                strDeviceSearch = "N" + intNode + "L" + intLoop + "M" + intDevice;
                            }
                            else
                            {
                                if (RegularExp4.IsMatch(strDeviceSearch) == true)
                                {
                                    strDeviceSearch = strDeviceSearch.ToUpper();
                                    string strLoop = strDeviceSearch.Substring(strDeviceSearch.IndexOf("L") + 1, strDeviceSearch.IndexOf("M") - (strDeviceSearch.IndexOf("L") + 1));
                                    int intLoop = Convert.ToInt32(strLoop);
                                    string strMonitorModule = strDeviceSearch.Substring(strDeviceSearch.IndexOf("M") + 1, strDeviceSearch.Length - (strDeviceSearch.IndexOf("M") + 1));
                                    int lintMonitorModule = Convert.ToInt32(strMonitorModule);
                                    strDeviceSearch = "L" + intLoop + "M" + lintMonitorModule;
                                }
                            }
                        }
                    }

                }
                else
                {
                    // Any text matching no pattern reaches here, including an empty string. The
                    // user sees the syntax hint and the caller receives null.
                    Shared.showErrorMessage("The syntax for the device address search should be NxxxLyyDzzz or LyyDzzz or NxxxLyyMzzz or LyyMzzz.\n Here xx is the node number, yy is the loop number and zz is the device number.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }
            }
            catch (Exception)
            {
                // Any exception in the try ends here, such as the overflow above or a null
                // argument rejected by Regex.IsMatch. Callers must therefore test for null in both
                // failure paths.
                Shared.showErrorMessage("This text does not match with any of the output devices.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return strDeviceSearch;
        }
    }
}
