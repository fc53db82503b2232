using System;
using Globals;
using DataAccessLayer;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Collections;

namespace BusinessLogic
{

    public partial class CLinkedIPOPDevices
    {
        #region Private Functions

        /// <summary>
        /// UpdateDeviceLabels() uses function parameters to
        /// update Text to be displayed in 'CustomLabel' and 'ExtendedLabel'
        /// of the Input Device(Input Module) object.
        /// </summary>
        /// <param name="objIPDevice" ref="IPDevice">Object of type IPDevice</param>
        /// <param name="deviceNumber" ref="int">Labels are to be collected for the device with this number only</param>
        /// <param name="tempIODeviceArray" ref="IODevice[]">Labels are collected from this array</param>

        private void UpdateDeviceLabelsForMonitorModules(ref IPDevice objIPDevice, int deviceNumber, IODevice[] tempIODeviceArray)
        {
            // Every matching entry overwrites the labels, so when several entries share the
            // number, the last one in the array wins. The labels are left unchanged if none match.
            for (int i = 0; i < tempIODeviceArray.Length; i++)
            {
                if (tempIODeviceArray[i].IsInput == true)
                {
                    if (tempIODeviceArray[i].IsInputModule == true)
                    {
                        if (deviceNumber == tempIODeviceArray[i].IDeviceNumber)
                        {
                            objIPDevice.CustomLabel = tempIODeviceArray[i].CustomeLabel;
                            objIPDevice.ExtLabel = tempIODeviceArray[i].ExtendedDefLabel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This matches only input entries that are not input modules, which are detectors.
        /// </summary>
        private void UpdateDeviceLabelsForDetectors(ref IPDevice objIPDevice, int deviceNumber, IODevice[] tempIODeviceArray)
        {
            for (int i = 0; i < tempIODeviceArray.Length; i++)
            {
                if (tempIODeviceArray[i].IsInput == true)
                {
                    if (!tempIODeviceArray[i].IsInputModule)
                    {
                        if (deviceNumber == tempIODeviceArray[i].IDeviceNumber)
                        {
                            objIPDevice.CustomLabel = tempIODeviceArray[i].CustomeLabel;
                            objIPDevice.ExtLabel = tempIODeviceArray[i].ExtendedDefLabel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This matches any non-input entry with the same number, so the loop array passed in
        /// should be for the device's own loop.
        /// </summary>
        private void UpdateDeviceLabelsForControlModules(ref OPDevice objOPDevice, int deviceNumber, IODevice[] tempIODeviceArray)
        {
            for (int i = 0; i < tempIODeviceArray.Length; i++)
            {
                if (tempIODeviceArray[i].IsInput == false)
                {
                    if (deviceNumber == tempIODeviceArray[i].IDeviceNumber)
                    {
                        objOPDevice.CustomLabel = tempIODeviceArray[i].CustomeLabel;
                        objOPDevice.ExtLabel = tempIODeviceArray[i].ExtendedDefLabel;
                    }
                }
            }
        }
        #endregion

        #region Functions to read Input/Output Devices

        /// <summary>
        /// Function returns set of OPDevice in the Logic Equation.
        /// </summary>
        /// <param name="LZEquation"> Type String, Logic Equation containing OP Values.</param>
        /// <returns> Type OPDevice [],returns an Array containing Unique OP Values in the Logic Zone Equation.</returns>
        /// <remarks>First arrives at those OP Devices which are in the innermost brackets - </remarks>

        OPDevice[] GetOutputDevicesINLogicEquation(string strLZEquation, int intNetworkID, int intNodeID, int intPortID)
        {
            try
            {
                string tmpString = strLZEquation;
                int intParanthesesOpen = 0;
                int intParanthesesClose = 0;
                string result = "";
                string str1 = "";

                char[] arrParanthesesClose = { ')' };

                tmpString = tmpString.Trim();
                // The bound is the current length, which shrinks as groups are removed. The loop
                // ends when no brackets remain, with both indices reset to 0 below.
                for (int j = 0; j < tmpString.Length; j++)
                {
                    if (tmpString.Contains("("))
                    {
                        // The innermost group is found by taking the last '(' and the first ')'
                        // after it. For "(Z1,(Z2,Z3))", this pass takes "Z2,Z3", leaves "(Z1,)",
                        // and the next pass adds "Z1,". The result is "Z2,Z3,Z1,".
                        intParanthesesOpen = tmpString.LastIndexOf("(");
                    }
                    if (tmpString.Contains(")"))
                    {
                        intParanthesesClose = tmpString.IndexOfAny(arrParanthesesClose, intParanthesesOpen);
                    }
                    if (intParanthesesOpen == 0 && intParanthesesClose == 0)
                    {
                        break;
                    }
                    if (intParanthesesClose > intParanthesesOpen)
                    {

                        str1 = tmpString.Substring(intParanthesesOpen + 1, intParanthesesClose - intParanthesesOpen - 1);
                    }
                    if (result == "")
                    {
                        result = str1.Trim();
                    }
                    else
                    {
                        result = result + "," + str1;
                    }
                    // The whole group, brackets included, is removed so the next pass finds the
                    // enclosing group.
                    tmpString = tmpString.Remove(intParanthesesOpen, intParanthesesClose - intParanthesesOpen + 1);
                    // Both indices are reset, so the break test above sees 0 and 0 once no
                    // brackets are left.
                    intParanthesesOpen = 0; intParanthesesClose = 0;
                }
                return GetOutputDevices(result, intNetworkID, intNodeID, intPortID, strLZEquation);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Function returns set of OPDevice in the Logic Equation.
        /// </summary>
        /// <param name="tmpExprn"> Type String, Logic Equation containing OP Values.</param>
        /// <returns> Type OPDevice [],returns an Array containing Unique OP Values in the Logic Zone Equation.</returns>
        /// <remarks>First arrives at those OP Devices which are in the innermost brackets</remarks>
        OPDevice[] GetOutputDevices(string strTmpExprn, int intNetworkID, int intNodeID, int intPortID, string strLogicEquation)
        {
            Hashtable htblIPLogicEquation = new Hashtable();
            Regex r = new Regex(@"[lL][0-9]+[mM][0-9]+");
            OPDevice objOPDevice;
            // The block runs only when this condition holds, and entries that come from a trailing
            // comma after bracket collection are empty and skipped below.
            if (!strTmpExprn.Trim().Equals(String.Empty)) // that is, the expression is not empty
            {
                string[] strArr = strTmpExprn.Split(new char[] { ',' });
                for (int i = 0; i < strArr.Length; i++)
                {
                    // Each piece is trimmed and read in upper case, so "L1M1, l1m2" gives L1M1
                    // and L1M2.
                    string str1 = strArr[i].Trim().ToUpper();
                    if (str1.Length == 0)
                        continue;
                    if (r.IsMatch(str1))
                    {
                        objOPDevice = new OPDevice();
                        int iIndex = str1.IndexOf("M");
                        objOPDevice.OPLabel = str1;
                        // The device number is everything after the "M". For "L2M5", this gives 5.
                        objOPDevice.OPNumber = Convert.ToInt32((str1.Substring(iIndex + 1)));
                        int index1 = str1.IndexOf("L");
                        // The loop number is the text between the leading L and the M. For
                        // "L1M12", index1 is 0 and IndexOf("M") is 2, so Substring(1, 1) gives
                        // "1". The length argument holds because the trimmed label starts with L.
                        int loop = Convert.ToInt32(str1.Substring(index1 + 1, str1.IndexOf("M") - 1));
                        IODevice[] tempIODeviceArray = GetIOInformation(intNodeID, intNetworkID, intPortID, loop);
                        // A number that belongs to an input module on this loop is not listed as
                        // an output device.
                        if (IsInputModule(objOPDevice.OPNumber, tempIODeviceArray) == false)
                        {
                            // The hashtable is keyed by label text, so a device named more than
                            // once is listed once, whatever the case it is written in.
                            if (htblIPLogicEquation.Contains(str1) == false)
                            {
                                this.UpdateDeviceLabelsForControlModules(ref objOPDevice, objOPDevice.OPNumber, tempIODeviceArray);
                                htblIPLogicEquation.Add(str1, objOPDevice);
                            }
                        }
                    }

                }
            }
            // Devices named only through a RANGE(...) term in the full equation are added to the
            // same table, which is passed by ref. The flags select the output-device mode.
            UpdateDevicesInRangeFunction(strLogicEquation, false, true, ref htblIPLogicEquation, intNetworkID, intNodeID, intPortID, false, false, false,false,false);
            OPDevice[] opDeviceArr;

            opDeviceArr = new OPDevice[htblIPLogicEquation.Count];
            // Hashtable enumeration order is unspecified, so the order of the array, and of the
            // numbers given to it below, does not follow the order in the equation.
            htblIPLogicEquation.Values.CopyTo(opDeviceArr, 0);
            for (int i = 0; i < opDeviceArr.Length; i++)
            {
                // The multiple numbers are 1-based and run over the deduplicated set.
                opDeviceArr[i].multiple = i + 1;
            }
            return opDeviceArr;

        }

        /// <summary>
        /// Function returns set of General Zones in the Logic Equation.
        /// </summary>
        /// <param name="strLZEquation"> Type String, Logic Equation containing GZ Values.</param>
        /// <returns> Type LIGeneralZones [],returns an Array containing Unique GZ Values in the Logic Zone Equation.</returns>
        /// <remarks>First arrives at those GZ which are in the innermost brackets - </remarks>

        LIGeneralZones[] GetGenZonesINLogicEquation(string strLZEquation)
        {
            try
            {
                string tmpString = strLZEquation;
                int intParanthesesOpen = 0;
                int intParanthesesClose = 0;
                string result = "";
                string str1 = "";

                char[] arrParanthesesClose = { ')' };

                tmpString = tmpString.Trim();
                for (int j = 0; j < tmpString.Length; j++)
                {
                    if (tmpString.Contains("("))
                    {
                        intParanthesesOpen = tmpString.LastIndexOf("(");
                    }
                    if (tmpString.Contains(")"))
                    {
                        intParanthesesClose = tmpString.IndexOfAny(arrParanthesesClose, intParanthesesOpen);
                    }
                    if (intParanthesesOpen == 0 && intParanthesesClose == 0)
                    {
                        break;
                    }
                    if (intParanthesesClose > intParanthesesOpen)
                    {
                        str1 = tmpString.Substring(intParanthesesOpen + 1, intParanthesesClose - intParanthesesOpen - 1);
                    }
                    if (result == "")
                    {
                        result = str1.Trim();
                    }
                    else
                    {
                        result = result + "," + str1.Trim();
                    }
                    tmpString = tmpString.Remove(intParanthesesOpen, intParanthesesClose - intParanthesesOpen + 1);
                    intParanthesesOpen = 0; intParanthesesClose = 0;
                }
                return GetGenZones(result, true, strLZEquation);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Function returns set of General Zones in the Logic Equation.
        /// </summary>
        /// <param name="tmpExprn"> Type String, Logic Equation containing GZ Values.</param>
        /// <param name="ForGenZones"> Type Boolean, True if GZ Values are to be found in Logic Equation.</param>
        /// <returns> Type LIGeneralZones [],returns an Array containing Unique GZ Values in the Logic Zone Equation.</returns>
        /// <remarks>First arrives at those GZ which are in the innermost brackets</remarks>
        LIGeneralZones[] GetGenZones(string strTmpExprn, bool ForGenZones, string strLogicEquation)
        {
            Hashtable htblIPLogicEquation = new Hashtable();
            Regex r = new Regex(@"[zZ][0-9]+"); // valid labels Z1, N2Z1, z23, z26 etc
            Regex rForGZ = new Regex(@"[Nn][0-9]+[zZ][0-9]+"); // valid labels N2Z1, N0Z15. so N followed by a number and then a Z and then a number

            LIGeneralZones objInputDevice;
            if (!strTmpExprn.Trim().Equals(String.Empty)) // that is, the expression is not empty
            {
                string[] strArr = strTmpExprn.Split(new char[] { ',' });
                for (int i = 0; i < strArr.Length; i++)
                {
                    // Each piece is trimmed and read in upper case, so " z1" gives Z1.
                    string str1 = strArr[i].Trim().ToUpper();
                    if (str1.Length == 0)
                        continue;
                    // The networked form N<n>Z<m> is tested first, because the local pattern
                    // [zZ][0-9]+ also matches inside "N2Z1" and would otherwise mark it as local.
                    if (rForGZ.IsMatch(str1)) // check for a non local GZKA
                    {
                        objInputDevice = new LIGeneralZones();
                        int iIndex = str1.IndexOf("Z");
                        objInputDevice.GZLabel = str1;
                        // The zone number is everything after the first "Z". For "N2Z14", this
                        // gives 14.
                        objInputDevice.GZNumber = Convert.ToInt32((str1.Substring(iIndex + 1)));
                        objInputDevice.IsLocalGZ = false;
                        if (htblIPLogicEquation.Contains(str1) == false)
                            htblIPLogicEquation.Add(str1, objInputDevice);
                    }
                    else if (r.IsMatch(str1)) // check for a local GZKA
                    {
                        objInputDevice = new LIGeneralZones();
                        int iIndex = str1.IndexOf("Z");
                        objInputDevice.GZLabel = str1;
                        objInputDevice.GZNumber = Convert.ToInt32((str1.Substring(iIndex + 1)));
                        objInputDevice.IsLocalGZ = true;
                        if (htblIPLogicEquation.Contains(str1) == false)
                            htblIPLogicEquation.Add(str1, objInputDevice);
                    }
                }
            }
            // Zones named only through RANGE(Z..,Z..) in the full equation are added to the same
            // table. The flag set here selects general zones.
            UpdateDevicesInRangeFunction(strLogicEquation, false, false, ref htblIPLogicEquation, 0, 0, 0, true, false, false, false,false);
            LIGeneralZones[] opDeviceArr;

            opDeviceArr = new LIGeneralZones[htblIPLogicEquation.Count];
            htblIPLogicEquation.Values.CopyTo(opDeviceArr, 0);
            for (int i = 0; i < opDeviceArr.Length; i++)
            {
                opDeviceArr[i].multiple = i + 1;
            }
            return opDeviceArr;
        }


        /// <summary>
        /// Function returns set of Special Function Zones in the Logic Equation.
        /// </summary>
        /// <param name="strLZEquation"> Type String, Logic Equation containing SPLFZ Values.</param>
        /// <returns> Type LISplFunctionZones [],returns an Array containing Unique SPLFZ Values in the Logic Zone Equation.</returns>
        /// <remarks>First arrives at those SPLFZ which are in the innermost brackets - </remarks>

        LISplFunctionZones[] GetSplFuncZonesINLogicEquation(string strLZEquation)
        {
            try
            {
                string tmpString = strLZEquation;
                int intParanthesesOpen = 0;
                int intParanthesesClose = 0;
                string result = "";
                string str1 = "";

                char[] arrParanthesesClose = { ')' };

                tmpString = tmpString.Trim();
                for (int j = 0; j < tmpString.Length; j++)
                {
                    if (tmpString.Contains("("))
                    {
                        intParanthesesOpen = tmpString.LastIndexOf("(");
                    }
                    if (tmpString.Contains(")"))
                    {
                        intParanthesesClose = tmpString.IndexOfAny(arrParanthesesClose, intParanthesesOpen);
                    }
                    if (intParanthesesOpen == 0 && intParanthesesClose == 0)
                    {
                        break;
                    }
                    if (intParanthesesClose > intParanthesesOpen)
                    {
                        str1 = tmpString.Substring(intParanthesesOpen + 1, intParanthesesClose - intParanthesesOpen - 1);
                    }
                    if (result == "")
                    {
                        result = str1.Trim();
                    }
                    else
                    {
                        result = result + "," + str1.Trim();
                    }
                    tmpString = tmpString.Remove(intParanthesesOpen, intParanthesesClose - intParanthesesOpen + 1);
                    intParanthesesOpen = 0; intParanthesesClose = 0;
                }
                return GetSplFuncZones(result, true, true, strLZEquation);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Function returns set of SplFunc Zones in the Logic Equation.
        /// </summary>
        /// <param name="tmpExprn"> Type String, Logic Equation containing SplFuncZ Values.</param>
        /// <param name="ForGenZones"> Type Boolean, True if SplFuncZ Values are to be found in Logic Equation.</param>
        /// <param name="ForSplFunc"> Type Boolean, True if SplFunc4 Zones are to be found in Logic Equation.</param>
        /// <returns> Type LISplFunctionZones [],returns an Array containing Unique SPLFZ Values in the Logic Zone Equation.</returns>
        /// <remarks>First arrives at those SPLFZ which are in the innermost brackets</remarks>
        LISplFunctionZones[] GetSplFuncZones(string strTmpExprn, bool ForGenZones, bool ForSplFunc, string strLogicEquation)
        {
            Hashtable htblIPLogicEquation = new Hashtable();
            Regex r = new Regex(@"[zZ][fF][0-9]+"); // valid labels ZF1, zf15 etc

            LISplFunctionZones objInputDevice;
            if (!strTmpExprn.Trim().Equals(String.Empty)) // that is, the expression is not empty
            {
                string[] strArr = strTmpExprn.Split(new char[] { ',' });
                for (int i = 0; i < strArr.Length; i++)
                {
                    // Each piece is trimmed and read in upper case, so " zf1" gives ZF1.
                    string str1 = strArr[i].Trim().ToUpper();
                    if (str1.Length == 0)
                        continue;
                    if (r.IsMatch(str1)) // check for a special function zone
                    {
                        objInputDevice = new LISplFunctionZones();
                        int iIndex = str1.IndexOf("ZF");
                        objInputDevice.SPLFZLabel = str1;
                        // The number starts two characters after "ZF". For "ZF15", this gives 15.
                        objInputDevice.SPLFZNumber = Convert.ToInt32((str1.Substring(iIndex + 2)));
                        if (htblIPLogicEquation.Contains(str1) == false)
                            htblIPLogicEquation.Add(str1, objInputDevice);
                    }
                }
            }
            // Special-function zones named only through a RANGE term are added. The flag set here
            // selects special-function zones.
            UpdateDevicesInRangeFunction(strLogicEquation, false, false, ref htblIPLogicEquation, 0, 0, 0, false, true, false, false,false);
            LISplFunctionZones[] opDeviceArr;

            opDeviceArr = new LISplFunctionZones[htblIPLogicEquation.Count];
            htblIPLogicEquation.Values.CopyTo(opDeviceArr, 0);
            for (int i = 0; i < opDeviceArr.Length; i++)
            {
                opDeviceArr[i].multiple = i + 1;
            }
            return opDeviceArr;
        }

        LILogicZone[] GetLZZonesInLogicEquation(string strLZEquation)
        {
            try
            {
                string tmpString = strLZEquation;
                int intParanthesesOpen = 0;
                int intParanthesesClose = 0;
                string result = "";
                string str1 = "";

                char[] arrParanthesesClose = { ')' };

                tmpString = tmpString.Trim();
                for (int j = 0; j < tmpString.Length; j++)
                {
                    if (tmpString.Contains("("))
                    {
                        intParanthesesOpen = tmpString.LastIndexOf("(");
                    }
                    if (tmpString.Contains(")"))
                    {
                        intParanthesesClose = tmpString.IndexOfAny(arrParanthesesClose, intParanthesesOpen);
                    }
                    if (intParanthesesOpen == 0 && intParanthesesClose == 0)
                    {
                        break;
                    }
                    if (intParanthesesClose > intParanthesesOpen)
                    {
                        str1 = tmpString.Substring(intParanthesesOpen + 1, intParanthesesClose - intParanthesesOpen - 1);
                    }
                    if (result == "")
                    {
                        result = str1.Trim();
                    }
                    else
                    {
                        result = result + "," + str1;
                    }
                    tmpString = tmpString.Remove(intParanthesesOpen, intParanthesesClose - intParanthesesOpen + 1);
                    intParanthesesOpen = 0; intParanthesesClose = 0;
                }
                return GetLZZones(result, true, true, true, strLZEquation);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        LILogicZone[] GetLZZones(string strTmpExprn, bool ForGenZones, bool ForSplFunc, bool ForLogicZones, string strLogicEquation)
        {

            Hashtable htblIPLogicEquation = new Hashtable();
            Regex r = new Regex(@"[zZ][lL][0-9]+"); // valid labels ZL1, zl15 etc
            Regex rForGZ = new Regex(@"[Nn][0-9]+[zZ][lL][0-9]+"); // valid labels N2ZL1, N0zl15. so N followed by a number and then a ZL and then a number

            LILogicZone objInputDevice;
            if (!strTmpExprn.Trim().Equals(String.Empty)) // that is, the expression is not empty
            {
                string[] strArr = strTmpExprn.Split(new char[] { ',' });
                for (int i = 0; i < strArr.Length; i++)
                {
                    // Each piece is trimmed and read in upper case, so " zl1" gives ZL1.
                    string str1 = strArr[i].Trim().ToUpper();
                    if (str1.Length == 0)
                        continue;
                    // The networked form N<n>ZL<m> is tested first, because the local pattern also
                    // matches inside "N2ZL1" and would otherwise mark it as local.
                    if (rForGZ.IsMatch(str1)) // check for a non local logic zone
                    {
                        objInputDevice = new LILogicZone();
                        int iIndex = str1.IndexOf("ZL");
                        objInputDevice.Label = str1;
                        // The number starts two characters after "ZL". For "N2ZL7", this gives 7.
                        objInputDevice.LZNum = Convert.ToInt32((str1.Substring(iIndex + 2)));
                        objInputDevice.IsLocalLZ = false;
                        if (htblIPLogicEquation.Contains(str1) == false)
                            htblIPLogicEquation.Add(str1, objInputDevice);
                    }
                    else if (r.IsMatch(str1)) // check for a local logic zone
                    {
                        objInputDevice = new LILogicZone();
                        int iIndex = str1.IndexOf("ZL");
                        objInputDevice.Label = str1;
                        objInputDevice.LZNum = Convert.ToInt32((str1.Substring(iIndex + 2)));
                        objInputDevice.IsLocalLZ = true;
                        if (htblIPLogicEquation.Contains(str1) == false)
                            htblIPLogicEquation.Add(str1, objInputDevice);
                    }
                }
            }
            // Logic zones named only through a RANGE term are added. The flag set here selects
            // logic zones.
            UpdateDevicesInRangeFunction(strLogicEquation, false, false, ref htblIPLogicEquation, 0, 0, 0, false, false, true, false,false);
            LILogicZone[] opDeviceArr;

            opDeviceArr = new LILogicZone[htblIPLogicEquation.Count];
            htblIPLogicEquation.Values.CopyTo(opDeviceArr, 0);
            for (int i = 0; i < opDeviceArr.Length; i++)
            {
                opDeviceArr[i].multiple = i + 1;
            }
            return opDeviceArr;
        }
        
        /// <summary>
        /// Function to check whether the specified Device is in Range function or Not
        /// </summary>
        bool IsDevicePresentInRangeFunction(string strLogicZoneEquation, string strDeviceLbl, bool isGeneralZone, bool isSplFunctionZone, bool isDevice,bool isLogicZone, IODevice objIODevice)
        {
            try
            {

                if (isGeneralZone == true)
                {
                    // The "RANGE" keyword is matched in upper case only, and both ends must be
                    // zone labels. The labels may be in either case, and each match is read in
                    // upper case before its letters are stripped.
                    Regex r1 = new Regex("RANGE[(][Zz][0-9]+[,][Zz][0-9]+[)]");
                    MatchCollection matches = r1.Matches(strLogicZoneEquation);

                    for (int c1 = 0; c1 < matches.Count; c1++)
                    {
                        string matchString = matches[c1].ToString().ToUpper();
                        // The match is stripped down to "begin,end". For example, RANGE(Z3,Z8)
                        // gives "3" and "8", so Z5 lies in the range and Z9 does not.
                        matchString = matchString.Replace("RANGE", "");
                        matchString = matchString.Replace("(", "");
                        matchString = matchString.Replace(")", "");
                        string[] rangeLables = matchString.Split(new char[] { ',' });
                        rangeLables[0] = rangeLables[0].Replace("Z", "");
                        rangeLables[1] = rangeLables[1].Replace("Z", "");
                        int rangeBegin = Convert.ToInt32(rangeLables[0]);
                        int rangeEnd = Convert.ToInt32(rangeLables[1]);
                        // The device label is reduced to its number once. The checks that follow
                        // reuse that number. The range is inclusive at both ends.
                        strDeviceLbl = strDeviceLbl.Replace("Z", "");
                        int deviceNum = Convert.ToInt32(strDeviceLbl);
                        if ((deviceNum >= rangeBegin) && (deviceNum <= rangeEnd))
                        {
                            return true;
                        }
                    }
                    // The label is outside every zone range in the equation, and an equation with
                    // no RANGE term also gives false.
                    return false;
                }
                else if (isSplFunctionZone == true)
                {
                    Regex r1 = new Regex("RANGE[(][Zz][Ff][0-9]+[,][Zz][Ff][0-9]+[)]");
                    MatchCollection matches = r1.Matches(strLogicZoneEquation);

                    for (int c1 = 0; c1 < matches.Count; c1++)
                    {
                        string matchString = matches[c1].ToString().ToUpper();
                        matchString = matchString.Replace("RANGE", "");
                        matchString = matchString.Replace("(", "");
                        matchString = matchString.Replace(")", "");
                        string[] rangeLables = matchString.Split(new char[] { ',' });
                        // For example, RANGE(ZF2,ZF6) gives 2 and 6, so ZF4 is inside.
                        rangeLables[0] = rangeLables[0].Replace("ZF", "");
                        rangeLables[1] = rangeLables[1].Replace("ZF", "");
                        int rangeBegin = Convert.ToInt32(rangeLables[0]);
                        int rangeEnd = Convert.ToInt32(rangeLables[1]);
                        strDeviceLbl = strDeviceLbl.Replace("ZF", "");
                        int deviceNum = Convert.ToInt32(strDeviceLbl);
                        if ((deviceNum >= rangeBegin) && (deviceNum <= rangeEnd))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (isDevice == true)
                {
                    string strRegEx;
                    // Detectors, meaning inputs that are not modules, use D labels. Input and
                    // output modules use M labels. The pattern only matches ranges on this
                    // device's own loop.
                    if (objIODevice.IsInput == true && objIODevice.IsInputModule == false)
                    {
                        strRegEx = "RANGE[(][Ll]" + objIODevice.LoopInfo.LoopNumber + "[Dd][0-9]+[,][Ll]" + objIODevice.LoopInfo.LoopNumber + "[Dd][0-9]+[)]";
                    }
                    else
                    {
                        strRegEx = "RANGE[(][Ll]" + objIODevice.LoopInfo.LoopNumber + "[Mm][0-9]+[,][Ll]" + objIODevice.LoopInfo.LoopNumber + "[Mm][0-9]+[)]";
                    }
                    Regex r1 = new Regex(strRegEx);
                    MatchCollection matches = r1.Matches(strLogicZoneEquation);

                    for (int c1 = 0; c1 < matches.Count; c1++)
                    {
                        string matchString = matches[c1].ToString().ToUpper();
                        matchString = matchString.Replace("RANGE", "");
                        matchString = matchString.Replace("(", "");
                        matchString = matchString.Replace(")", "");
                        string[] rangeLables = matchString.Split(new char[] { ',' });
                        if (objIODevice.IsInput == true && objIODevice.IsInputModule == false)
                        {
                            // Everything up to and including the first D is dropped. For example,
                            // RANGE(L2D4,L2D10) gives 4 and 10, so L2D7 is inside.
                            rangeLables[0] = rangeLables[0].Remove(0, rangeLables[0].IndexOf("D") + 1);
                            rangeLables[1] = rangeLables[1].Remove(0, rangeLables[1].IndexOf("D") + 1);
                            strDeviceLbl = strDeviceLbl.Remove(0, strDeviceLbl.IndexOf("D") + 1);
                        }
                        else
                        {
                            rangeLables[0] = rangeLables[0].Remove(0, rangeLables[0].IndexOf("M") + 1);
                            rangeLables[1] = rangeLables[1].Remove(0, rangeLables[1].IndexOf("M") + 1);
                            strDeviceLbl = strDeviceLbl.Remove(0, strDeviceLbl.IndexOf("M") + 1);
                        }
                        int rangeBegin = Convert.ToInt32(rangeLables[0]);
                        int rangeEnd = Convert.ToInt32(rangeLables[1]);
                        int deviceNum = Convert.ToInt32(strDeviceLbl);
                        if ((deviceNum >= rangeBegin) && (deviceNum <= rangeEnd))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                // The general-zone, special-function and device flags are checked, in that order.
                // When none of them is set, the answer is false.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        bool IsLogicZonePresent(string strLogicZoneEquation,string strDetectorLbl)
        {
            try
            {

                string tmpString = strLogicZoneEquation;
                int intParanthesesOpen = 0;
                int intParanthesesClose = 0;
                string result = "";

                char[] arrParanthesesClose = { ')' };

                tmpString = tmpString.Trim();
                for (int j = 0; j < tmpString.Length; j++)
                {
                    if (tmpString.Contains("("))
                    {
                        intParanthesesOpen = tmpString.LastIndexOf("(");
                    }
                    if (tmpString.Contains(")"))
                    {
                        intParanthesesClose = tmpString.IndexOfAny(arrParanthesesClose, intParanthesesOpen);
                    }
                    if (intParanthesesOpen == 0 && intParanthesesClose == 0)
                    {
                        // The equation has no brackets left, so the label was not found in any
                        // group.
                        return false;
                    }
                    if (intParanthesesClose > intParanthesesOpen)
                    {
                        result = tmpString.Substring(intParanthesesOpen + 1, intParanthesesClose - intParanthesesOpen - 1);
                    }
                    if (result != "")
                        result = result.Trim();
                    // The label must equal one comma-separated item of the current group, trimmed
                    // and in any case.
                    if (IsExpressionValid(result, strDetectorLbl) == true)
                    {
                        return true;
                    }
                    else
                    {
                        tmpString = tmpString.Remove(intParanthesesOpen, intParanthesesClose - intParanthesesOpen + 1);
                        // A "T" takes the place of the removed group so the enclosing group still
                        // has a token there and its commas keep separating items. For example,
                        // "(A,(B,C))" becomes "(A,T)".
                        tmpString = tmpString.Insert(intParanthesesOpen, "T");
                        intParanthesesOpen = 0; intParanthesesClose = 0;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        bool IsExpressionValid(string strTmpExprn, string strDet)
        {
            try
            {
                if (!strTmpExprn.Trim().Equals(String.Empty))
                {
                    string[] strArr = strTmpExprn.Split(new char[] { ',' });
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        string str1 = strArr[i].Trim();
                        if (str1.Length == 0)
                            continue;
                        // The comparison is ordinal and ignores case.
                        if (str1.Equals(strDet, StringComparison.OrdinalIgnoreCase) == true)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Database Operations
        
        public IDataReader ReadPanelInfo(Int32 intNetworkID)
        {
            string strSQL;
            IDataParameter[] arrParameters;
            OleDbParameter objOleDBParameter;
            IDataReader dbReader = null;

            try
            {
                strSQL = "SELECT SystemGenData.NetAddress, SystemGenData.NodeAddress, SystemGenData.PortID, SystemGenData.HardwareID, SystemGenData.SystemNormalMessage, SystemGenData.DbRevisionMajor, SystemGenData.DbRevisionMinor FROM SystemGenData WHERE (((SystemGenData.NetAddress)=[pNetwork])) ORDER BY SystemGenData.NodeAddress";
                arrParameters = new IDataParameter[1];
                // OLE DB binds parameters by position, not by name, so this single parameter fills
                // [pNetwork].
                objOleDBParameter = new OleDbParameter("@pNetwork", OleDbType.Integer);
                objOleDBParameter.Value = intNetworkID;
                arrParameters[0] = objOleDBParameter;
                dbReader = CDALOperator.GetDBData(strSQL, arrParameters);
                arrParameters = null; objOleDBParameter = null;
                // The reader is returned open, and the caller owns closing it.
                return dbReader;
            }
            catch (ArgumentException)
            {
                strSQL = "SELECT SystemGenData.NetAddress, SystemGenData.NodeAddress, SystemGenData.HardwareID, SystemGenData.SystemNormalMessage, SystemGenData.DbRevisionMajor, SystemGenData.DbRevisionMinor FROM SystemGenData ORDER BY SystemGenData.NodeAddress";
                dbReader = CDALOperator.GetDBData(strSQL,null);
                return dbReader;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public bool IsDBVersionSupported()
        {
            IDataReader dbReader = null;
            try
            {
                bool bSupportedVer = false;

                dbReader = CDALOperator.GetDBData("SELECT * FROM Globals");
                while (dbReader.Read() == true)
                {
                    // The version is supported if any row has VersionNo of at least 22.
                    // float.Parse uses the current culture to read the decimal separator.
                    if (float.Parse(dbReader["VersionNo"].ToString()) >= 22.0F)
                        bSupportedVer = true;
                }
                dbReader.Close();
                return bSupportedVer;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbReader != null)
                    dbReader.Close();
            }
        }

        #endregion

    }
}
