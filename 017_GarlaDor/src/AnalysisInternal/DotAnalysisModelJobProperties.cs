/*
 * Copies an AnalysisModelJobProperties between the managed object and a struct of inline strings.
 * The engineer, checker and approval dates are turned from DateTime into text and back. ToStruct
 * formats each date using the object's _DateDelimiter. FromStruct finds the delimiter inside each
 * date string itself, splits the string into three parts, and rebuilds the DateTime with the
 * matching field order.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("CDC78886-A900-42FB-ADFF-CDE22BE5C7B8")]
    public struct DotAnalysisModelJobProperties
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _AnalysisModelName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _JobName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _Client;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _JobNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _PartNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _ReferenceNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _JobComment;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _EngineerName;

        /// <summary>
        /// The date fields hold text in the form ToStruct writes, not DateTime values.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _EngineerDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _CheckerName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _CheckerDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _ApprovedName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        private string _ApprovedDate;

        /// <summary>
        /// SizeConst 2 includes the marshaller's terminator, so one visible character fits, enough
        /// for "." or "/".
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        private string _DateDelimiter;

        internal void ToStruct(AnalysisModelJobProperties P)
        {
            this._AnalysisModelName = P._AnalysisModelName;
            this._JobName = P.JobName;
            this._Client = P.ClientName;
            this._JobNumber = P.JobNumber;
            this._JobComment = P.JobComment;
            this._PartNumber = P.PartNumber;
            this._ReferenceNumber = P.ReferenceNumber;
            this._EngineerName = P.EngineerName;
            // Starts empty, so a delimiter that is neither "." nor "/" leaves the date as an empty
            // string.
            this._EngineerDate = "";
            // With "." the order is day.month.year, and with "/" it is month/day/year, with no
            // zero padding: day 7 and month 11 give "7.11." then the year, or "11/7/" then the
            // year.
            if (P._DateDelimiter.Equals("."))
                this._EngineerDate = P.EngineerDate.Day.ToString() + P._DateDelimiter + P.EngineerDate.Month.ToString() + P._DateDelimiter + P.EngineerDate.Year.ToString();
            else if (P._DateDelimiter.Equals("/"))
                this._EngineerDate = P.EngineerDate.Month.ToString() + P._DateDelimiter + P.EngineerDate.Day.ToString() + P._DateDelimiter + P.EngineerDate.Year.ToString();
            this._CheckerName = P.CheckerName;
            this._CheckerDate = "";
            if (P._DateDelimiter.Equals("."))
                this._CheckerDate = P.CheckerDate.Day.ToString() + P._DateDelimiter + P.CheckerDate.Month.ToString() + P._DateDelimiter + P.CheckerDate.Year.ToString();
            else if (P._DateDelimiter.Equals("/"))
                this._CheckerDate = P.CheckerDate.Month.ToString() + P._DateDelimiter + P.CheckerDate.Day.ToString() + P._DateDelimiter + P.CheckerDate.Year.ToString();
            this._ApprovedName = P.ApprovedName;
            this._ApprovedDate = "";
            if (P._DateDelimiter.Equals("."))
                this._ApprovedDate = P.ApprovedDate.Day.ToString() + P._DateDelimiter + P.ApprovedDate.Month.ToString() + P._DateDelimiter + P.ApprovedDate.Year.ToString();
            else if (P._DateDelimiter.Equals("/"))
                this._ApprovedDate = P.ApprovedDate.Month.ToString() + P._DateDelimiter + P.ApprovedDate.Day.ToString() + P._DateDelimiter + P.ApprovedDate.Year.ToString();
            // Stored last, after the three dates have been formatted with it.
            this._DateDelimiter = P._DateDelimiter;
        }

        /// <summary>
        /// Plain strings are copied straight back. Each of the three dates is then parsed in turn,
        /// and each one may overwrite _DateDelimiter on this struct instance.
        /// </summary>
        internal void FromStruct(AnalysisModelJobProperties P)
        {
            P._AnalysisModelName = this._AnalysisModelName;
            P.JobName = this._JobName;
            P.ClientName = this._Client;
            P.JobNumber = this._JobNumber;
            P.JobComment = this._JobComment;
            P.PartNumber = this._PartNumber;
            P.ReferenceNumber = this._ReferenceNumber;
            P.EngineerName = this._EngineerName;
            // Stays null when the string holds neither "." nor "/", for example an empty string,
            // and then P.EngineerDate keeps its current value.
            string[] strArray1 = null;
            // "." is tested first, so a string that holds both characters is split on ".".
            if (this._EngineerDate.Contains("."))
            {
                strArray1 = this._EngineerDate.Split('.');
                // Records the delimiter that was found, so the parse below uses the matching field
                // order.
                this._DateDelimiter = ".";
            }
            else if (this._EngineerDate.Contains("/"))
            {
                strArray1 = this._EngineerDate.Split('/');
                this._DateDelimiter = "/";
            }
            if (strArray1 != null)
            {
                int result1;
                int result2;
                int result3;
                // Any count other than three parts, for example "7.11" with two, resets the date
                // to new DateTime(), which is DateTime.MinValue.
                if (strArray1.Length != 3)
                    P.EngineerDate = new DateTime();
                else if (this._DateDelimiter.Equals(".") && int.TryParse(strArray1[0], out result1) && (int.TryParse(strArray1[1], out result2) && int.TryParse(strArray1[2], out result3)))
                    P.EngineerDate = new DateTime(result3, result2, result1);
                else if (this._DateDelimiter.Equals("/") && int.TryParse(strArray1[1], out result1) && (int.TryParse(strArray1[0], out result2) && int.TryParse(strArray1[2], out result3)))
                    P.EngineerDate = new DateTime(result3, result2, result1);
            }
            P.CheckerName = this._CheckerName;
            string[] strArray2 = null;
            // Checker and approval dates go through the same detect, split and parse steps as the
            // engineer date.
            if (this._CheckerDate != null && this._CheckerDate.Contains("."))
            {
                strArray2 = this._CheckerDate.Split('.');
                this._DateDelimiter = ".";
            }
            else if (this._CheckerDate != null && this._CheckerDate.Contains("/"))
            {
                strArray2 = this._CheckerDate.Split('/');
                this._DateDelimiter = "/";
            }
            if (strArray2 != null)
            {
                int result1;
                int result2;
                int result3;
                if (strArray2.Length != 3)
                    P.CheckerDate = new DateTime();
                else if (this._DateDelimiter.Equals(".") && int.TryParse(strArray2[0], out result1) && (int.TryParse(strArray2[1], out result2) && int.TryParse(strArray2[2], out result3)))
                    P.CheckerDate = new DateTime(result3, result2, result1);
                else if (this._DateDelimiter.Equals("/") && int.TryParse(strArray2[1], out result1) && (int.TryParse(strArray2[0], out result2) && int.TryParse(strArray2[2], out result3)))
                    P.CheckerDate = new DateTime(result3, result2, result1);
            }
            P.ApprovedName = this._ApprovedName;
            string[] strArray3 = null;
            if (this._ApprovedDate != null && this._ApprovedDate.Contains("."))
            {
                strArray3 = this._ApprovedDate.Split('.');
                this._DateDelimiter = ".";
            }
            else if (this._ApprovedDate != null && this._ApprovedDate.Contains("/"))
            {
                strArray3 = this._ApprovedDate.Split('/');
                this._DateDelimiter = "/";
            }
            if (strArray3 != null)
            {
                int result1;
                int result2;
                int result3;
                if (strArray3.Length != 3)
                    P.ApprovedDate = new DateTime();
                else if (this._DateDelimiter.Equals(".") && int.TryParse(strArray3[0], out result1) && (int.TryParse(strArray3[1], out result2) && int.TryParse(strArray3[2], out result3)))
                    P.ApprovedDate = new DateTime(result3, result2, result1);
                else if (this._DateDelimiter.Equals("/") && int.TryParse(strArray3[1], out result1) && (int.TryParse(strArray3[0], out result2) && int.TryParse(strArray3[2], out result3)))
                    P.ApprovedDate = new DateTime(result3, result2, result1);
            }
            // The delimiter handed back is the one found in the last date that contained "." or
            // "/"; if none did, it is the one ToStruct stored.
            P._DateDelimiter = this._DateDelimiter;
        }
    }
}
