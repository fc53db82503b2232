using System;
using System.Collections.Generic;
using System.Linq;
using Globals;
using DataAccessLayer;
using System.Collections;
using System.Text.RegularExpressions;
namespace BusinessLogic
{
    public partial class CLinkedIPOPDevices
    {        

        #region " TroubleZones "
        /// <summary>
        /// Returns the system troubles named in the stored trouble equation of this trouble zone,
        /// each tagged with the zone's network, node and port.
        /// </summary>
        private ArrayList GetSystemTroublesForTZones(LITroubleZone objTroubleZOne)
        {
            System.Data.IDataReader objReader = null;
            try
            {
                int intTZNumber = objTroubleZOne.TZNum;
                ArrayList myArrICDevList = new ArrayList();
                int intNodeID = objTroubleZOne.NodeID;
                int intNetworkID = objTroubleZOne.NetWorkID;
                int intPortID = objTroubleZOne.PortID;
                string strTZEquation = "";

                #region CODE
                objReader = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation FROM TroubleEquations WHERE NetworkID=" + intNetworkID + " AND NodeAddress=" + intNodeID + " AND PortID=" + intPortID + " AND TroubleZone = " + intTZNumber);
                // Only the first matching row is used. With no row, the equation stays "".
                while (objReader.Read())
                {
                    strTZEquation = objReader["TroubleEquation"].ToString();
                    break;
                }
                objReader.Close();

                // An equation that is empty because no row was found gives an empty array here,
                // and the method then returns an empty list.
                LISystemTrouble[] tempDevicesArray = GetSystemTroublesInTroubleEquation(strTZEquation);                

                for (int i = 0; i < tempDevicesArray.Length; i++)
                {
                    // The multiple numbers come from the hashtable's enumeration order and are set
                    // before the sort, so after sorting they need not be in sequence. The numbers
                    // start at 1.
                    tempDevicesArray[i].multiple = i + 1;
                    tempDevicesArray[i].NodeID = intNodeID;
                    tempDevicesArray[i].NetWorkID = intNetworkID;
                    tempDevicesArray[i].PortID = intPortID;
                    myArrICDevList.Add(tempDevicesArray[i]);
                }

                // The sort uses the elements' own default comparison.
                if (myArrICDevList.Count != 0) myArrICDevList.Sort();
                return myArrICDevList;

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get the devices which are present for this Trouble Zones inside the trouble equations 
        /// </summary>
        /// <param name="strTZEquation"></param>
        /// <returns></returns>
        private LITroubleZone[] GetTZZonesInTroubleEquation(string strTZEquation)
        {
            try
            {
                //Get the Equation of the trouble zone
                string strExpressionTemp = strTZEquation;
                int intCloseBracket = 0;
                int intOpenBracket = 0;
                string strTZDevices = "";
                string strTZDevice = "";

                char[] cArrSplChars = { ')' };

                strExpressionTemp = strExpressionTemp.Trim();
                int intLength = 0;
                // Nested brackets are peeled innermost first. LastIndexOf finds the deepest open
                // bracket and the first close bracket after it ends that group. For
                // "AND(ZT1,OR(ZT2,ZT3))" the first pass takes "ZT2,ZT3" and leaves "AND(ZT1,)",
                // and the second pass takes "ZT1,". The collected text is then "ZT2,ZT3,ZT1,". The
                // counter caps the number of passes, and the length it is checked against shrinks
                // as groups are removed.
                while (intLength < strExpressionTemp.Length)
                {
                    //Get the last open bracket index
                    if (strExpressionTemp.Contains("(")) intOpenBracket = strExpressionTemp.LastIndexOf("(");
                    //Get the first close bracket index
                    if (strExpressionTemp.Contains(")")) intCloseBracket = strExpressionTemp.IndexOfAny(cArrSplChars, intOpenBracket);

                    // Both indexes are reset to zero at the end of every pass, so both being zero
                    // means no bracket was found in this pass.
                    if (intOpenBracket == 0 && intCloseBracket == 0)
                    {
                        //Exit the loop, nor more brackets for evaluation
                        break;
                    }

                    // strTZDevice keeps its value from the previous pass when this test fails, so
                    // that text can be appended a second time. Duplicate labels are dropped later
                    // by the hashtable key check.
                    if (intCloseBracket > intOpenBracket) strTZDevice = strExpressionTemp.Substring(intOpenBracket + 1, intCloseBracket - intOpenBracket - 1);

                    // Groups are joined with commas so the whole result can be split on ',' as one
                    // flat list. Empty pieces, such as the one left by a trailing comma, are
                    // skipped by the caller.
                    if (strTZDevices == "")
                        strTZDevices = strTZDevice.Trim();
                    else
                        strTZDevices = strTZDevices + "," + strTZDevice.Trim();


                    //remove the innermost braces evaluated part from the string
                    strExpressionTemp = strExpressionTemp.Remove(intOpenBracket, intCloseBracket - intOpenBracket + 1);

                    intOpenBracket = 0;
                    intCloseBracket = 0;

                    intLength++;
                }

                // if the logic equation had no brackets treat the entire equation as a single set and return the TZ devices
                return GetTroubleZonesForTZ(strTZDevices, true, true, true, strTZEquation);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Turns the comma list produced by the bracket pass into trouble zone objects keyed by
        /// label, then adds the members of ZT ranges from the full equation. The flag arguments are
        /// not read here. The array order is the hashtable's enumeration order.
        /// </summary>
        private LITroubleZone[] GetTroubleZonesForTZ(string strTmpTZExprn, bool ForGenZones, bool ForSplFunc, bool ForTroubleZones, string strTroubleEquation)
        {
            try
            {
                Hashtable htDevice = new Hashtable();
                // The pattern is not anchored, so it matches a ZT label anywhere in the piece.
                // Lower-case forms pass the regex, and each piece is trimmed and read in upper
                // case, so the number is cut after "ZT" either way.
                Regex regexZDName = new Regex("[zZ][tT][0-9]+");
                LITroubleZone objDevice;
                if (!strTmpTZExprn.Trim().Equals(string.Empty))
                {
                    string[] strArrOutput = strTmpTZExprn.Split(','); //input
                    for (int i = 0; i < strArrOutput.Length; i++)
                    {
                        string strIPLable = strArrOutput[i].Trim().ToUpper();
                        if (strIPLable.Length == 0)
                        {
                            // do nothing
                        }
                        else if (regexZDName.IsMatch(strIPLable))
                        {
                            objDevice = new LITroubleZone();
                            int intPosition = strIPLable.IndexOf("ZT");
                            objDevice.Label = strIPLable;
                            objDevice.TZNum = Convert.ToInt32(strIPLable.Substring(intPosition + 2));
                            // Only the first occurrence of a label is kept. The key is the label
                            // in upper case, so "ZT3" and "zt3" are one key.
                            if (!htDevice.Contains(strIPLable)) htDevice.Add(strIPLable, objDevice); //Make sure that duplicate are not added
                        }
                    }
                }

                // The bracket pass yields only the two end labels of RANGE(ZT2,ZT5). This call
                // adds ZT3 and ZT4 and reuses the ZT2 and ZT5 entries already in the table,
                // because range members are keyed by an upper-case "ZT" label. It needs the full
                // equation rather than the flattened list, because the RANGE keyword only exists
                // there.
                UpdateDevicesInRangeFunction(strTroubleEquation, false, false, ref htDevice, 0, 0, 0, false, false, false, true, false);

                LITroubleZone[] tempArray = new LITroubleZone[htDevice.Count];
                htDevice.Values.CopyTo(tempArray, 0);
                return tempArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region " System Troibles "
        /// <summary>
        /// Same bracket peeling as GetTZZonesInTroubleEquation, then hands off to
        /// GetSystemTroublesForTZ. An equation with no brackets gives an empty list, so only range
        /// members are returned.
        /// </summary>
        private LISystemTrouble[] GetSystemTroublesInTroubleEquation(string strTZEquation)
        {
            try
            {
                //Get the Equation of the trouble zone
                string strExpressionTemp = strTZEquation;
                int intCloseBracket = 0;
                int intOpenBracket = 0;
                string strTZDevices = "";
                string strTZDevice = "";

                char[] cArrSplChars = { ')' };

                strExpressionTemp = strExpressionTemp.Trim();
                int intLength = 0;
                while (intLength < strExpressionTemp.Length)
                {
                    //Get the last open bracket index
                    if (strExpressionTemp.Contains("(")) intOpenBracket = strExpressionTemp.LastIndexOf("(");
                    //Get the first close bracket index
                    if (strExpressionTemp.Contains(")")) intCloseBracket = strExpressionTemp.IndexOfAny(cArrSplChars, intOpenBracket);

                    if (intOpenBracket == 0 && intCloseBracket == 0)
                    {
                        //Exit the loop, nor more brackets for evaluation
                        break;
                    }

                    if (intCloseBracket > intOpenBracket) strTZDevice = strExpressionTemp.Substring(intOpenBracket + 1, intCloseBracket - intOpenBracket - 1);

                    if (strTZDevices == "")
                        strTZDevices = strTZDevice.Trim();
                    else
                        strTZDevices = strTZDevices + "," + strTZDevice.Trim();


                    //remove the innermost braces evaluated part from the string
                    strExpressionTemp = strExpressionTemp.Remove(intOpenBracket, intCloseBracket - intOpenBracket + 1);

                    intOpenBracket = 0;
                    intCloseBracket = 0;

                    intLength++;
                }

                // if the logic equation had no brackets treat the entire equation as a single set and return the TZ devices
                return GetSystemTroublesForTZ(strTZDevices, true, true, true, strTZEquation);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same as GetTroubleZonesForTZ, but it keeps system trouble labels ("T&lt;n&gt;" or
        /// "N&lt;n&gt;T&lt;n&gt;") and expands only T ranges.
        /// </summary>
        private LISystemTrouble[] GetSystemTroublesForTZ(string strTmpTZExprn, bool ForGenZones, bool ForSplFunc, bool ForTroubleZones, string strTroubleEquation)
        {
            try
            {
                Hashtable htDevice = new Hashtable();
                // Both patterns are anchored, so each comma piece, trimmed and in upper case, must
                // be exactly "T<n>" or "N<n>T<n>". The number is taken after the first "T": for
                // "N2T5" STNum is 5.
                Regex regexZDName = new Regex(@"^[tT][0-9]+$");
                Regex regexNDName = new Regex(@"^[Nn][0-9]+[tT][0-9]+$");
                LISystemTrouble objDevice;
                if (!strTmpTZExprn.Trim().Equals(string.Empty))
                {
                    string[] strArrOutput = strTmpTZExprn.Split(','); //input
                    for (int i = 0; i < strArrOutput.Length; i++)
                    {
                        string strIPLable = strArrOutput[i].Trim().ToUpper();
                        if (strIPLable.Length == 0)
                        {
                            // do nothing
                        }
                        else if (regexZDName.IsMatch(strIPLable) || regexNDName.IsMatch(strIPLable))
                        {
                            objDevice = new LISystemTrouble();
                            int intPosition = strIPLable.IndexOf("T");
                            objDevice.Label = strIPLable;
                            // Substring starts just after the "T", so "T12" gives 12.
                            objDevice.STNum = Convert.ToInt32(strIPLable.Substring(intPosition + 1));
                            if (!htDevice.Contains(strIPLable)) htDevice.Add(strIPLable, objDevice); //Make sure that duplicate are not added
                        }
                    }
                }

                // This fills in the members of each RANGE(T<a>,T<b>) found in the raw equation,
                // for example T2..T5 adds T2, T3, T4 and T5. Labels already collected are kept.
                UpdateDevicesInRangeFunction(strTroubleEquation, false, false, ref htDevice, 0, 0, 0, false, false, false, false, true);

                LISystemTrouble[] tempArray = new LISystemTrouble[htDevice.Count];
                htDevice.Values.CopyTo(tempArray, 0);
                return tempArray;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region " Troubles "

        /// <summary>
        /// Fills every linked list on each trouble zone in the list passed in. The zone objects
        /// themselves are changed and also returned in a new list. multiple is renumbered from 1 in
        /// list order.
        /// </summary>
        private ArrayList UpdateTroZoneListLinkIpDevices(ArrayList TroubleZoneList, bool ForInternalTZZone)
        {
            try
            {
                ArrayList myTroZoneList = new ArrayList();
                LITroubleZone[] TroubleZoneArr = new LITroubleZone[TroubleZoneList.Count];
                TroubleZoneList.CopyTo(TroubleZoneArr);
                for (int i = 0; i < TroubleZoneArr.Length; i++)
                {

                    LITroubleZone objTZone = TroubleZoneArr[i];
                    objTZone.multiple = i + 1;

                    objTZone.InputDeviceList = this.GetIPDevicesForTroubleZones(objTZone);
                    objTZone.OutputDeviceList = this.GetOPDevicesForTroubleZones(objTZone);
                    objTZone.GeneralZoneList = this.GetGenZonesForLogicZones(objTZone);
                    objTZone.SplFunctionZoneList = this.GetSplFuncZonesForLogicZones(objTZone);
                    objTZone.TroubleZoneList = this.GetTroubleZonesForTZones(objTZone);

                    myTroZoneList.Add(objTZone);
                }
                return myTroZoneList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private ArrayList GetIPDevicesForTroubleZones(LITroubleZone objTroubleZOne)
        {
            System.Data.IDataReader objReader = null;
            try
            {
                int intTZNumber = objTroubleZOne.TZNum;
                ArrayList myArrICDevList = new ArrayList();
                int intNodeID = objTroubleZOne.NodeID;
                int intNetworkID = objTroubleZOne.NetWorkID;
                int intPortID = objTroubleZOne.PortID;
                string strTZEquation = "";
                #region CODE
                objReader = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation FROM TroubleEquations WHERE NetworkID=" + intNetworkID + " AND NodeAddress=" + intNodeID + " AND PortID=" + intPortID + " AND TroubleZone = " + intTZNumber);
                while (objReader.Read())
                {
                    strTZEquation = objReader["TroubleEquation"].ToString();
                    break;
                }
                objReader.Close();

                // With no stored equation, no parsing is done and the list stays empty.
                if (strTZEquation != "")
                {
                    IPDevice[] tempDevicesArray = GetInputDevicesINLogicEquation(strTZEquation, intNetworkID, intNodeID, intPortID);

                    for (int i = 0; i < tempDevicesArray.Length; i++)
                    {
                        tempDevicesArray[i].multiple = i + 1;
                        tempDevicesArray[i].NodeID = intNodeID;
                        tempDevicesArray[i].NetWorkID = intNetworkID;
                        tempDevicesArray[i].PortID = intPortID;
                        // The custom label is made equal to the device label for these list
                        // entries.
                        tempDevicesArray[i].CustomLabel = tempDevicesArray[i].IPLabel;
                        myArrICDevList.Add(tempDevicesArray[i]);
                    }
                }

                return myArrICDevList;

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private ArrayList GetOPDevicesForTroubleZones(LITroubleZone objTroubleZOne)
        {
            System.Data.IDataReader objReader = null;
            try
            {
                int intTZNumber = objTroubleZOne.TZNum;
                ArrayList myArrICDevList = new ArrayList();
                int intNodeID = objTroubleZOne.NodeID;
                int intNetworkID = objTroubleZOne.NetWorkID;
                int intPortID = objTroubleZOne.PortID;
                string strTZEquation = "";
                #region CODE
                objReader = CDALOperator.GetDBData("SELECT TroubleEquations.NetworkID, TroubleEquations.NodeAddress, TroubleEquations.PortID, TroubleEquations.TroubleZone, TroubleEquations.TroubleEquation FROM TroubleEquations WHERE NetworkID=" + intNetworkID + " AND NodeAddress=" + intNodeID + " AND PortID=" + intPortID + " AND TroubleZone = " + intTZNumber);
                while (objReader.Read())
                {
                    strTZEquation = objReader["TroubleEquation"].ToString();
                    break;
                }
                objReader.Close();

                if (strTZEquation != "")
                {
                    OPDevice[] tempDevicesArray = GetOutputDevicesINLogicEquation(strTZEquation, intNetworkID, intNodeID, intPortID);

                    for (int i = 0; i < tempDevicesArray.Length; i++)
                    {
                        tempDevicesArray[i].multiple = i + 1;
                        tempDevicesArray[i].NodeID = intNodeID;
                        tempDevicesArray[i].NetWorkID = intNetworkID;
                        tempDevicesArray[i].PortID = intPortID;
                        myArrICDevList.Add(tempDevicesArray[i]);
                    }
                }

                return myArrICDevList;

                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion



        #region "Devices"
        private IPDevice[] GetInputDevicesINLogicEquation(string strLZEquation, int intNetworkID, int intNodeID, int intPortID)
        {
            try
            {
                //Get the Equation of the logic zone
                string strExpressionTemp = strLZEquation;
                int intCloseBracket = 0;
                int intOpenBracket = 0;
                string strLZDevices = "";
                string strLZDevice = "";

                char[] cArrSplChars = { ')' };

                strExpressionTemp = strExpressionTemp.Trim();
                int intLength = 0;
                while (intLength < strExpressionTemp.Length)
                {
                    //Get the last open bracket index
                    if (strExpressionTemp.Contains("(")) intOpenBracket = strExpressionTemp.LastIndexOf("(");
                    //Get the first close bracket index
                    if (strExpressionTemp.Contains(")")) intCloseBracket = strExpressionTemp.IndexOfAny(cArrSplChars, intOpenBracket);

                    if (intOpenBracket == 0 && intCloseBracket == 0)
                    {
                        //Exit the loop, nor more brackets for evaluation
                        break;
                    }

                    if (intCloseBracket > intOpenBracket) strLZDevice = strExpressionTemp.Substring(intOpenBracket + 1, intCloseBracket - intOpenBracket - 1);

                    if (strLZDevices == "")
                        strLZDevices = strLZDevice.Trim();
                    else
                        strLZDevices = strLZDevices + "," + strLZDevice.Trim();


                    //remove the innermost braces evaluated part from the string
                    strExpressionTemp = strExpressionTemp.Remove(intOpenBracket, intCloseBracket - intOpenBracket + 1);

                    intOpenBracket = 0;
                    intCloseBracket = 0;

                    intLength++;
                }

                // if the logic equation had no brackets treat the entire equation as a single set and return the LZ devices
                return GetInputDevices(strLZDevices, intNetworkID, intNodeID, intPortID, strLZEquation);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  This function returns an array of input devices (detectors and monitor modules) that are part of the input parameter
        /// </summary>
        /// <param name="strTmpExprn"></param>
        /// <param name="intNetworkID"></param>
        /// <param name="intNodeID"></param>
        /// <param name="intPortID"></param>
        /// <param name="strLogicEquation"></param>
        /// <returns></returns>
        private IPDevice[] GetInputDevices(string strTmpExprn, int intNetworkID, int intNodeID, int intPortID, string strLogicEquation)
        {
            Hashtable htDevice = new Hashtable();


            // The loop and the device number after D or M accept any digits, so loop 10 matches.
            Regex regexIPDevice = new Regex("[lL][0-9]+[dD][0-9]+");
            Regex regexMODInput = new Regex("[lL][0-9]+[mM][0-9]+");
            IPDevice objDevice;

            /**Checking the input device names with given patterns and setting the IPNumber accordingly**/
            //Get the input devices and check if they are valid and add to the hashtable
            if (!strTmpExprn.Trim().Equals(string.Empty))
            {
                string[] strArrOutput = strTmpExprn.Split(','); //All the input devices i.e. L1D1, L2D1 etc..
                for (int i = 0; i < strArrOutput.Length; i++)
                {
                    // Each piece is trimmed and read in upper case, so "L1D1, l1d2" gives L1D1 and
                    // L1D2.
                    string strIPLable = strArrOutput[i].Trim().ToUpper();

                    if (strIPLable.Length == 0)
                    {
                        // do nothing
                    }
                    else if (regexIPDevice.IsMatch(strIPLable))//input detector
                    {
                        objDevice = new IPDevice();
                        int intPosition = strIPLable.IndexOf("D");
                        int intposL = strIPLable.IndexOf("L");

                        objDevice.IPLabel = strIPLable;
                        objDevice.IPNumber = Convert.ToInt32(strIPLable.Substring(intPosition + 1));

                        // The length argument is IndexOf("D") - 1, which gives the loop digits
                        // because the trimmed label starts with "L". For "L12D3", D is at index
                        // 3, so the length is 2 and the loop is 12.
                        int intLoop = Convert.ToInt32(strIPLable.Substring(intposL + 1, strIPLable.IndexOf("D") - 1));

                        // The loop's device table is fetched once per label. Fetching before the
                        // duplicate check means repeats still cost a lookup.
                        IODevice[] arr_IODeviceObj = GetIOInformation(intNodeID, intNetworkID, intPortID, intLoop);

                        if (!htDevice.Contains(strIPLable))
                        {
                            UpdateDeviceLabelsForDetectors(ref objDevice, objDevice.IPNumber, arr_IODeviceObj);
                            htDevice.Add(strIPLable, objDevice); //Make sure that duplicate for
                        }
                    }

                    else if (regexMODInput.IsMatch(strIPLable))//input module
                    {
                        objDevice = new IPDevice();
                        int intPosition = strIPLable.IndexOf("M");
                        int intposL = strIPLable.IndexOf("L");

                        objDevice.IPLabel = strIPLable;
                        objDevice.IPNumber = Convert.ToInt32(strIPLable.Substring(intPosition + 1));
                        objDevice.IsInputModule = true;
                        int intLoop = Convert.ToInt32(strIPLable.Substring(intposL + 1, strIPLable.IndexOf("M") - 1));

                        IODevice[] arr_IODeviceObj = GetIOInformation(intNodeID, intNetworkID, intPortID, intLoop);

                        // A module is listed as an input only if the loop table marks it as input,
                        // or if it is not in the table at all.
                        if (IsInputModule(objDevice.IPNumber, arr_IODeviceObj))
                        {
                            if (!htDevice.Contains(strIPLable))
                            {
                                UpdateDeviceLabelsForMonitorModules(ref objDevice, objDevice.IPNumber, arr_IODeviceObj);
                                htDevice.Add(strIPLable, objDevice); //Make sure that duplicate for
                            }
                        }
                    }
                }
            }

            /**Checking only the ranged elements of the input and setting the input number accordingly **/
            UpdateDevicesInRangeFunction(strLogicEquation, true, false, ref htDevice, intNetworkID, intNodeID, intPortID, false, false, false, false, false);


            IPDevice[] tempArray = new IPDevice[htDevice.Count];
            htDevice.Values.CopyTo(tempArray, 0); //Key and value passed as a hastable object and stored in tempArray
            // multiple is numbered from 1 in hashtable order, after the range members have been
            // added.
            for (int i = 0; i < tempArray.Length; i++)
            {
                tempArray[i].multiple = i + 1; 
            }
            return tempArray;
        }
        /// <summary>
        /// Adds every member of the RANGE(a,b) entries found in the equation to the table, keyed by
        /// upper-case label. The labels of a range may be in either case: each match is read in
        /// upper case before its letters are stripped. Entries already present are kept. Only the
        /// first true flag among the device and zone kinds is handled, in the order they are
        /// tested. The network, node and port are used only for the device kinds, which need the
        /// loop table.
        /// </summary>
        private void UpdateDevicesInRangeFunction(string strLogicEquation, bool isIPDevices, bool isOPDevices, ref Hashtable objdeviceHashTable, int intNetworkID, int intNodeID, int intPortID, bool isForGenZones, bool isForSplFunctionZones, bool isForLogicZones, bool isForTroubleZones, bool isForSystemTroubles)
        {
            try
            {
                /**FORIP : Only for input devices palette loading **/
                if (isIPDevices)
                {
                    //Match for RANGE[(][Ll][0-9][Dd][0-9][,][Ll][0-9][Dd][0-9][)]  
                    string strRegPat = @"RANGE[(][Ll][0-9]+[Dd][0-9]+[,][Ll][0-9]+[Dd][0-9]+[)]";
                    // The pattern demands no spaces, so "RANGE(L2D1, L2D5)" written with a space
                    // after the comma is not expanded.
                    Regex regexIPRange = new Regex(strRegPat);
                    MatchCollection objRegMatchCln = regexIPRange.Matches(strLogicEquation);

                    for (int i = 0; i < objRegMatchCln.Count; i++)
                    {
                        //	Syntax is of type RANGE(L2D1, L2D5)
                        string strFinalExprn = objRegMatchCln[i].ToString().ToUpper();
                        strFinalExprn = strFinalExprn.Replace("RANGE", "");
                        strFinalExprn = strFinalExprn.Replace("(", "");
                        strFinalExprn = strFinalExprn.Replace(")", "");
                        char[] cArr = { ',' };
                        string[] strArrOutput = strFinalExprn.Split(cArr);

                        //This extracts the loop number 
                        string strLoopNumLive = strArrOutput[0].Substring(strArrOutput[0].IndexOf("L") + 1, strArrOutput[0].IndexOf("D") - 1);

                        int intLoopNum = Convert.ToInt32(strLoopNumLive);

                        strArrOutput[0] = strArrOutput[0].Remove(0, strArrOutput[0].IndexOf("D") + 1);
                        strArrOutput[1] = strArrOutput[1].Remove(0, strArrOutput[1].IndexOf("D") + 1);

                        int intDevNumStart = Convert.ToInt32(strArrOutput[0]);
                        int intDevNumEnd = Convert.ToInt32(strArrOutput[1]);

                        IODevice[] arr_IODeviceObject = GetIOInformation(intNodeID, intNetworkID, intPortID, intLoopNum);

                        // The loop is inclusive at both ends. When the start is greater than the
                        // end, nothing is added.
                        for (int j = intDevNumStart; j <= intDevNumEnd; j++)
                        {
                            IPDevice objDevice = new IPDevice();
                            objDevice.IPNumber = j;
                            objDevice.IPLabel = "L" + intLoopNum + "D" + j;

                            //Check if the device is IP Device - It might have come from percentage function like 20% (L2D1, L2D5) - This might include modules sometimes
                            if (!objdeviceHashTable.Contains(objDevice.IPLabel))
                            {
                                UpdateDeviceLabelsForDetectors(ref objDevice, objDevice.IPNumber, arr_IODeviceObject);
                                objdeviceHashTable.Add(objDevice.IPLabel, objDevice); //Make sure that duplicate for
                            }
                        }


                    }

                    //Match for RANGE[(][Ll][0-9][Mm][0-9][,][Ll][0-9][Mm][0-9][)]  //FORIP-Monitor modules
                    strRegPat = @"RANGE[(][Ll][0-9]+[Mm][0-9]+[,][Ll][0-9]+[Mm][0-9]+[)]";
                    regexIPRange = new Regex(strRegPat);
                    objRegMatchCln = regexIPRange.Matches(strLogicEquation);

                    for (int i = 0; i < objRegMatchCln.Count; i++)
                    {
                        //	Syntax is of type RANGE(L2M1, L2M5)
                        string strFinalExprn = objRegMatchCln[i].ToString().ToUpper();
                        strFinalExprn = strFinalExprn.Replace("RANGE", "");
                        strFinalExprn = strFinalExprn.Replace("(", "");
                        strFinalExprn = strFinalExprn.Replace(")", "");
                        char[] cArr = { ',' };
                        string[] strArrOutput = strFinalExprn.Split(cArr);

                        //This extracts the loop number 
                        string strLoopNumLive = strArrOutput[0].Substring(strArrOutput[0].IndexOf("L") + 1, strArrOutput[0].IndexOf("M") - 1);

                        int intLoopNum = Convert.ToInt32(strLoopNumLive);

                        strArrOutput[0] = strArrOutput[0].Remove(0, strArrOutput[0].IndexOf("M") + 1);
                        strArrOutput[1] = strArrOutput[1].Remove(0, strArrOutput[1].IndexOf("M") + 1);

                        int intDevNumStart = Convert.ToInt32(strArrOutput[0]);
                        int intDevNumEnd = Convert.ToInt32(strArrOutput[1]);

                        IODevice[] arr_IODeviceObject = GetIOInformation(intNodeID, intNetworkID, intPortID, intLoopNum);

                        for (int j = intDevNumStart; j <= intDevNumEnd; j++)
                        {
                            IPDevice objDevice = new IPDevice();
                            objDevice.IPNumber = j;
                            objDevice.IPLabel = "L" + intLoopNum + "M" + j;
                            objDevice.IsInputModule = true;

                            // Monitor module ranges keep only the members that IsInputModule
                            // accepts, so control modules inside the range are dropped.
                            if (IsInputModule(objDevice.IPNumber, arr_IODeviceObject))
                            {
                                if (!objdeviceHashTable.Contains(objDevice.IPLabel))
                                {
                                    UpdateDeviceLabelsForMonitorModules(ref objDevice, objDevice.IPNumber, arr_IODeviceObject);
                                    objdeviceHashTable.Add(objDevice.IPLabel, objDevice); //Make sure that duplicate for
                                }
                            }
                        }


                    }

                }


                /**FOROP : ONLY for output devices palette loading **/
                else if (isOPDevices)
                {
                    //Match for RANGE[(][Ll][0-9][Mm][0-9][,][Ll][0-9][Mm][0-9][)]  //FOROP-Control modules
                    string strRegPat = @"RANGE[(][Ll][0-9]+[Mm][0-9]+[,][Ll][0-9]+[Mm][0-9]+[)]";
                    Regex regexIPRange = new Regex(strRegPat);
                    MatchCollection objRegMatchCln = regexIPRange.Matches(strLogicEquation);

                    for (int i = 0; i < objRegMatchCln.Count; i++)
                    {
                        //	Syntax is of type RANGE(L2M1, L2M5)
                        string strFinalExprn = objRegMatchCln[i].ToString().ToUpper();
                        strFinalExprn = strFinalExprn.Replace("RANGE", "");
                        strFinalExprn = strFinalExprn.Replace("(", "");
                        strFinalExprn = strFinalExprn.Replace(")", "");
                        char[] cArr = { ',' };
                        string[] strArrOutput = strFinalExprn.Split(cArr);

                        //This extracts the loop number 
                        string strLoopNumLive = strArrOutput[0].Substring(strArrOutput[0].IndexOf("L") + 1, strArrOutput[0].IndexOf("M") - 1);

                        int intLoopNum = Convert.ToInt32(strLoopNumLive);

                        strArrOutput[0] = strArrOutput[0].Remove(0, strArrOutput[0].IndexOf("M") + 1);
                        strArrOutput[1] = strArrOutput[1].Remove(0, strArrOutput[1].IndexOf("M") + 1);

                        int intDevNumStart = Convert.ToInt32(strArrOutput[0]);
                        int intDevNumEnd = Convert.ToInt32(strArrOutput[1]);

                        IODevice[] arr_IODeviceObject = GetIOInformation(intNodeID, intNetworkID, intPortID, intLoopNum);

                        for (int j = intDevNumStart; j <= intDevNumEnd; j++)
                        {
                            OPDevice objDevice = new OPDevice();
                            objDevice.OPNumber = j;
                            objDevice.OPLabel = "L" + intLoopNum + "M" + j;

                            // This is the reverse of the input case. Only modules that the loop
                            // table marks as not input become outputs. Numbers absent from the
                            // table count as inputs, so they are left out here.
                            if (!IsInputModule(objDevice.OPNumber, arr_IODeviceObject))
                            {
                                if (!objdeviceHashTable.Contains(objDevice.OPLabel))
                                {
                                    UpdateDeviceLabelsForControlModules(ref objDevice, objDevice.OPNumber, arr_IODeviceObject);
                                    objdeviceHashTable.Add(objDevice.OPLabel, objDevice); //Make sure that duplicate for
                                }
                            }
                        }
                    }

                }

                /**FORZ : ONLY for Zone Linking palette loading **/
                else if (isForGenZones)
                {
                    //Match for RANGE[(][Zz][0-9][,][Zz][0-9][)]  //FORZ-General zone 
                    string strRegPat = @"RANGE[(][Zz][0-9]+[,][Zz][0-9]+[)]";
                    Regex regexZRange = new Regex(strRegPat);
                    MatchCollection objRegMatchCln = regexZRange.Matches(strLogicEquation);

                    for (int i = 0; i < objRegMatchCln.Count; i++)
                    {
                        //	Syntax is of type RANGE(Z2, Z5)
                        string strFinalExprn = objRegMatchCln[i].ToString().ToUpper();
                        strFinalExprn = strFinalExprn.Replace("RANGE", "");
                        strFinalExprn = strFinalExprn.Replace("(", "");
                        strFinalExprn = strFinalExprn.Replace(")", "");
                        char[] cArr = { ',' };
                        string[] strArrOutput = strFinalExprn.Split(cArr);

                        // Removing every "Z" leaves only the digits.
                        strArrOutput[0] = strArrOutput[0].Replace("Z", "");
                        strArrOutput[1] = strArrOutput[1].Replace("Z", "");
                        int intDevNumStart = Convert.ToInt32(strArrOutput[0]);
                        int intDevNumEnd = Convert.ToInt32(strArrOutput[1]);

                        for (int j = intDevNumStart; j <= intDevNumEnd; j++)
                        {
                            LIGeneralZones objDevice = new LIGeneralZones();
                            objDevice.GZNumber = j;
                            objDevice.GZLabel = "Z" + j;

                            if (!objdeviceHashTable.Contains(objDevice.GZLabel))
                            {
                                objdeviceHashTable.Add(objDevice.GZLabel, objDevice); //Make sure that duplicate for
                            }
                        }
                    }

                }

                /**FORZSF : ONLY for Zone Spl. Function Linking palette loading **/
                else if (isForSplFunctionZones)
                {
                    //Match for RANGE[(][Zz][Ff][0-9][,][Zz][Ff][0-9][)]  //FORZSF-Special function zone 
                    string strRegPat = @"RANGE[(][Zz][Ff][0-9]+[,][Zz][Ff][0-9]+[)]";
                    Regex regexZRange = new Regex(strRegPat);
                    MatchCollection objRegMatchCln = regexZRange.Matches(strLogicEquation);

                    for (int i = 0; i < objRegMatchCln.Count; i++)
                    {
                        //	Syntax is of type RANGE(ZF2, ZF5)
                        string strFinalExprn = objRegMatchCln[i].ToString().ToUpper();
                        strFinalExprn = strFinalExprn.Replace("RANGE", "");
                        strFinalExprn = strFinalExprn.Replace("(", "");
                        strFinalExprn = strFinalExprn.Replace(")", "");
                        char[] cArr = { ',' };
                        string[] strArrOutput = strFinalExprn.Split(cArr);

                        // "ZF" is removed as a pair, leaving the digits.
                        strArrOutput[0] = strArrOutput[0].Replace("ZF", "");
                        strArrOutput[1] = strArrOutput[1].Replace("ZF", "");
                        int intDevNumStart = Convert.ToInt32(strArrOutput[0]);
                        int intDevNumEnd = Convert.ToInt32(strArrOutput[1]);

                        for (int j = intDevNumStart; j <= intDevNumEnd; j++)
                        {
                            LISplFunctionZones objDevice = new LISplFunctionZones();
                            objDevice.SPLFZNumber = j;
                            objDevice.SPLFZLabel = "ZF" + j;

                            if (!objdeviceHashTable.Contains(objDevice.SPLFZLabel))
                            {
                                objdeviceHashTable.Add(objDevice.SPLFZLabel, objDevice); //Make sure that duplicate for
                            }
                        }
                    }

                }

                /**FORZL : ONLY for Logic Zone Linking palette loading **/
                else if (isForLogicZones)
                {
                    //Match for RANGE[(][Zz][Ll][0-9][,][Zz][Ll][0-9][)]  //FORZL-Logic zone 
                    string strRegPat = @"RANGE[(][Zz][Ll][0-9]+[,][Zz][Ll][0-9]+[)]";
                    Regex regexZRange = new Regex(strRegPat);
                    MatchCollection objRegMatchCln = regexZRange.Matches(strLogicEquation);

                    for (int i = 0; i < objRegMatchCln.Count; i++)
                    {
                        //	Syntax is of type RANGE(ZL2, ZL5)
                        string strFinalExprn = objRegMatchCln[i].ToString().ToUpper();
                        strFinalExprn = strFinalExprn.Replace("RANGE", "");
                        strFinalExprn = strFinalExprn.Replace("(", "");
                        strFinalExprn = strFinalExprn.Replace(")", "");
                        char[] cArr = { ',' };
                        string[] strArrOutput = strFinalExprn.Split(cArr);

                        strArrOutput[0] = strArrOutput[0].Replace("ZL", "");
                        strArrOutput[1] = strArrOutput[1].Replace("ZL", "");
                        int intDevNumStart = Convert.ToInt32(strArrOutput[0]);
                        int intDevNumEnd = Convert.ToInt32(strArrOutput[1]);

                        for (int j = intDevNumStart; j <= intDevNumEnd; j++)
                        {
                            LILogicZone objDevice = new LILogicZone();
                            objDevice.LZNum = j;
                            objDevice.Label = "ZL" + j;

                            if (!objdeviceHashTable.Contains(objDevice.Label))
                            {
                                objdeviceHashTable.Add(objDevice.Label, objDevice); //Make sure that duplicate for
                            }
                        }
                    }

                }

                /**FORZT : ONLY for Trouble Zone Linking palette loading **/
                else if (isForTroubleZones)
                {
                    //Match for RANGE[(][Zz][Tt][0-9][,][Zz][Tt][0-9][)]  //FORZT-Trouble zone 
                    string strRegPat = @"RANGE[(][Zz][Tt][0-9]+[,][Zz][Tt][0-9]+[)]";
                    Regex regexZRange = new Regex(strRegPat);
                    MatchCollection objRegMatchCln = regexZRange.Matches(strLogicEquation);

                    for (int i = 0; i < objRegMatchCln.Count; i++)
                    {
                        //	Syntax is of type RANGE(ZT2, ZT5)
                        string strFinalExprn = objRegMatchCln[i].ToString().ToUpper();
                        strFinalExprn = strFinalExprn.Replace("RANGE", "");
                        strFinalExprn = strFinalExprn.Replace("(", "");
                        strFinalExprn = strFinalExprn.Replace(")", "");
                        char[] cArr = { ',' };
                        string[] strArrOutput = strFinalExprn.Split(cArr);

                        // Only upper-case "ZT" is removed. RANGE(ZT2,ZT5) gives start 2 and end 5.
                        strArrOutput[0] = strArrOutput[0].Replace("ZT", "");
                        strArrOutput[1] = strArrOutput[1].Replace("ZT", "");
                        int intDevNumStart = Convert.ToInt32(strArrOutput[0]);
                        int intDevNumEnd = Convert.ToInt32(strArrOutput[1]);

                        for (int j = intDevNumStart; j <= intDevNumEnd; j++)
                        {
                            LITroubleZone objDevice = new LITroubleZone();
                            objDevice.TZNum = j;
                            objDevice.Label = "ZT" + j;

                            if (!objdeviceHashTable.Contains(objDevice.Label))
                            {
                                objdeviceHashTable.Add(objDevice.Label, objDevice); //Make sure that duplicate for
                            }
                        }
                    }

                }

                /**FORT : ONLY for System Trouble Linking palette loading **/
                else if (isForSystemTroubles)
                {
                    //Match for RANGE[(][Tt][0-9][,][Tt][0-9][)]  //FORT-System trouble 
                    string strRegPat = @"RANGE[(][Tt][0-9]+[,][Tt][0-9]+[)]";
                    Regex regexZRange = new Regex(strRegPat);
                    MatchCollection objRegMatchCln = regexZRange.Matches(strLogicEquation);

                    for (int i = 0; i < objRegMatchCln.Count; i++)
                    {
                        //	Syntax is of type RANGE(T2, T5)
                        string strFinalExprn = objRegMatchCln[i].ToString().ToUpper();
                        strFinalExprn = strFinalExprn.Replace("RANGE", "");
                        strFinalExprn = strFinalExprn.Replace("(", "");
                        strFinalExprn = strFinalExprn.Replace(")", "");
                        char[] cArr = { ',' };
                        string[] strArrOutput = strFinalExprn.Split(cArr);

                        // Every upper-case "T" is removed, so "T10" becomes 10.
                        strArrOutput[0] = strArrOutput[0].Replace("T", "");
                        strArrOutput[1] = strArrOutput[1].Replace("T", "");
                        int intDevNumStart = Convert.ToInt32(strArrOutput[0]);
                        int intDevNumEnd = Convert.ToInt32(strArrOutput[1]);

                        for (int j = intDevNumStart; j <= intDevNumEnd; j++)
                        {
                            LISystemTrouble objDevice = new LISystemTrouble();
                            objDevice.STNum = j;
                            objDevice.Label = "T" + j;

                            if (!objdeviceHashTable.Contains(objDevice.Label))
                            {
                                objdeviceHashTable.Add(objDevice.Label, objDevice); //Make sure that duplicate for
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the IsInput flag of the first table entry with this device number. A number that
        /// is not in the table is treated as an input.
        /// </summary>
        private bool IsInputModule(int deviceNumber, IODevice[] tempIODeviceArray)
        {
            for (int i = 0; i < tempIODeviceArray.Length; i++)
            {
                if (deviceNumber == tempIODeviceArray[i].IDeviceNumber)
                {
                    return tempIODeviceArray[i].IsInput;                    
                }
            }
            // This default means unknown modules count as monitor modules and are never listed as
            // control modules.
            return true;
        }

        #endregion
    }
}
