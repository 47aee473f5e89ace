using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Automation;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.Management;

namespace ClcCs
{
    /// <summary>
    /// The fixed Guid gives this class a stable COM class identifier, so COM clients registered
    /// against it keep resolving to the same type. The class implements IClcApi.
    /// </summary>
    [Guid("833E6D4E-DDCC-4949-8AE9-15DB94239E05")]
    public class ClcApi : IClcApi
    {
        /// <summary>
        /// Win32 INI reader, used only by Is64BitCreditline. It copies the value of lpKeyName from
        /// section lpAppName of lpFileName into lpReturnedString, at most nSize characters
        /// including the terminator. It writes lpDefault instead when the key or the file is
        /// missing.
        /// </summary>
        [DllImportAttribute("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        public static extern int GetPrivateProfileString(string lpAppName,
            string lpKeyName, string lpDefault, StringBuilder lpReturnedString,
            int nSize, string lpFileName);

        /// <summary>
        /// Each CLCAPIW2.dll binding below uses StdCall with the default ANSI string marshaling, so
        /// a C# string reaches the DLL as a NUL-terminated char pointer. The int hobj parameter is
        /// the handle that clcInit hands back as an int and the class keeps in hObj.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcInit", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcInit(string clientName, string serverName);
        /// <summary>
        /// Same as clcInit with one extra flag. init2 uses it, and the third constructor reaches it
        /// through init2.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcInit2", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcInit2(string clientName, string serverName, bool isDistributional);
        /// <summary>
        /// Releases the handle. term calls it only when hObj is non-zero and zeroes hObj
        /// afterwards.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcTerm", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcTerm(int hobj);
        /// <summary>
        /// Takes only the handle and returns nothing, so reload has no result to report on the DLL
        /// path.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcReload", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcReload(int hObj);
        /// <summary>
        /// Returns an int result for the test number that test passes straight through.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcTest", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcTest(int hobj, int nTest);
        /// <summary>
        /// The only binding in this list without a handle parameter, so it can be called before
        /// init has produced one.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetVersion", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetVersion();
        /// <summary>
        /// The setters return void, so no wrapper can tell whether the DLL accepted a value.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetClientName", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetClientName(int hobj, string clientName);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetServerName", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetServerName(int hobj, string serverName);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetJournalDir", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetJournalDir(int hobj, string journalDir);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetMessageDir", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetMessageDir(int hobj, string messageDir);
        /// <summary>
        /// A ushort parameter marshals as a 16-bit unsigned value, so each wrapper's ushort
        /// argument reaches the DLL unchanged.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetStationId", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetStationId(int hobj, ushort stationId);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetTimeout", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetTimeout(int hobj, uint timeout);
        /// <summary>
        /// An IntPtr return points to a NUL-terminated ANSI string held by the DLL. The wrappers
        /// copy it with Marshal.PtrToStringAnsi and never free the pointer themselves.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetClientName", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetClientName(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetServerName", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetServerName(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetJournalDir", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetJournalDir(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMessageDir", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetMessageDir(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMerchantId", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetMerchantId(int hobj);
        /// <summary>
        /// Numeric getters return the same width that their wrappers expose, so the in-process path
        /// does no conversion.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetScanType", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetScanType(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetStationId", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetStationId(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTimeout", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetTimeout(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetInstanceId", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetInstanceId(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetLogDir", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetLogDir(int hobj, string dir);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetLogDir", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetLogDir(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetLogLevel", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetLogLevel(int hobj, ushort level);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetLogLevel", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetLogLevel(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetMerchantIndex", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetMerchantIndex(int hobj, ushort merchantIndex);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetInvoiceId", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetInvoiceId(int hobj, uint invoiceId);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetOperatorId", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetOperatorId(int hobj, ushort operatorId);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetTableNum", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetTableNum(int hobj, ushort tableNum);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetAccountNum", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetAccountNum(int hobj, string accountNum);
        /// <summary>
        /// The expiry can be set three ways: one packed ushort here, year and month together
        /// through clcSetExpDate2, or separately through clcSetExpYear and clcSetExpMonth.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetExpDate", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetExpDate(int hobj, ushort expDate);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetExpDate2", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetExpDate2(int hobj, ushort expYear, ushort expMonth);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetTrackData", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetTrackData(int hobj, string TrackData);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetExpYear", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetExpYear(int hobj, ushort expYear);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetExpMonth", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetExpMonth(int hobj, ushort expMonth);
        /// <summary>
        /// A C# bool parameter marshals by default as a 4-byte Win32 BOOL, 0 for false and 1 for
        /// true.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCardNotPresent", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCardNotPresent(int hobj, bool cardNotPresent);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCVCNum", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCVCNum(int hobj, ushort cvcNum);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetAVSData", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetAVSData(int hobj, string avsData);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetAVSZip", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetAVSZip(int hobj, string avsZip);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetAccountType", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetAccountType(int hobj, ushort accountType);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetPINBlock", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetPINBlock(int hobj, string pinBlock);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetDUKPTValue", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetDUKPTValue(int hobj, string dukptValue);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetKeyPointer", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetKeyPointer(int hobj, string keyPointer);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetMACData", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetMACData(int hobj, string macData);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCheckInDate", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCheckInDate(int hobj, uint checkInDate);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCheckOutDate", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCheckOutDate(int hobj, uint checkOutDate);
        /// <summary>
        /// Amounts and rates here are int, so negative values can be passed. The bridge path sends
        /// them in decimal with a leading minus sign.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetRoomRate", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetRoomRate(int hobj, int roomRate);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetProgramIndicator", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetProgramIndicator(int hobj, ushort programIndicator);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetExtraCharges", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetExtraCharges(int hobj, string extraCharges);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetAmount(int hobj, int amount);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetTip", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetTip(int hobj, int tip);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetTaxAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetTaxAmount(int hobj, int taxAmount);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCashBackAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCashBackAmount(int hobj, int amount);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetSurchargeAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetSurchargeAmount(int hobj, int amount);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetRefundOrgTransDate", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetRefundOrgTransDate(int hobj, uint nDate);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetRefundOrgTransTime", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetRefundOrgTransTime(int hobj, uint timeWithSS);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetRefundOrgTransTraceNum", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetRefundOrgTransTraceNum(int hobj, string traceNum);
        /// <summary>
        /// Takes three values in one call, so addProductId fills all three bridge parameter slots.
        /// clcSetProductIds takes the whole list as one string instead.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcAddProductId", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcAddProductId(int hobj, ushort format, ushort quantity, string productId);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetProductIds", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetProductIds(int hobj, string productIds);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetPaymentType", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetPaymentType(int hobj, ushort paymentType);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetGuestCount", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetGuestCount(int hobj, ushort guestCount);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMerchantIndex", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetMerchantIndex(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetInvoiceId", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetInvoiceId(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetOperatorId", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetOperatorId(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTableNum", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetTableNum(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAccountNum", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetAccountNum(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTrackData", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetTrackData(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetExpDate", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetExpDate(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetExpYear", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetExpYear(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetExpMonth", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetExpMonth(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCVCNum", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetCVCNum(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAVSData", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetAVSData(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAVSZip", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetAVSZip(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAccountType", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetAccountType(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetPINBlock", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetPINBlock(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMACData", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetMACData(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMACFieldData", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetMACFieldData(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMACKey", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetMACKey(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetFieldKey", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetFieldKey(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetPINKey", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetPINKey(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetAmount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTotalAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetTotalAmount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTip", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetTip(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTaxAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetTaxAmount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAuthDate", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetAuthDate(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAuthTime", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetAuthTime(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTraceNumber", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetTraceNumber(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCardCode", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCardCode(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetProductIds", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetProductIds(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetPaymentType", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetPaymentType(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetGuestCount", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetGuestCount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCardType", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetCardType(int hobj);
        /// <summary>
        /// A bool return is read from a 4-byte BOOL, and any non-zero value becomes true.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetConfigBoolean", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetConfigBoolean(int hobj, ushort configType);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetConfigInteger", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetConfigInteger(int hobj, ushort configType);
        /// <summary>
        /// Takes a caller-supplied StringBuilder as output buffer and also returns a pointer.
        /// getConfigString passes m_strBuffer and converts the returned pointer.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetConfigString", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetConfigString(int hobj, ushort configType, StringBuilder pResult);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetOfflineFlag", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetOfflineFlag(int hobj);
        /// <summary>
        /// These flag setters take no value, so their wrappers send no parameters over the bridge.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetOfflineFlag", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetOfflineFlag(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetIsPrevaluedFlag", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetIsPrevaluedFlag(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetIsCommercialCardFlag", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetIsCommercialCardFlag(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetIsReturnFlag", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetIsReturnFlag(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCustomerLastName", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCustomerLastName(int hobj, string lastName);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCustomerFirstName", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCustomerFirstName(int hobj, string firstName);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCustomerAddress", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCustomerAddress(int hobj, string address);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCustomerCity", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCustomerCity(int hobj, string city);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCustomerState", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCustomerState(int hobj, string state);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCustomerCountry", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCustomerCountry(int hobj, string country);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCustomerZipCode", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCustomerZipCode(int hobj, string zipCode);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetCustomerPhoneNumber", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetCustomerPhoneNumber(int hobj, string phoneNumber);
        /// <summary>
        /// The customer getters also take an output buffer. Their wrappers pass the shared
        /// m_strBuffer and convert the returned pointer, not the buffer.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerLastName", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerLastName(int hobj, StringBuilder lastName);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerFirstName", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerFirstName(int hobj, StringBuilder firstname);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerAddress", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerAddress(int hobj, StringBuilder address);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerCity", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerCity(int hobj, StringBuilder city);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerState", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerState(int hobj, StringBuilder state);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerCountry", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerCountry(int hobj, StringBuilder country);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerZipCode", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerZipCode(int hobj, StringBuilder zipCode);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerPhoneNumber", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerPhoneNumber(int hobj, StringBuilder phoneNumber);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerPoints", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetCustomerPoints(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCustomerLifetimePoints", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetCustomerLifetimePoints(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetAuthCode", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetAuthCode(int hobj, string authCode);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTransId", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetTransId(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAuthCode", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetAuthCode(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetErrText", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetErrText(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetErrStage", CallingConvention = CallingConvention.StdCall)]
        private static extern short clcGetErrStage(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAVSMessage", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetAVSMessage(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetBalanceAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetBalanceAmount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTotalBenefit", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcGetTotalBenefit(int hobj);
        /// <summary>
        /// Two ushort values in one call, card type first and number second. setBatchNum uses the
        /// same order on both paths.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetBatchNum", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetBatchNum(int hObj, ushort BatchCardType, ushort BatchNum);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetBatchNum", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetBatchNum(int hobj);
        /// <summary>
        /// Returns nothing. The text ends up only in the StringBuilder, which
        /// getLastBatchNumByCardType reads after the call.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetLastBatchNumByCardType", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcGetLastBatchNumByCardType(int hobj, ushort cardType, StringBuilder batchID);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetSeqNum", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetSeqNum(int hobj);
        /// <summary>
        /// Looks a value up by a caller-supplied string key and returns a string pointer.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetParam", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetParam(int hobj, string paramKey);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCanRetry", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetCanRetry(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetIsTestMode", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetIsTestMode(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetIsTestAccount", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetIsTestAccount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTransType", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetTransType(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcDownload", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcDownload(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcDial", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcDial(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcAuth", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcAuth(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSale", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcSale(int hobj);
        /// <summary>
        /// The batch functions return bool, while transaction calls such as clcAuth and clcSale
        /// return a uint.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcBatch", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcBatch(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcBatch2", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcBatch2(int hobj, ushort cardType, bool selectedOnly);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcBatchByCardTypeOnly", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcBatchByCardTypeOnly(int hObj, ushort cardType);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetBatchCardTypeCount", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetBatchCardTypeCount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetBatchTotal", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetBatchTotal(int hobj, ushort cardType);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetPreviousBatchTotal", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetPreviousBatchTotal(int hobj, ushort cardType);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetBatchCardType", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetBatchCardType(int hobj, ushort index);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcInquire", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcInquire(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcPreAuth", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcPreAuth(int hobj);
        /// <summary>
        /// Takes a transaction id and a new amount, which reAuth forwards unchanged.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcReAuth", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcReAuth(int hobj, uint transId, int newAmount);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcForce", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcForce(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcCredit", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcCredit(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcEdit", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcEdit(int hobj, uint transId, int newTip, int newBase);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcAddTip", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcAddTip(int hobj, uint transId, int newTip);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcAddTip2", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcAddTip2(int hobj, uint transId, int newTip, int newBase);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcVoid", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcVoid(int hobj, uint transId);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcFinalize", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcFinalize(int hobj, uint transId, int newTip, int newBase);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTransactionResult", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetTransactionResult(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAVSResult", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetAVSResult(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcIsCardAccepted", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcIsCardAccepted(int hobj, ushort cardType);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcIsLastTransactionSuccessful", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcIsLastTransactionSuccessful(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcIsServerOnline", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcIsServerOnline(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcEnsureServerOnline", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcEnsureServerOnline(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcRetrieveInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcRetrieveInfo(int hobj);
        /// <summary>
        /// A second binding of the clcEdit export, with transId as int and newTip as uint. C# picks
        /// between the two overloads by argument types: edit uses the declaration above and
        /// editTransaction uses this one. Both reach the same native function with 32-bit values.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcEdit", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcEdit(int hObj, int transId, uint newTip, int newBase);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcLoadTransactionByTransId", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcLoadTransactionByTransId(int hobj, uint transId, bool isCurrentJor);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcMarkSelected", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcMarkSelected(int hobj, uint transId, bool selected);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcMarkAllSelected", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcMarkAllSelected(int hobj, bool selected);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcMarkSelectedByCardType", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcMarkSelectedByCardType(int hobj, ushort cardType, bool selected);
        /// <summary>
        /// Its first uint receives the invoice id from findTransIdByInvoiceId, and the bool
        /// receives that method's bStartFromTop.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcFindTransIdByInvoiceId", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcFindTransIdByInvoiceId(int hobj, uint transId, bool isCurrentJor);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcActivate", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcActivate(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcDeactivate", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcDeactivate(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcAdjustBalance", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcAdjustBalance(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcRedeem", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcRedeem(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcInquireAccountActivity", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcInquireAccountActivity(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcInquireMerchantActivity", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcInquireMerchantActivity(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetTestRequest", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetTestRequest(int hobj, string testRequest);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTestResponse", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetTestResponse(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesSetValue", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSesSetValue(int hobj, string key, string value);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesSetStringValue", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSesSetStringValue(int hobj, string key, string value);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesGetStringValue", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcSesGetStringValue(int hobj, string key);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesSetIntegerValue", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSesSetIntegerValue(int hobj, string key, int value);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesGetIntegerValue", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcSesGetIntegerValue(int hobj, string key);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesSetBooleanValue", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSesSetBooleanValue(int hobj, string key, bool value);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesGetBooleanValue", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcSesGetBooleanValue(int hobj, string key);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesSetDateValue", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSesSetDateValue(int hobj, string key, uint value);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSesGetDateValue", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcSesGetDateValue(int hobj, string key);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcStoreCard", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcStoreCard(int hobj, string tag);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcLoadCard", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcLoadCard(int hobj, string tag);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcDeleteCard", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcDeleteCard(int hobj, string tag);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetTag", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetTag(int hobj, string tag);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetTag", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetTag(int hobj);
        /// <summary>
        /// Its three arguments after the handle fill all three socketcomm slots in
        /// pinpadRequestEntry.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcPinpadRequestEntry", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcPinpadRequestEntry(int hobj, string accountNum, int amount, bool isRefund);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcPinpadGetPINBlock", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcPinpadGetPINBlock(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcPinpadGetDUKPTValue", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcPinpadGetDUKPTValue(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcPinpadGetKeyPointer", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcPinpadGetKeyPointer(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcPinpadShowDone", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcPinpadShowDone(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMerchantListCount", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetMerchantListCount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMerchantListData", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetMerchantListData(int hobj, ushort index);
        /// <summary>
        /// Writes the description into the supplied buffer and returns a pointer. getMerchantInfo
        /// converts the pointer.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetMerchantInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetMerchantInfo(int hobj, ushort merchantIndex, StringBuilder merchantDescription);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetRushApprovalTransIdString", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetRushApprovalTransIdString(int hobj, StringBuilder transIdString);
        /// <summary>
        /// Returns an int length rather than a pointer. copyRushApprovalTransIdString calls it
        /// first with a null buffer to learn the size.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcCopyRushApprovalTransIdString", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcCopyRushApprovalTransIdString(int hobj, StringBuilder transIdString);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetProcessorName", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetProcessorName(int hobj, ushort cardType, StringBuilder processorName);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcRealAuth", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcRealAuth(int hobj, uint transId);
        /// <summary>
        /// The encrypt and decrypt bindings write their output into the StringBuilder and return
        /// only a bool.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcEncryptData", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcEncryptData(int hobj, string sKey, string sInput, StringBuilder sOutput);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcDecryptData", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcDecryptData(int hobj, string sKey, string sInput, StringBuilder sOutput);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetMoneyAmount", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetMoneyAmount(int hobj, uint MoneyAmount);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetSKU", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetSKU(int hobj, string SKU);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetUnits", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetUnits(int hobj, uint Units);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetPromoCode", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetPromoCode(int hobj, uint PromoCode);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcRedemption", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcRedemption(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcIssuance", CallingConvention = CallingConvention.StdCall)]
        private static extern uint clcIssuance(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetServerInitResult", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetServerInitResult(int hobj);
        /// <summary>
        /// Declared with a C# long, a 64-bit integer return, which getServerInitErrorCode passes on
        /// as Int64.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetServerInitErrorCode", CallingConvention = CallingConvention.StdCall)]
        private static extern long clcGetServerInitErrorCode(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetServerInitErrorMessage", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetServerInitErrorMessage(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetJournalInfo", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetJournalInfo(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetUnFinalizedTotal", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetUnFinalizedTotal(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetFinalizedTotal", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetFinalizedTotal(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetUnFinalizedCount", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetUnFinalizedCount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetFinalizedCount", CallingConvention = CallingConvention.StdCall)]
        private static extern int clcGetFinalizedCount(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetUnFinalizedTransIdString", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetUnFinalizedTransIdString(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetFinalizedTransIdString", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetFinalizedTransIdString(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetOperatorName", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetOperatorName(int hobj, string operatorName);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetTableNumString", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetTableNumString(int hobj, string tableNumString);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetStationIdString", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetStationIdString(int hobj, string stationIdString);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetInvoiceNum", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetInvoiceNum(int hobj, string invoiceNum);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetStoreCardAfterTrans", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetStoreCardAfterTrans(int hobj, bool bStoreCard);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetCanForce", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetCanForce(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetIsPrepaid", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcGetIsPrepaid(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIStoreCard", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIStoreCard(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIAuth", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIAuth(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUISale", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUISale(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUICredit", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUICredit(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIAddTip", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIAddTip(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIVoid", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIVoid(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIActivate", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIActivate(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIDeactivate", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIDeactivate(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIAdjustBalance", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIAdjustBalance(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIInquire", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIInquire(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIAccountActivity", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIAccountActivity(int hObj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetNonTaxable", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetNonTaxable(int hobj, bool bNonTaxable);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetPosTraceNum", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetPosTraceNum(int hObj, string TraceNum);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetPosTraceNum", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetPosTraceNum(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetHolderName", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetHolderName(int hobj);
        /// <summary>
        /// Returns a string pointer, so resetTransData returns text rather than void.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcResetTransData", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcResetTransData(int hobj);
        /// <summary>
        /// Returns a string pointer for a key and bool pair, which UISetIniField converts to text.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUISetIniField", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcUISetIniField(int hobj, string lpszKey, bool bValue);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUIGetIniField", CallingConvention = CallingConvention.StdCall)]
        private static extern bool clcUIGetIniField(int hobj, string lpszkey);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetAVSResultCode", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetAVSResultCode(int hobj, string szResultCode);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetAVSResultCode", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcGetAVSResultCode(int hobj);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetPreviousBatchCardClassTypeCount", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetPreviousBatchCardClassTypeCount(int hobj, ushort CardClassType);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSearchCard", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcSearchCard(int hobj, string CardNumber);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcUISearchCard", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr clcUISearchCard(int hobj);
        /// <summary>
        /// Returns a ushort, which getSecurityExpDays widens to int on the DLL path.
        /// </summary>
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcGetSecurityExpDays", CallingConvention = CallingConvention.StdCall)]
        private static extern ushort clcGetSecurityExpDays(int hobj, string User);
        [DllImport("CLCAPIW2.dll", EntryPoint = "clcSetLaneID", CallingConvention = CallingConvention.StdCall)]
        private static extern void clcSetLaneID(int hobj, string LaneID);

        /// <summary>
        /// Result codes returned by socketcomm. The public wrappers discard them and read
        /// stringdata instead, so on the socket-error paths a failure shows up as an empty reply.
        /// </summary>
        const int COMM_SUCCESS = 1;
        /// <summary>
        /// Returned from the branch that rejects funcname. That branch also closes the socket.
        /// </summary>
        const int COMM_ERROR_NOPARAM = 10; // param is null?
        /// <summary>
        /// Returned when the bridge never connected or a send or receive failed. stringdata is
        /// empty in both cases.
        /// </summary>
        const int COMM_ERROR_SOCKETERR = 11;

        /// <summary>
        /// Handle from clcInit or clcInit2, passed to each in-process call. 0 means no live handle:
        /// init and init2 test for it before creating one, and term restores it. On the bridge path
        /// it stays 0.
        /// </summary>
        private int hObj;

        /// <summary>
        /// Shared 512-character output buffer for DLL functions that write strings. It is created
        /// only on the in-process path, so it stays null under the bridge, where nothing uses it.
        /// Each call overwrites what the previous one left.
        /// </summary>
        private StringBuilder m_strBuffer;
        /// <summary>
        /// Request text for the bridge, rebuilt from scratch by each socketcomm call.
        /// </summary>
        private StringBuilder m_bitBuffer;

       
        /// <summary>
        /// TCP connection to Bridge.exe, created by initsocket and closed by closesocket. It stays
        /// null if the constructor fails before initsocket runs, for example when starting
        /// Bridge.exe throws.
        /// </summary>
        private Socket m_Socket;
        /// <summary>
        /// Loopback endpoint on port 911, set by initsocket.
        /// </summary>
        private IPEndPoint m_IPEndPoint;

        /// <summary>
        /// Receive buffer for the bridge. It grows to hold a reply longer than 1024 bytes.
        /// </summary>
        private byte[] data = new byte[1024];
        /// <summary>
        /// Text of the last bridge reply after CleanInvalidXmlChars, with the terminating NUL
        /// removed. socketcomm empties it before each exchange, and the calling wrapper reads it
        /// straight afterwards.
        /// </summary>
        private string stringdata;

        /// <summary>
        /// Set once in the constructor from initsocket. It is false when the connect failed or
        /// threw, and socketcomm then sends nothing and empties stringdata.
        /// </summary>
        private bool isBridgeOnline;
        /// <summary>
        /// Set only by the constructors. True sends each wrapper to socketcomm and false sends it
        /// to the DLL; nothing changes it after construction.
        /// </summary>
        private bool is64bit;

        /// <summary>
        /// creditline constructor
        /// </summary>
        public ClcApi()
        {
            //creditline bit check
            if (GetOSBit() == 32)
            {
                // GetOSBit returns the processor's WMI AddressWidth, or 32 when the query fails.
                // Only an exact 32 picks the in-process DLL path, so any other value, such as 64,
                // selects the bridge.
                is64bit = false;
            }
            else
            {
                is64bit = true;
            }

            // Only logs the chosen mode to the console. Behaviour is decided by the branches
            // below.
            if (is64bit)
            {
                Console.WriteLine("Is64BitPlatform:YES");
            }
            else
            {
                Console.WriteLine("Is64BitPlatform:NO");
            }

            //if this is 64 bit creditline use socket communication
            if (is64bit)
            {
                // Failures to start or reach the bridge are caught here, so the constructor still
                // finishes. isBridgeOnline then keeps its default false, and socketcomm sends
                // nothing for the life of the object.
                try
                {
                    //make sure bridge is started
                    ensurebridgestarted();

                    //init socket
                    isBridgeOnline = initsocket();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ClcApi: Exception=" + ex.ToString());
                }

                // init runs even when the bridge is down. socketcomm then only logs and returns an
                // error code that init ignores, so construction does not fail for that reason.
                init("CLI0001", "SVR0001");
            }
            else //32 bit creditline use dll directly
            {
                // String-returning DLL calls such as getCustomerLastName and getConfigString write
                // into this buffer.
                m_strBuffer = new StringBuilder(512);
                // hObj must be 0 before init, because init calls clcInit only when no handle is
                // held.
                hObj = 0;
                // Fixed default client and server names. The two-argument constructor lets the
                // caller choose them.
                init("CLI0001", "SVR0001");
            }
        }

        /// <summary>
        /// creditline constructor
        /// </summary>
        /// <param name="clientName"></param>
        /// <param name="serverName"></param>
        public ClcApi(string clientName, string serverName)
        {
            //creditline bit check
            if (GetOSBit() == 32)
            {
                // Same detection as the parameterless constructor: an exact 32 from GetOSBit means
                // in-process calls.
                is64bit = false;
            }
            else
            {
                // Any width other than 32, including a WMI result such as 64, routes calls through
                // the bridge.
                is64bit = true;
            }
            // Logs "True" or "False" for the chosen mode.
            Console.WriteLine(is64bit.ToString());
            //if this is 64 bit creditline use socket communication
            if (is64bit)
            {
                // As in the first constructor, a failed start or connect only leaves
                // isBridgeOnline false.
                try
                {
                    //make sure bridge is started
                    ensurebridgestarted();

                    //init socket
                    isBridgeOnline = initsocket();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ClcApi2: Exception=" + ex.ToString());
                }

                // Sends the caller's names in the first two slots and leaves the third empty, for
                // example "|clcInit|CLI0002|SVR0002||".
                init(clientName, serverName);
            }
            else //32 bit creditline use dll directly
            {
                // The output buffer is needed only on this path, because the bridge returns
                // strings in its reply.
                m_strBuffer = new StringBuilder(512);
                hObj = 0;
                // hObj was just set to 0, so init's guard lets clcInit run and store the new
                // handle.
                init(clientName, serverName);
            }
        }

        /// <summary>
        /// creditline constructor
        /// </summary>
        /// <param name="clientName"></param>
        /// <param name="serverName"></param>
        /// <param name="isDistributional"></param>
        public ClcApi(string clientName, string serverName, bool isDistributional)
        {
            //creditline bit check
            is64bit = Is64BitCreditline();
            // Unlike the other two constructors, this one reads the mode from the Is64BitPlatform
            // key in ClcCs.ini instead of the processor width. A 64-bit machine without YES in
            // that file therefore calls the DLL directly.
            Console.WriteLine(is64bit.ToString());
            //if this is 64 bit creditline use socket communication
            if (is64bit)
            {
                // Same guarded bridge start and connect as the other constructors.
                try
                {
                    //make sure bridge is started
                    ensurebridgestarted();

                    //init socket
                    isBridgeOnline = initsocket();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ClcApi3: Exception=" + ex.ToString());
                }

                // init2 sends isDistributional as the text "True" or "False" in the third slot.
                init2(clientName, serverName, isDistributional);
            }
            else //32 bit creditline use dll directly
            {
                // In-process setup matches the other constructors, so init2's zero-handle guard
                // lets clcInit2 run.
                m_strBuffer = new StringBuilder(512);
                hObj = 0;
                init2(clientName, serverName, isDistributional);
            }
        }

        /// <summary>
        /// distructor
        /// </summary>
        ~ClcApi()
        {
            // Runs on the garbage collector's finalizer thread. On the bridge path, term first
            // ends the session through the bridge and only then is the socket shut down.
            // Exceptions are swallowed, because an exception escaping a finalizer ends the
            // process.
            if(is64bit)
            {
                try
                {
                    term();
                    // closesocket throws when m_Socket is null or was never connected, for example
                    // after a failed construction. The catch below covers that case.
                    closesocket();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("~ClcApi: Exception=" + ex.ToString());
                }
            }
            else
            {
                // On the DLL path, term does its own exception handling and zeroes hObj, so no
                // catch is needed here.
                term();
            }
        }

        /// <summary>
        /// 訪uGET OS位數
        /// </summary>
        /// <returns></returns>
        public static int GetOSBit()
        {
            // Asks WMI for the processor's address width. The first two constructors call it to
            // choose between the bridge and the DLL.
            Console.WriteLine("GetOSBit");
            try
            {
                // Stays empty if the query returns no processors. int.Parse then throws into the
                // catch below, which gives 32.
                string address = string.Empty;

                // Default connection options use the current process's credentials for the local
                // WMI connection.
                ConnectionOptions oConn = new ConnectionOptions();
                // Scope on the local machine, where the Win32_Processor query runs.
                ManagementScope oMs = new ManagementScope("\\\\localhost", oConn);
                //取得CPU的AddressWidth
                ObjectQuery oQuery = new ObjectQuery("select AddressWidth from Win32_Processor");
                //執行查詢
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
                // Get executes the query and returns one management object per processor the
                // system reports.
                ManagementObjectCollection oCollection = oSearcher.Get();
                // With several processor objects, each pass overwrites address, so the value
                // returned is the last one enumerated.
                foreach (ManagementObject oItem in oCollection)
                {
                    // AddressWidth is read as text and parsed after the loop. For example "64"
                    // becomes 64, which the constructors treat as the bridge path.
                    address = oItem["AddressWidth"].ToString();
                    Console.WriteLine("AddressWidth");
                    Console.WriteLine(address);
                }

                // Throws FormatException on an empty string, which the catch turns into 32.
                return int.Parse(address);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // Any failure, including WMI being unavailable, falls back to 32 and so to
                // in-process DLL calls.
                return 32;
            }
        }

        /// <summary>
        /// 我GET訪uini設訪u
        /// </summary>
        /// <returns></returns>
        private bool Is64BitCreditline()
        {
            // Looks for ClcCs.ini in the process's current working directory, not the assembly
            // folder. The result therefore depends on where the host process was started.
            string strFilePath = Directory.GetCurrentDirectory() + "\\ClcCs.ini";
            // Room for 8 characters including the terminator, which fits "YES" or "NO". A longer
            // value comes back cut to 7 characters.
            StringBuilder temp = new StringBuilder(8);
            // A missing file, section or key yields the default "NO", which means in-process
            // calls.
            GetPrivateProfileString("SetUp", "Is64BitPlatform", "NO", temp, 8, strFilePath);
            // The comparison is exact and case-sensitive: "YES" selects the bridge, while "yes" or
            // "YES " with a trailing space do not.
            if (temp.ToString().Equals("YES"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 我訪uensure bridge.exe端slart
        /// </summary>
        /// <returns></returns>
        private bool ensurebridgestarted()
        {
            //check if we have process already
            if (Process.GetProcessesByName("Bridge").Length > 0)
            {
                // Any running process named Bridge counts as started, whichever folder it came
                // from. Matching the name is the only check made.
                return true;
            }

            //we dont have process,we need start it now
            ProcessStartInfo startInfo = new ProcessStartInfo("Bridge.exe");
            // Uses the application's base directory as working directory, so Bridge.exe starts
            // where the host's own files are, not in the current directory.
            startInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Launches the bridge. The constructors ignore this method's result, and initsocket's
            // connect retries give the new process time to start listening.
            Process proc = Process.Start(startInfo);
            // A process that has already exited right after the start is reported as a failure.
            if(proc.HasExited)
            {
                return false;
            }
            // A process that is still running counts as started, even if it is not listening on
            // port 911 yet.
            return true;
        }
        
        /// <summary>
        /// 我GET訪usocket訪ubridge.exe端slinit
        /// </summary>
        /// <returns></returns>
        private bool initsocket()
        {
            // A new IPv4 TCP socket each time this runs. It is kept in m_Socket for socketcomm and
            // closesocket.
            m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The bridge is expected on loopback port 911. A different port would need changes to
            // both this endpoint and the bridge.
            m_IPEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 911);
            try
            {
                // A refused or failed connect returns false, which leaves isBridgeOnline false for
                // the life of this object. A freshly started bridge may not listen yet, so a
                // refused connect is tried again for up to five seconds first.
                for (int tries = 1; !m_Socket.Connected; tries++)
                {
                    try
                    {
                        // Connect blocks until the bridge accepts or refuses. Once Connected turns
                        // true, the loop condition ends the retries.
                        m_Socket.Connect(m_IPEndPoint);
                    }
                    catch (SocketException) when (tries < 50)
                    {
                        // The when filter retries tries 1 to 49, each after 100 ms, which is about
                        // 4.9 seconds in all. The failure on try 50 does not match the filter, so
                        // it reaches the outer catch.
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
            catch (SocketException se)
            {
                Console.WriteLine("unable to connect to server");
                Console.WriteLine(se.ToString());
                // isBridgeOnline becomes false from this result, and socketcomm refuses to send
                // for the life of the object.
                return false;
            }
            // Blocks until the bridge sends its first message after connecting. Only that one
            // segment, up to the 1024-byte buffer, is read and logged. It must be consumed here so
            // it is not taken as the reply to the first request.
            int receive = m_Socket.Receive(data);
            Console.WriteLine(Encoding.ASCII.GetString(data, 0, receive));
            // The greeting was received, so the connection counts as online.
            return true;
        }

        /// <summary>
        /// 我訪uGET訪usocket訪ubridge.exe端slstart
        /// </summary>
        private void closesocket()
        {
            // Shutdown stops sending and receiving before Close releases the socket. On a null or
            // unconnected socket these calls throw, which the finalizer catches.
            m_Socket.Shutdown(SocketShutdown.Both);
            m_Socket.Close();
        }

        //正則式訪u"<>&'解6F$@!%ࡻ
        //正則表達x中:
        //    * . ? + $ ^ [ ] ( ) { } | / 是巘r兗
        //    ‰Ʒ\^ 有特ʞ涵x,需要用\^違用意q(俚:\^% 表示\%q個符ʊ)
        // 字ጯ
        //0x09 水平Ļ表訪u
        //0x0A q行
        //0x0D 回訪u
        //U+0020 - U+D7FF
        //U+E000 - U+FFFD
        //U+10000 - U+10FFFF
        /// <summary>
        /// 我GET訪u字ጯ訪u"<>&'解6F$@!%ఽ
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string CleanInvalidXmlChars(string text)
        {
            //正規表達式, 它去除無效的unicode字符
            // \x takes two hex digits, so wider values are written \u, and U+10000 - U+10FFFF
            // stand in a .NET string as surrogate pairs.
            string re = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]";
            // Deletes every character outside the allowed set rather than replacing it. For a
            // bridge reply "1500" followed by its NUL terminator, the NUL goes and "1500" remains.
            // Other control characters below 0x20, apart from tab, line feed and carriage return,
            // vanish the same way, as do U+FFFE and U+FFFF.
            return System.Text.RegularExpressions.Regex.Replace(text, re, "");
        }

        /// <summary>
        /// socketcomm method
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <returns></returns>
        private int socketcomm(string funcname, string param1, string param2, string param3)
        {
            // A fresh 512-character builder for each call. It grows if the parameters are longer.
            m_bitBuffer = new StringBuilder(512);
            //we need funcname
            if (funcname.Trim() != null)
            {
                // Frame layout: a leading pipe, then the function name and three parameters, each
                // followed by a pipe.
                m_bitBuffer.Append("|");
                m_bitBuffer.Append(funcname);
            }
            else
            {
                closesocket();
                return COMM_ERROR_NOPARAM;
            }
            // A null parameter appends nothing, so unused slots become empty fields. For example
            // getVersion sends "|clcGetVersion||||" and pinpadRequestEntry("4111", 500, false)
            // sends "|clcPinpadRequestEntry|4111|500|False|".
            m_bitBuffer.Append("|");
            m_bitBuffer.Append(param1);
            m_bitBuffer.Append("|");
            m_bitBuffer.Append(param2);
            m_bitBuffer.Append("|");
            m_bitBuffer.Append(param3);
            m_bitBuffer.Append("|");

            // stringdata is emptied first, so a getter never parses an earlier reply. When the
            // bridge is offline nothing is sent and COMM_ERROR_SOCKETERR is returned.
            stringdata = "";
            if (isBridgeOnline)
            {
                try
                {
                    // ASCII encoding turns each non-ASCII character into '?', so accented or CJK
                    // text in a parameter reaches the bridge altered.
                    m_Socket.Send(Encoding.ASCII.GetBytes(m_bitBuffer.ToString()));
                    // Zeroes the whole buffer, including any part enlarged by an earlier long
                    // reply, before this reply is read.
                    Array.Clear(data, 0, data.Length);
                    // Receives until the NUL byte that ends each reply, so a reply longer than the
                    // buffer or split into several segments is read whole.
                    int receive = 0;
                    do
                    {
                        // When the bytes read so far fill the buffer without ending in NUL, the
                        // buffer doubles before the next read. For example, a 1500-byte reply
                        // fills all 1024 bytes first; data then becomes 2048 bytes, and the
                        // remaining 476 bytes, ending in NUL, finish the loop. The larger buffer
                        // stays for later calls.
                        if (receive == data.Length)
                            Array.Resize(ref data, data.Length * 2);
                        // Reads into the free space after the bytes already received, so segments
                        // join in arrival order.
                        int receivePart = m_Socket.Receive(data, receive, data.Length - receive, SocketFlags.None);
                        // Zero bytes means the bridge closed the connection before sending the
                        // NUL. It is turned into a SocketException so the catch below returns
                        // COMM_ERROR_SOCKETERR with stringdata still empty.
                        if (receivePart == 0)
                            throw new SocketException((int)SocketError.ConnectionReset);
                        // The loop checks only the last byte received, so a reply ends when a
                        // segment finishes with the NUL.
                        receive += receivePart;
                    } while (data[receive - 1] != 0);
                    // Decodes only the bytes received, and CleanInvalidXmlChars strips the
                    // trailing NUL. ASCII decoding maps any byte above 0x7F to '?'.
                    stringdata = CleanInvalidXmlChars(Encoding.ASCII.GetString(data, 0, receive));
                }
                catch (SocketException ex)
                {
                    Console.WriteLine("socketcomm: Exception=" + ex.ToString());
                    // stringdata stays empty here. String getters then return "" and parsing
                    // getters throw FormatException.
                    return COMM_ERROR_SOCKETERR;
                }

            }
            else
            {
                // Nothing sets isBridgeOnline after construction, so once the first connect has
                // failed, every later call takes this branch.
                Console.WriteLine("Bridge is down,please check!");
                return COMM_ERROR_SOCKETERR;
            }
            // Success only means a complete reply arrived. Whether the reply itself reports an
            // error is left to the caller.
            return COMM_SUCCESS;
        }

        # region Import DLL

        # region 基本

        /// <summary>
        /// 初始化,失敗將會跳到Test mode
        /// </summary>
        /// <param name="clientName">Client名稱</param>
        /// <param name="serverName">Server名稱</param>
        public void init(string clientName, string serverName)
        {
            // Each wrapper from here on follows one pattern. With is64bit set, it names the DLL
            // export in a socketcomm frame and reads stringdata afterwards; otherwise it calls the
            // P/Invoke binding with hObj. Here the bridge path sends "|clcInit|CLI0001|SVR0001||"
            // for the default names and keeps no handle locally.
            if(is64bit)
            {
                socketcomm("clcInit", clientName, serverName, null);
            }
            else
            {
                // A second init on the DLL path does nothing while hObj is non-zero. Names passed
                // to it are ignored until term resets the handle.
                if (this.hObj == 0)
                {
                    // Stores the handle for every later in-process call. A result of 0 leaves the
                    // guard open, so the next init tries again.
                    hObj = clcInit(clientName, serverName);
                }
            }
        }

        /// <summary>
        /// 初始化,失敗將會return error code 10319
        /// </summary>
        /// <param name="clientName">Client名稱</param>
        /// <param name="serverName">Server名稱</param>
        /// <param name="isDistributional">上開了個DLL,N的true就GO</param>
        public void init2(string clientName, string serverName, bool isDistributional)
        {
            // isDistributional travels as "True" or "False", for example
            // "|clcInit2|CLI0001|SVR0001|True|".
            if (is64bit)
            {
                socketcomm("clcInit2", clientName, serverName, isDistributional.ToString());
            }
            else
            {
                // Same guard as init: a handle from either init or init2 blocks a new one.
                if (this.hObj == 0)
                {
                    // The returned handle replaces 0 in hObj and is used by each later DLL call.
                    hObj = clcInit2(clientName, serverName, isDistributional);
                }
            }
        }

        /// <summary>
        /// 結束物件連接,可傳回值判定是否結束
        /// </summary>
        public void term()
        {
            // Sends "|clcTerm||||". The bridge ends the session on its side, and no local field
            // changes.
            if(is64bit)
            {
                socketcomm("clcTerm", null, null, null);
            }
            else
            {
                try
                {
                    // Skips the call when no handle is held. term can therefore run twice, for
                    // example from user code and then from the finalizer, without a second
                    // clcTerm.
                    if (this.hObj != 0)
                    {
                        clcTerm(this.hObj);
                    }
                }
                catch (Exception ex)
                {
                    // A failure inside clcTerm is only logged, so term does not throw on this
                    // path.
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Zeroing in finally marks the handle released even when clcTerm threw, which
                    // reopens init's guard.
                    this.hObj = 0;
                }
            }
        }

        #endregion

        #region dll

        /// <summary>
        /// 重rloaddll,設置refer路徑
        /// </summary>
        public void reload()
        {
            // reload returns nothing on either path, so the bridge reply is never read and is
            // overwritten by the next call.
            if (is64bit)
            {
                socketcomm("clcReload", null, null, null);
            }
            else
            {
                // Passes whatever hObj holds, which is 0 when init has not produced a handle.
                clcReload(hObj);
            }
        }

        /// <summary>
        /// 000下D試
        /// </summary>
        /// <param name="nTest"></param>
        /// <returns></returns>
        public int test(int nTest)
        {
            // The bridge returns the integer as text, so "3" parses to 3. When socketcomm failed,
            // stringdata is empty and int.Parse throws FormatException to the caller.
            if(is64bit)
            {
                socketcomm("clcTest", nTest.ToString(), null, null);
                return int.Parse(stringdata);
            }
            return clcTest(this.hObj, nTest);
        }

        /// <summary>
        /// Getdllversion
        /// </summary>
        /// <returns></returns>
        public int getVersion()
        {
            if (is64bit)
            {
                // Carries no parameters. The reply is the version number as decimal text.
                socketcomm("clcGetVersion", null, null, null);
                return int.Parse(stringdata);
            }
            // No handle is passed, so this works on the DLL path even while hObj is 0.
            return clcGetVersion();
        }

        /// <summary>
        /// 更新Client Name
        /// </summary>
        /// <param name="clientName"></param>
        public void setClientName(string clientName)
        {
            // The name goes in the first slot, for example "|clcSetClientName|CLI0002|||". Its
            // content is not checked.
            if(is64bit)
            {
                socketcomm("clcSetClientName", clientName, null, null);
            }
            else
            {
                clcSetClientName(hObj, clientName);
            }
        }

        /// <summary>
        /// 更新Server Name
        /// </summary>
        /// <param name="serverName"></param>
        public void setServerName(string serverName)
        {
            // Changes the server name on the live session. init does not run again, and its guard
            // would ignore new names anyway.
            if(is64bit)
            {
                socketcomm("clcSetServerName", serverName, null, null);
            }
            else
            {
                clcSetServerName(hObj, serverName);
            }
        }

        /// <summary>
        /// 更新journal路徑名稱
        /// </summary>
        /// <param name="journalDir"></param>
        public void setJournalDir(string journalDir)
        {
            // The path is ASCII-encoded on the bridge path, so characters outside ASCII arrive as
            // '?'.
            if(is64bit)
            {
                socketcomm("clcSetJournalDir", journalDir, null, null);
            }
            else
            {
                clcSetJournalDir(hObj, journalDir);
            }
        }

        /// <summary>
        /// 更新messages路徑名稱
        /// </summary>
        /// <param name="messageDir"></param>
        public void setMessageDir(string messageDir)
        {
            // Same single-string pattern as setJournalDir, with the directory in the first slot.
            if(is64bit)
            {
                socketcomm("clcSetMessageDir", messageDir, null, null);
            }
            else
            {
                clcSetMessageDir(hObj, messageDir);
            }
        }

        /// <summary>
        /// 更新Station ID
        /// </summary>
        /// <param name="stationId"></param>
        public void setStationId(ushort stationId)
        {
            // A ushort from 0 to 65535 sent in decimal, for example 12 as "12". getStationId reads
            // it back with ushort.Parse.
            if(is64bit)
            {
                socketcomm("clcSetStationId", stationId.ToString(), null, null);
            }
            else
            {
                clcSetStationId(hObj, stationId);
            }
        }

        /// <summary>
        /// 設置timeout(ms)
        /// </summary>
        /// <param name="timeout"></param>
        public void setTimeout(uint timeout)
        {
            // The existing summary says milliseconds. The value travels unchanged, for example
            // 30000 as "30000", and the DLL path passes it as a 32-bit unsigned integer.
            if(is64bit)
            {
                socketcomm("clcSetTimeout", timeout.ToString(), null, null);
            }
            else
            {
                clcSetTimeout(hObj, timeout);
            }
        }

        /// <summary>
        /// 取得Client Name
        /// </summary>
        /// <returns></returns>
        public string getClientName()
        {
            // On the bridge path the reply text is returned as is, or "" if the bridge was
            // unreachable. On the DLL path the native string is copied into a new managed string,
            // and a zero pointer gives null.
            if (is64bit)
            {
                socketcomm("clcGetClientName", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetClientName(this.hObj));
        }

        /// <summary>
        /// 取得Server Name
        /// </summary>
        /// <returns></returns>
        public string getServerName()
        {
            // Same two outcomes as getClientName: the reply text, or a copy of the DLL's string.
            if (is64bit)
            {
                socketcomm("clcGetServerName", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetServerName(this.hObj));
        }

        /// <summary>
        /// 取得journal路徑名稱
        /// </summary>
        /// <returns></returns>
        public string getJournalDir()
        {
            // Returns text without conversion, so the directory comes back exactly as the reply or
            // the DLL holds it.
            if (is64bit)
            {
                socketcomm("clcGetJournalDir", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetJournalDir(this.hObj));
        }

        /// <summary>
        /// 取得message路徑名稱
        /// </summary>
        /// <returns></returns>
        public string getMessageDir()
        {
            // Same string-getter pattern as getJournalDir.
            if (is64bit)
            {
                socketcomm("clcGetMessageDir", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetMessageDir(this.hObj));
        }

        /// <summary>
        /// 取得Merchant ID
        /// </summary>
        /// <returns></returns>
        public string getMerchantId()
        {
            // No number conversion happens, so the merchant id keeps its exact characters, leading
            // zeros included.
            if (is64bit)
            {
                socketcomm("clcGetMerchantId", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetMerchantId(this.hObj));
        }

        /// <summary>
        /// 取得ScanType
        /// </summary>
        /// <returns></returns>
        public uint getScanType()
        {
            // uint.Parse accepts digits only. An empty reply or a minus sign throws, and a value
            // above 4294967295 throws OverflowException.
            if (is64bit)
            {
                socketcomm("clcGetScanType", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetScanType(hObj);
        }

        /// <summary>
        /// 取得Station ID
        /// </summary>
        /// <returns></returns>
        public ushort getStationId()
        {
            // ushort.Parse throws OverflowException for a reply above 65535, such as "70000".
            if (is64bit)
            {
                socketcomm("clcGetStationId", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetStationId(hObj);
        }

        /// <summary>
        /// 取得timeout(ms)
        /// </summary>
        /// <returns></returns>
        public uint getTimeout()
        {
            // Parsed as uint, the same width the setter sends.
            if (is64bit)
            {
                socketcomm("clcGetTimeout", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetTimeout(hObj);
        }

        /// <summary>
        /// 取得DLL instance ID
        /// </summary>
        /// <returns></returns>
        public uint getInstanceId()
        {
            // The instance id comes back as decimal text on the bridge path and is parsed into a
            // uint.
            if (is64bit)
            {
                socketcomm("clcGetInstanceId", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetInstanceId(hObj);
        }

        /// <summary>
        /// 設置Log直接
        /// </summary>
        /// <param name="dir"></param>
        public void setLogDir(string dir)
        {
            // The directory goes in the first slot as ASCII text.
            if (is64bit)
            {
                socketcomm("clcSetLogDir", dir, null, null);
            }
            else
            {
                clcSetLogDir(hObj, dir);
            }
        }

        /// <summary>
        /// 取得Log直接
        /// </summary>
        /// <returns></returns>
        public string getLogDir()
        {
            // Returns the reply text or a copy of the DLL's string.
            if (is64bit)
            {
                socketcomm("clcGetLogDir", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetLogDir(hObj));
        }

        /// <summary>
        /// 設置Log級d
        /// </summary>
        /// <param name="level"></param>
        public void setLogLevel(ushort level)
        {
            // level is a ushort sent in decimal, for example 3 as "3".
            if (is64bit)
            {
                socketcomm("clcSetLogLevel", level.ToString(), null, null);
            }
            else
            {
                clcSetLogLevel(hObj, level);
            }
        }

        /// <summary>
        /// 取得Log級d
        /// </summary>
        /// <returns></returns>
        public ushort getLogLevel()
        {
            // Parsed as ushort, so the reply must stay between 0 and 65535.
            if (is64bit)
            {
                socketcomm("clcGetLogLevel", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetLogLevel(hObj);
        }

        /// <summary>
        /// 更新Merchant索引
        /// </summary>
        /// <param name="merchantIndex"></param>
        public void setMerchantIndex(ushort merchantIndex)
        {
            // Sent as decimal text. getMerchantIndex reads the same number back.
            if (is64bit)
            {
                socketcomm("clcSetMerchantIndex", merchantIndex.ToString(), null, null);
            }
            else
            {
                clcSetMerchantIndex(hObj, merchantIndex);
            }
        }

        /// <summary>
        /// 更新InvoiceID
        /// </summary>
        /// <param name="invoiceId"></param>
        public void setInvoiceId(uint invoiceId)
        {
            // invoiceId is a uint, so values above 4294967295 cannot be set here. setInvoiceNum
            // takes a string instead.
            if (is64bit)
            {
                socketcomm("clcSetInvoiceId", invoiceId.ToString(), null, null);
            }
            else
            {
                clcSetInvoiceId(hObj, invoiceId);
            }
        }

        /// <summary>
        /// 更新Operator ID
        /// </summary>
        /// <param name="operatorId"></param>
        public void setOperatorId(ushort operatorId)
        {
            // A ushort in decimal text in the first slot.
            if (is64bit)
            {
                socketcomm("clcSetOperatorId", operatorId.ToString(), null, null);
            }
            else
            {
                clcSetOperatorId(hObj, operatorId);
            }
        }

        /// <summary>
        /// 更新Table Number
        /// </summary>
        /// <param name="tableNum"></param>
        public void setTableNum(ushort tableNum)
        {
            // Numeric table number. setTableNumString is the string alternative.
            if (is64bit)
            {
                socketcomm("clcSetTableNum", tableNum.ToString(), null, null);
            }
            else
            {
                clcSetTableNum(hObj, tableNum);
            }
        }

        /// <summary>
        /// 更新Account Number
        /// </summary>
        /// <param name="accountNum"></param>
        public void setAccountNum(string accountNum)
        {
            // Passed as text, and its characters are not filtered or checked here.
            if (is64bit)
            {
                socketcomm("clcSetAccountNum", accountNum, null, null);
            }
            else
            {
                clcSetAccountNum(hObj, accountNum);
            }
        }

        /// <summary>
        /// 更新Expire Date
        /// </summary>
        /// <param name="expDate"></param>
        public void setExpDate(ushort expDate)
        {
            // A single packed ushort. setExpDate2, or setExpYear together with setExpMonth, are
            // the other expiry setters.
            if (is64bit)
            {
                socketcomm("clcSetExpDate", expDate.ToString(), null, null);
            }
            else
            {
                clcSetExpDate(hObj, expDate);
            }
        }

        /// <summary>
        /// 更新Expire Date
        /// </summary>
        /// <param name="expYear"></param>
        /// <param name="expMonth"></param>
        public void setExpDate2(ushort expYear, ushort expMonth)
        {
            // Year goes in the first slot and month in the second, matching the order of
            // clcSetExpDate2's parameters.
            if (is64bit)
            {
                socketcomm("clcSetExpDate2", expYear.ToString(), expMonth.ToString(), null);
            }
            else
            {
                clcSetExpDate2(hObj, expYear, expMonth);
            }
        }

        /// <summary>
        /// 更新Track Data
        /// </summary>
        /// <param name="trackData"></param>
        public void setTrackData(string trackData)
        {
            // The track text goes in the first slot unchanged, apart from ASCII encoding.
            if (is64bit)
            {
                socketcomm("clcSetTrackData", trackData, null, null);
            }
            else
            {
                clcSetTrackData(hObj, trackData);
            }
        }

        /// <summary>
        /// 更新Expire Year
        /// </summary>
        /// <param name="expYear"></param>
        public void setExpYear(ushort expYear)
        {
            // One of the split expiry setters, sent as a decimal ushort.
            if (is64bit)
            {
                socketcomm("clcSetExpYear", expYear.ToString(), null, null);
            }
            else
            {
                clcSetExpYear(hObj, expYear);
            }
        }

        /// <summary>
        /// 更新Expire Month
        /// </summary>
        /// <param name="expMonth"></param>
        public void setExpMonth(ushort expMonth)
        {
            // Pairs with setExpYear; each sends its own decimal ushort.
            if (is64bit)
            {
                socketcomm("clcSetExpMonth", expMonth.ToString(), null, null);
            }
            else
            {
                clcSetExpMonth(hObj, expMonth);
            }
        }

        /// <summary>
        /// 設置為手d輸入的CNP
        /// </summary>
        /// <param name="cardNotPresent"></param>
        public void setCardNotPresent(bool cardNotPresent)
        {
            // bool.ToString gives "True" or "False", and that text is what the bridge receives.
            if (is64bit)
            {
                socketcomm("clcSetCardNotPresent", cardNotPresent.ToString(), null, null);
            }
            else
            {
                clcSetCardNotPresent(hObj, cardNotPresent);
            }
        }

        /// <summary>
        /// 設置Card Verifivation routine ode
        /// </summary>
        /// <param name="cvcNum"></param>
        public void setCVCNum(ushort cvcNum)
        {
            // A ushort keeps no leading zeros: 12 is sent as "12", and the text "012" cannot be
            // represented here.
            if (is64bit)
            {
                socketcomm("clcSetCVCNum", cvcNum.ToString(), null, null);
            }
            else
            {
                clcSetCVCNum(hObj, cvcNum);
            }
        }

        /// <summary>
        /// 設置AVS Address
        /// </summary>
        /// <param name="avsData"></param>
        public void setAVSData(string avsData)
        {
            // Address text in the first slot.
            if (is64bit)
            {
                socketcomm("clcSetAVSData", avsData, null, null);
            }
            else
            {
                clcSetAVSData(hObj, avsData);
            }
        }

        /// <summary>
        /// 設置AVS ZipCode
        /// </summary>
        /// <param name="avsZip"></param>
        public void setAVSZip(string avsZip)
        {
            // Zip text in the first slot. As a string it keeps leading zeros and letters.
            if (is64bit)
            {
                socketcomm("clcSetAVSZip", avsZip, null, null);
            }
            else
            {
                clcSetAVSZip(hObj, avsZip);
            }
        }

        /// <summary>
        /// e設置Account Type
        /// </summary>
        /// <param name="accountType"></param>
        public void setAccountType(ushort accountType)
        {
            // A ushort account type sent in decimal.
            if (is64bit)
            {
                socketcomm("clcSetAccountType", accountType.ToString(), null, null);
            }
            else
            {
                clcSetAccountType(hObj, accountType);
            }
        }

        /// <summary>
        /// 設置DEBIT PIN block
        /// </summary>
        /// <param name="pinBlock"></param>
        public void setPINBlock(string pinBlock)
        {
            // The PIN block text goes in the first slot unchanged, apart from ASCII encoding.
            if (is64bit)
            {
                socketcomm("clcSetPINBlock", pinBlock, null, null);
            }
            else
            {
                clcSetPINBlock(hObj, pinBlock);
            }
        }
        /// <summary>
        /// Same single-string setter pattern, with the value in the first slot.
        /// </summary>
        public void setDUKPTValue(string dukptValue)
        {
            if (is64bit)
            {
                socketcomm("clcSetDUKPTValue", dukptValue, null, null);
            }
            else
            {
                clcSetDUKPTValue(hObj, dukptValue);
            }
        }
        /// <summary>
        /// Same single-string setter pattern as setDUKPTValue.
        /// </summary>
        public void setKeyPointer(string keyPointer)
        {
            if (is64bit)
            {
                socketcomm("clcSetKeyPointer", keyPointer, null, null);
            }
            else
            {
                clcSetKeyPointer(hObj, keyPointer);
            }
        }

        /// <summary>
        /// 設置MAC
        /// </summary>
        /// <param name="macData"></param>
        public void setMACData(string macData)
        {
            // MAC text in the first slot.
            if (is64bit)
            {
                socketcomm("clcSetMACData", macData, null, null);
            }
            else
            {
                clcSetMACData(hObj, macData);
            }
        }

        /// <summary>
        /// 設置checkInDate
        /// </summary>
        /// <param name="checkInDate"></param>
        public void setCheckInDate(uint checkInDate)
        {
            // A uint sent in decimal. No date-format check happens here.
            if (is64bit)
            {
                socketcomm("clcSetCheckInDate", checkInDate.ToString(), null, null);
            }
            else
            {
                clcSetCheckInDate(hObj, checkInDate);
            }
        }

        /// <summary>
        /// 設置checkOutDate
        /// </summary>
        /// <param name="checkOutDate"></param>
        public void setCheckOutDate(uint checkOutDate)
        {
            // Same uint pattern as setCheckInDate.
            if (is64bit)
            {
                socketcomm("clcSetCheckOutDate", checkOutDate.ToString(), null, null);
            }
            else
            {
                clcSetCheckOutDate(hObj, checkOutDate);
            }
        }

        /// <summary>
        /// 設置roomRate
        /// </summary>
        /// <param name="roomRate"></param>
        public void setRoomRate(int roomRate)
        {
            // An int, so a negative rate is sent with a minus sign, for example -100 as "-100".
            if (is64bit)
            {
                socketcomm("clcSetRoomRate", roomRate.ToString(), null, null);
            }
            else
            {
                clcSetRoomRate(hObj, roomRate);
            }
        }

        /// <summary>
        /// 設置ProgramIndicator
        /// </summary>
        /// <param name="programIndicator"></param>
        public void setProgramIndicator(ushort programIndicator)
        {
            // A ushort sent in decimal.
            if (is64bit)
            {
                socketcomm("clcSetProgramIndicator", programIndicator.ToString(), null, null);
            }
            else
            {
                clcSetProgramIndicator(hObj, programIndicator);
            }
        }

        /// <summary>
        /// 設置extraCharges
        /// </summary>
        /// <param name="extraCharges"></param>
        public void setExtraCharges(string extraCharges)
        {
            // Extra charges are sent as one string, not as a number.
            if (is64bit)
            {
                socketcomm("clcSetExtraCharges", extraCharges, null, null);
            }
            else
            {
                clcSetExtraCharges(hObj, extraCharges);
            }
        }

        /// <summary>
        /// 設置Amount
        /// </summary>
        /// <param name="amount"></param>
        public void setAmount(int amount)
        {
            // amount is an int in whatever unit the DLL expects. For example 1500 goes out as
            // "|clcSetAmount|1500|||".
            if (is64bit)
            {
                socketcomm("clcSetAmount", amount.ToString(), null, null);
            }
            else
            {
                clcSetAmount(hObj, amount);
            }
        }

        /// <summary>
        /// 設置tip
        /// </summary>
        /// <param name="tip"></param>
        public void setTip(int tip)
        {
            // Same int pattern as setAmount, so a negative tip is sent with a minus sign.
            if (is64bit)
            {
                socketcomm("clcSetTip", tip.ToString(), null, null);
            }
            else
            {
                clcSetTip(hObj, tip);
            }
        }

        /// <summary>
        /// 設置taxAmount
        /// </summary>
        /// <param name="taxAmount"></param>
        public void setTaxAmount(int taxAmount)
        {
            // Same int pattern as setAmount.
            if (is64bit)
            {
                socketcomm("clcSetTaxAmount", taxAmount.ToString(), null, null);
            }
            else
            {
                clcSetTaxAmount(hObj, taxAmount);
            }
        }

        /// <summary>
        /// 設置CashBack Amount
        /// </summary>
        /// <param name="amount"></param>
        public void setCashBackAmount(int amount)
        {
            // Same int pattern as setAmount.
            if (is64bit)
            {
                socketcomm("clcSetCashBackAmount", amount.ToString(), null, null);
            }
            else
            {
                clcSetCashBackAmount(hObj, amount);
            }
        }

        /// <summary>
        /// 設置Surcharge Amount
        /// </summary>
        /// <param name="amount"></param>
        public void setSurchargeAmount(int amount)
        {
            // Same int pattern as setAmount.
            if (is64bit)
            {
                socketcomm("clcSetSurchargeAmount", amount.ToString(), null, null);
            }
            else
            {
                clcSetSurchargeAmount(hObj, amount);
            }
        }

        /// <summary>
        /// 設置RefundOrgTransDate 
        /// A helper API for Refund, the original transaction date
        /// </summary>
        /// <param name="nDate"></param>
        public void setRefundOrgTransDate(uint nDate)
        {
            // A uint in decimal, with no format check on this side.
            if (is64bit)
            {
                socketcomm("clcSetRefundOrgTransDate", nDate.ToString(), null, null);
            }
            else
            {
                clcSetRefundOrgTransDate(hObj, nDate);
            }
        }

        /// <summary>
        /// 設置RefundOrgTransTime         
        /// A helper API for Refund, the original transaction time
        /// </summary>
        /// <param name="timeWithSS"></param>
        public void setRefundOrgTransTime(uint timeWithSS)
        {
            // A uint in decimal. The parameter name says the time includes seconds.
            if (is64bit)
            {
                socketcomm("clcSetRefundOrgTransTime", timeWithSS.ToString(), null, null);
            }
            else
            {
                clcSetRefundOrgTransTime(hObj, timeWithSS);
            }
        }

        /// <summary>
        /// 設置RefundOrgtransTraceNum 
        ///        
        ///A helper API for Refund, the original transaction trace number
        ///     
        /// </summary>
        /// <param name="traceNum"></param>
        public void setRefundOrgTransTraceNum(string traceNum)
        {
            // The trace number goes as text, so leading zeros are kept.
            if (is64bit)
            {
                socketcomm("clcSetRefundOrgTransTraceNum", traceNum, null, null);
            }
            else
            {
                clcSetRefundOrgTransTraceNum(hObj, traceNum);
            }
        }

        /// <summary>
        /// 設置Level 3 ProductId
        /// </summary>
        /// <param name="format"></param>
        /// <param name="quantity"></param>
        /// <param name="productId"></param>
        public void addProductId(ushort format, ushort quantity, string productId)
        {
            // Fills all three slots: format, quantity, then product id. For example (1, 2, "A100")
            // sends "|clcAddProductId|1|2|A100|".
            if (is64bit)
            {
                socketcomm("clcAddProductId", format.ToString(), quantity.ToString(), productId);
            }
            else
            {
                clcAddProductId(hObj, format, quantity, productId);
            }
        }

        /// <summary>
        /// 設置Level 3 PRODUCTIDS
        /// </summary>
        /// <param name="productIds"></param>
        public void setProductIds(string productIds)
        {
            // The whole product list goes in one slot as a single string.
            if (is64bit)
            {
                socketcomm("clcSetProductIds", productIds, null, null);
            }
            else
            {
                clcSetProductIds(hObj, productIds);
            }
        }

        /// <summary>
        /// 設置Payment Type
        /// </summary>
        /// <param name="paymentType"></param>
        public void setPaymentType(ushort paymentType)
        {
            // A ushort sent in decimal.
            if(is64bit)
            {
                socketcomm("clcSetPaymentType", paymentType.ToString(), null, null);
            }
            else
            {
                clcSetPaymentType(hObj, paymentType);
            }
        }

        /// <summary>
        /// Set guest count. The guest count is used for EBT transaction.
        /// </summary>
        /// <param name="guestCount"></param>
        public void setGuestCount(ushort guestCount)
        {
            // A ushort sent in decimal.
            if (is64bit)
            {
                socketcomm("clcSetGuestCount", guestCount.ToString(), null, null);
            }
            else
            {
                clcSetGuestCount(hObj, guestCount);
            }
        }

        /// <summary>
        /// 取得Merchant索引
        /// </summary>
        /// <returns></returns>
        public ushort getMerchantIndex()
        {
            // Parsed as ushort from the reply; an empty reply throws FormatException.
            if (is64bit)
            {
                socketcomm("clcGetMerchantIndex", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetMerchantIndex(hObj);
        }

        /// <summary>
        /// 取得invoice ID
        /// </summary>
        /// <returns></returns>
        public uint getInvoiceId()
        {
            // Parsed as uint, the same width setInvoiceId sends.
            if (is64bit)
            {
                socketcomm("clcGetInvoiceId", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetInvoiceId(hObj);
        }

        /// <summary>
        /// 取得operator id
        /// </summary>
        /// <returns></returns>
        public ushort getOperatorId()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetOperatorId", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetOperatorId(hObj);
        }

        /// <summary>
        /// 取得table number
        /// </summary>
        /// <returns></returns>
        public ushort getTableNum()
        {
            // Parsed as ushort. A table number set through setTableNumString does not come back
            // through this text-to-number parse.
            if (is64bit)
            {
                socketcomm("clcGetTableNum", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetTableNum(hObj);
        }

        /// <summary>
        /// 取得卡x
        /// </summary>
        /// <returns></returns>
        public string getAccountNum()
        {
            // Returns the reply text or a copy of the DLL's string, with no masking applied here.
            if (is64bit)
            {
                socketcomm("clcGetAccountNum", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetAccountNum(hObj));
        }

        /// <summary>
        /// 取得卡片M2
        /// </summary>
        /// <returns></returns>
        public string getTrackData()
        {
            // Returns the track text as received.
            if (is64bit)
            {
                socketcomm("clcGetTrackData", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetTrackData(hObj));
        }

        /// <summary>
        /// 取得卡片至期日
        /// </summary>
        /// <returns></returns>
        public ushort getExpDate()
        {
            // Returns the packed ushort form, parsed from decimal text on the bridge path.
            if (is64bit)
            {
                socketcomm("clcGetExpDate", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetExpDate(hObj);
        }

        /// <summary>
        /// 取得卡片到期年
        /// </summary>
        /// <returns></returns>
        public ushort getExpYear()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetExpYear", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetExpYear(hObj);
        }

        /// <summary>
        /// 取得卡片到期月
        /// </summary>
        /// <returns></returns>
        public ushort getExpMonth()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetExpMonth", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetExpMonth(hObj);
        }

        /// <summary>
        /// 取得卡片CVC
        /// </summary>
        /// <returns></returns>
        public ushort getCVCNum()
        {
            // Returned as a number, so a value set as 12 reads back as 12, with no leading zero.
            if (is64bit)
            {
                socketcomm("clcGetCVCNum", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetCVCNum(hObj);
        }

        /// <summary>
        /// 取得AVSData
        /// </summary>
        /// <returns></returns>
        public string getAVSData()
        {
            // Returns text from the reply or the DLL.
            if (is64bit)
            {
                socketcomm("clcGetAVSData", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetAVSData(hObj));
        }

        /// <summary>
        /// 取得AVSZip
        /// </summary>
        /// <returns></returns>
        public string getAVSZip()
        {
            // Returns text, so leading zeros are kept.
            if (is64bit)
            {
                socketcomm("clcGetAVSZip", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetAVSZip(hObj));
        }

        /// <summary>
        /// 取得卡片Account類型
        /// </summary>
        /// <returns></returns>
        public ushort getAccountType()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetAccountType", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetAccountType(hObj);
        }

        /// <summary>
        /// 取得PIN block
        /// </summary>
        /// <returns></returns>
        public string getPINBlock()
        {
            // Returns the PIN block text as received.
            if (is64bit)
            {
                socketcomm("clcGetPINBlock", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetPINBlock(hObj));
        }

        /// <summary>
        /// 取得MAC
        /// </summary>
        /// <returns></returns>
        public string getMACData()
        {
            // Returns the MAC text as received.
            if (is64bit)
            {
                socketcomm("clcGetMACData", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetMACData(hObj));
        }

        /// <summary>
        /// Calculate Encrpted MAC Data
        /// </summary>
        /// <returns></returns>
        public string getMACFieldData()
        {
            // Returns text from the reply or the DLL, with no processing on this side.
            if (is64bit)
            {
                socketcomm("clcGetMACFieldData", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetMACFieldData(hObj));
        }

        /// <summary>
        /// Get MAC KEY
        /// </summary>
        /// <returns></returns>
        public string getMACKey()
        {
            // Same string-getter pattern.
            if (is64bit)
            {
                socketcomm("clcGetMACKey", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetMACKey(hObj));
        }

        /// <summary>
        /// Get Field KEY
        /// </summary>
        /// <returns></returns>
        public string getFieldKey()
        {
            // Same string-getter pattern.
            if (is64bit)
            {
                socketcomm("clcGetFieldKey", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetFieldKey(hObj));
        }

        /// <summary>
        /// Get PIN KEY
        /// </summary>
        /// <returns></returns>
        public string getPINKey()
        {
            // Same string-getter pattern.
            if (is64bit)
            {
                socketcomm("clcGetPINKey", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetPINKey(hObj));
        }

        /// <summary>
        /// 取得Amount
        /// </summary>
        /// <returns></returns>
        public int getAmount()
        {
            // int.Parse accepts a leading minus, so a negative amount such as "-250" parses to
            // -250.
            if (is64bit)
            {
                socketcomm("clcGetAmount", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetAmount(hObj);
        }

        /// <summary>
        /// 取得totalAmount
        /// </summary>
        /// <returns></returns>
        public int getTotalAmount()
        {
            // Parsed as int, like getAmount.
            if (is64bit)
            {
                socketcomm("clcGetTotalAmount", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetTotalAmount(hObj);
        }

        /// <summary>
        /// 取得tip
        /// </summary>
        /// <returns></returns>
        public int getTip()
        {
            // Parsed as int.
            if (is64bit)
            {
                socketcomm("clcGetTip", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetTip(hObj);
        }

        /// <summary>
        /// 取得taxAmount
        /// </summary>
        /// <returns></returns>
        public int getTaxAmount()
        {
            // Parsed as int.
            if (is64bit)
            {
                socketcomm("clcGetTaxAmount", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetTaxAmount(hObj);
        }

        /// <summary>
        /// 取得AuthDate
        /// </summary>
        /// <returns></returns>
        public uint getAuthDate()
        {
            // A uint parsed from the reply. Any date encoding is left to the caller.
            if (is64bit)
            {
                socketcomm("clcGetAuthDate", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetAuthDate(hObj);
        }

        /// <summary>
        /// 取得AuthTime
        /// </summary>
        /// <returns></returns>
        public uint getAuthTime()
        {
            // A uint parsed from the reply.
            if (is64bit)
            {
                socketcomm("clcGetAuthTime", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetAuthTime(hObj);
        }

        /// <summary>
        /// 取得TraceNumber
        /// </summary>
        /// <returns></returns>
        public string getTraceNumber()
        {
            // Trace numbers come back as text, so leading zeros are kept.
            if (is64bit)
            {
                socketcomm("clcGetTraceNumber", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetTraceNumber(hObj));
        }

        /// <summary>
        /// 取得Card Code
        /// </summary>
        /// <returns></returns>
        public string getCardCode()
        {
            // Returns the card code text.
            if (is64bit)
            {
                socketcomm("clcGetCardCode", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCardCode(hObj));
        }

        /// <summary>
        /// 取得Level 3 PRODUCTIDS
        /// </summary>
        /// <returns></returns>
        public string getProductIds()
        {
            // Returns the product list as one string, in the same form setProductIds takes.
            if (is64bit)
            {
                socketcomm("clcGetProductIds", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetProductIds(hObj));
        }

        /// <summary>
        /// 取得Payment Type
        /// </summary>
        /// <returns></returns>
        public ushort getPaymentType()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetPaymentType", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetPaymentType(hObj);
        }

        /// <summary>
        /// 取得guestCount
        /// </summary>
        /// <returns></returns>
        public ushort getGuestCount()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetGuestCount", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetGuestCount(hObj);
        }

        /// <summary>
        /// 取得CardType
        /// </summary>
        /// <returns></returns>
        public ushort getCardType()
        {
            // A ushort card type, the same kind of value the batch and selection calls take as
            // cardType.
            if (is64bit)
            {
                socketcomm("clcGetCardType", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetCardType(hObj);
        }

        /// <summary>
        /// 取得顾客Boolean型態的設定值
        /// </summary>
        /// <param name="configType"></param>
        /// <returns></returns>
        public bool getConfigBoolean(ushort configType)
        {
            // Boolean.Parse accepts "True" or "true" in any case, with surrounding spaces, but
            // throws FormatException on "1" or an empty reply.
            if (is64bit)
            {
                socketcomm("clcGetConfigBoolean", configType.ToString(), null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetConfigBoolean(hObj, configType);
        }

        /// <summary>
        /// 取得設定檔的數字
        /// </summary>
        /// <param name="configType"></param>
        /// <returns></returns>
        public ushort getConfigInteger(ushort configType)
        {
            // Parsed as ushort, matching the DLL return width.
            if (is64bit)
            {
                socketcomm("clcGetConfigInteger", configType.ToString(), null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetConfigInteger(hObj, configType);
        }

        /// <summary>
        ///取得字串型態的設定檔資訊
        /// </summary>
        /// <param name="configType"></param>
        /// <returns></returns>
        public string getConfigString(ushort configType)
        {
            // configType goes in the first slot as decimal text.
            if (is64bit)
            {
                socketcomm("clcGetConfigString", configType.ToString(), null, null);
                return stringdata;
            }
            // m_strBuffer is the DLL's output buffer, and the returned pointer is what gets
            // converted. The buffer keeps the text until another call reuses it.
            return Marshal.PtrToStringAnsi(clcGetConfigString(hObj, configType, m_strBuffer));
        }

        /// <summary>
        /// 取得離線旗標
        /// </summary>
        /// <returns></returns>
        public bool getOfflineFlag()
        {
            // Parsed with Boolean.Parse, so the reply must be "True" or "False".
            if (is64bit)
            {
                socketcomm("clcGetOfflineFlag", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetOfflineFlag(hObj);
        }

        /// <summary>
        /// 設置離線旗標
        /// </summary>
        public void setOfflineFlag()
        {
            // Takes no value; the request is "|clcSetOfflineFlag||||".
            if(is64bit)
            {
                socketcomm("clcSetOfflineFlag", null, null, null);
            }
            else
            {
                clcSetOfflineFlag(hObj);                
            }

        }

        /// <summary>
        /// 開啟網頁付款功能
        /// </summary>
        public void setIsPrevaluedFlag()
        {
            // A flag setter with no value, so all three slots stay empty.
            if (is64bit)
            {
                socketcomm("clcSetIsPrevaluedFlag", null, null, null);
            }
            else
            {
                clcSetIsPrevaluedFlag(hObj);
            }
        }

        /// <summary>
        /// setIsCommercialCardFlag
        /// </summary>
        public void setIsCommercialCardFlag()
        {
            // A flag setter with no value.
            if (is64bit)
            {
                socketcomm("clcSetIsCommercialCardFlag", null, null, null);
            }
            else
            {
                clcSetIsCommercialCardFlag(hObj);
            }
        }

        /// <summary>
        /// 開啟創見退款功能
        /// </summary>
        public void setIsReturnFlag()
        {
            // A flag setter with no value.
            if (is64bit)
            {
                socketcomm("clcSetIsReturnFlag", null, null, null);
            }
            else
            {
                clcSetIsReturnFlag(hObj);
            }
        }

        /// <summary>
        /// 設置顧客姓
        /// </summary>
        /// <param name="lastName"></param>
        public void setCustomerLastName(string lastName)
        {
            // Last name text in the first slot, ASCII-encoded on the bridge path.
            if(is64bit)
            {
                socketcomm("clcSetCustomerLastName", lastName, null, null);
            }
            else
            {
                clcSetCustomerLastName(hObj, lastName);
            }

        }

        /// <summary>
        /// 設置顧客名
        /// </summary>
        /// <param name="firstName"></param>
        public void setCustomerFirstName(string firstName)
        {
            // First name text in the first slot.
            if(is64bit)
            {
                socketcomm("clcSetCustomerFirstName", firstName, null, null);
            }
            else
            {
                clcSetCustomerFirstName(hObj, firstName);
            }
        }

        /// <summary>
        /// 設置顧客地址
        /// </summary>
        /// <param name="address"></param>
        public void setCustomerAddress(string address)
        {
            // Address text in the first slot.
            if (is64bit)
            {
                socketcomm("clcSetCustomerAddress", address, null, null);
            }
            else
            {
                clcSetCustomerAddress(hObj, address);
            }
        }

        /// <summary>
        /// 設置顧客城市
        /// </summary>
        /// <param name="city"></param>
        public void setCustomerCity(string city)
        {
            // City text in the first slot.
            if (is64bit)
            {
                socketcomm("clcSetCustomerCity", city, null, null);
            }
            else
            {
                clcSetCustomerCity(hObj, city);
            }
        }

        /// <summary>
        /// 設置顧客州縣
        /// </summary>
        /// <param name="state"></param>
        public void setCustomerState(string state)
        {
            // State text in the first slot.
            if (is64bit)
            {
                socketcomm("clcSetCustomerState", state, null, null);
            }
            else
            {
                clcSetCustomerState(hObj, state);
            }
        }

        /// <summary>
        /// 設置顧客國家
        /// </summary>
        /// <param name="country"></param>
        public void setCustomerCountry(string country)
        {
            // Country text in the first slot.
            if (is64bit)
            {
                socketcomm("clcSetCustomerCountry", country, null, null);
            }
            else
            {
                clcSetCustomerCountry(hObj, country);
            }
        }

        /// <summary>
        /// 設置郵遞區號
        /// </summary>
        /// <param name="zipCode"></param>
        public void setCustomerZipCode(string zipCode)
        {
            // Zip code text, so leading zeros are kept.
            if (is64bit)
            {
                socketcomm("clcSetCustomerZipCode", zipCode, null, null);
            }
            else
            {
                clcSetCustomerZipCode(hObj, zipCode);
            }
        }

        /// <summary>
        /// 設置顧客電話
        /// </summary>
        /// <param name="phoneNumber"></param>
        public void setCustomerPhoneNumber(string phoneNumber)
        {
            // Phone number as text, so formatting characters are kept.
            if (is64bit)
            {
                socketcomm("clcSetCustomerPhoneNumber", phoneNumber, null, null);
            }
            else
            {
                clcSetCustomerPhoneNumber(hObj, phoneNumber);
            }
        }

        /// <summary>
        /// 取回顧客姓
        /// </summary>
        /// <returns></returns>
        public string getCustomerLastName()
        {
            // On the DLL path the shared m_strBuffer is passed as the output buffer, and the
            // returned pointer, not the buffer, is converted.
            if (is64bit)
            {
                socketcomm("clcGetCustomerLastName", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCustomerLastName(this.hObj, m_strBuffer));
        }

        /// <summary>
        /// 取回顧客名
        /// </summary>
        /// <returns></returns>
        public string getCustomerFirstName()
        {
            // Same buffer-and-pointer pattern as getCustomerLastName.
            if (is64bit)
            {
                socketcomm("clcGetCustomerFirstName", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCustomerFirstName(this.hObj, m_strBuffer));
        }

        /// <summary>
        /// 取回顧客地址
        /// </summary>
        /// <returns></returns>
        public string getCustomerAddress()
        {
            // Same buffer-and-pointer pattern.
            if (is64bit)
            {
                socketcomm("clcGetCustomerAddress", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCustomerAddress(this.hObj, m_strBuffer));
        }

        /// <summary>
        /// 取回顧客城市
        /// </summary>
        /// <returns></returns>
        public string getCustomerCity()
        {
            // Same buffer-and-pointer pattern.
            if (is64bit)
            {
                socketcomm("clcGetCustomerCity", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCustomerCity(hObj, m_strBuffer));
        }

        /// <summary>
        /// 取回顧客州縣
        /// </summary>
        /// <returns></returns>
        public string getCustomerState()
        {
            // Same buffer-and-pointer pattern.
            if (is64bit)
            {
                socketcomm("clcGetCustomerState", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCustomerState(this.hObj, m_strBuffer));
        }

        /// <summary>
        /// 取回顧客國家
        /// </summary>
        /// <returns></returns>
        public string getCustomerCountry()
        {
            // Same buffer-and-pointer pattern.
            if (is64bit)
            {
                socketcomm("clcGetCustomerCountry", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCustomerCountry(hObj, m_strBuffer));
        }

        /// <summary>
        /// 取回顧客郵遞區號
        /// </summary>
        /// <returns></returns>
        public string getCustomerZipCode()
        {
            // Same buffer-and-pointer pattern.
            if (is64bit)
            {
                socketcomm("clcGetCustomerZipCode", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCustomerZipCode(hObj, m_strBuffer));
        }

        /// <summary>
        /// 取回顧客電話號碼
        /// </summary>
        /// <returns></returns>
        public string getCustomerPhoneNumber()
        {
            // Same buffer-and-pointer pattern.
            if (is64bit)
            {
                socketcomm("clcGetCustomerPhoneNumber", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetCustomerPhoneNumber(hObj, m_strBuffer));
        }

        /// <summary>
        /// 取回顧客Point
        /// </summary>
        /// <returns></returns>
        public uint getCustomerPoints()
        {
            // Parsed as uint, so a negative reply throws.
            if (is64bit)
            {
                socketcomm("clcGetCustomerPoints", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetCustomerPoints(hObj);
        }

        /// <summary>
        /// 取回顧客終生Point
        /// </summary>
        /// <returns></returns>
        public uint getCustomerLifetimePoints()
        {
            // Parsed as uint.
            if (is64bit)
            {
                socketcomm("clcGetCustomerLifetimePoints", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetCustomerLifetimePoints(hObj);
        }

        /// <summary>
        /// 設置認證碼
        /// </summary>
        /// <param name="authCode"></param>
        public void setAuthCode(string authCode)
        {
            // Auth code text in the first slot.
            if(is64bit)
            {
                socketcomm("clcSetAuthCode", authCode, null, null);
            }
            else
            {
                clcSetAuthCode(hObj, authCode);
            }
        }

        /// <summary>
        /// 取得交易連線編號
        /// </summary>
        /// <returns></returns>
        public uint getTransId()
        {
            // Parsed as uint, the type the per-transaction wrappers take as transId.
            if (is64bit)
            {
                socketcomm("clcGetTransId", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetTransId(hObj);
        }

        /// <summary>
        /// 取得內部認證碼
        /// </summary>
        /// <returns></returns>
        public string getAuthCode()
        {
            // Returns the auth code text.
            if (is64bit)
            {
                socketcomm("clcGetAuthCode", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetAuthCode(hObj));
        }

        /// <summary>
        /// 取得錯誤回報
        /// </summary>
        /// <returns></returns>
        public string getErrText()
        {
            // Returns the error text. After a bridge failure it is "", because socketcomm empties
            // stringdata first.
            if (is64bit)
            {
                socketcomm("clcGetErrText", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetErrText(hObj));
        }

        /// <summary>
        /// 取得錯誤狀態
        /// </summary>
        /// <returns></returns>
        public short getErrStage()
        {
            // short.Parse, so a negative stage such as "-1" parses. Values outside -32768 to 32767
            // throw OverflowException.
            if (is64bit)
            {
                socketcomm("clcGetErrStage", null, null, null);
                return short.Parse(stringdata);
            }
            return clcGetErrStage(hObj);
        }

        /// <summary>
        /// 取得AVS Mssage
        /// </summary>
        /// <returns></returns>
        public string getAVSMessage()
        {
            // Returns text from the reply or the DLL.
            if (is64bit)
            {
                socketcomm("clcGetAVSMessage", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetAVSMessage(hObj));
        }

        /// <summary>
        /// 取得餘額
        /// </summary>
        /// <returns></returns>
        public int getBalanceAmount()
        {
            // Parsed as int, so a negative balance parses.
            if (is64bit)
            {
                socketcomm("clcGetBalanceAmount", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetBalanceAmount(hObj);
        }

        /// <summary>
        /// 取得TotalBenefit
        /// </summary>
        /// <returns></returns>
        public uint getTotalBenefit()
        {
            // Parsed as uint.
            if (is64bit)
            {
                socketcomm("clcGetTotalBenefit", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcGetTotalBenefit(hObj);
        }

        /// <summary>
        /// 設置Batch序號
        /// </summary>
        /// <param name="BatchCardType"></param>
        /// <param name="BatchNum"></param>
        public void setBatchNum(ushort BatchCardType, ushort BatchNum)
        {
            // Card type first, then number, so (3, 7) sends "|clcSetBatchNum|3|7||".
            if (is64bit)
            {
                socketcomm("clcSetBatchNum", BatchCardType.ToString(), BatchNum.ToString(), null);
            }
            else
            {
                clcSetBatchNum(hObj, BatchCardType, BatchNum);
            }
        }

        /// <summary>
        /// 取得Batch序號
        /// </summary>
        /// <returns></returns>
        public ushort getBatchNum()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetBatchNum", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetBatchNum(hObj);
        }

        /// <summary>
        /// 取得該卡麹的最後一筆Batch序號
        /// </summary>
        /// <param name="cardType"></param>
        /// <param name="batchID"></param>
        /// <returns></returns>
        public void getLastBatchNumByCardType(ushort cardType, ref string batchID)
        {
            // batchID is both input and result. The bridge path sends its current value as the
            // second parameter and then replaces it with the reply. The DLL path ignores the input
            // and copies m_strBuffer into it.
            if (is64bit)
            {
                socketcomm("clcGetLastBatchNumByCardType", cardType.ToString(), batchID, null);
                batchID = stringdata;
            }
            else
            {
                // The DLL writes into m_strBuffer and returns nothing, so the text is taken from
                // the buffer itself.
                clcGetLastBatchNumByCardType(hObj, cardType, m_strBuffer);
                batchID = m_strBuffer.ToString();
            }
        }

        /// <summary>
        /// 取得Batch seq number
        /// </summary>
        /// <returns></returns>
        public ushort getSeqNum()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetSeqNum", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetSeqNum(hObj);
        }

        /// <summary>
        /// 取得參數
        /// </summary>
        /// <param name="paramKey"></param>
        /// <returns></returns>
        public string getParam(string paramKey)
        {
            // The key goes in the first slot and the value comes back as text. The DLL path copies
            // the string the DLL returns.
            if (is64bit)
            {
                socketcomm("clcGetParam", paramKey, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetParam(hObj, paramKey));
        }

        /// <summary>
        /// 取啟重試
        /// </summary>
        /// <returns></returns>
        public bool getCanRetry()
        {
            // Parsed with Boolean.Parse.
            if (is64bit)
            {
                socketcomm("clcGetCanRetry", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetCanRetry(hObj);
        }

        /// <summary>
        /// 詢問是否測試常式
        /// </summary>
        /// <returns></returns>
        public bool getIsTestMode()
        {
            // Parsed with Boolean.Parse.
            if (is64bit)
            {
                socketcomm("clcGetIsTestMode", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetIsTestMode(hObj);
        }

        /// <summary>
        /// 詢問是否測試帳戶
        /// </summary>
        /// <returns></returns>
        public bool getIsTestAccount()
        {
            // Parsed with Boolean.Parse.
            if (is64bit)
            {
                socketcomm("clcGetIsTestAccount", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetIsTestAccount(hObj);
        }

        /// <summary>
        /// 詢問交易類別
        /// </summary>
        /// <returns></returns>
        public ushort getTransType()
        {
            // Parsed as ushort.
            if (is64bit)
            {
                socketcomm("clcGetTransType", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetTransType(hObj);
        }

        /// <summary>
        /// entry服務伺螂更
        /// </summary>
        /// <returns></returns>
        public uint download()
        {
            // The uint result is parsed from the reply. After a bridge failure the reply is empty
            // and uint.Parse throws FormatException instead of returning a code.
            if (is64bit)
            {
                socketcomm("clcDownload", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcDownload(hObj);
        }

        /// <summary>
        /// entry服務伺辙g
        /// </summary>
        /// <returns></returns>
        public uint dial()
        {
            // Same uint result pattern as download.
            if (is64bit)
            {
                socketcomm("clcDial", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcDial(hObj);
        }

        /// <summary>
        /// entryq易事
        /// </summary>
        /// <returns></returns>
        public uint auth()
        {
            // Carries no parameters. The transaction data must already be set on the session
            // through the setters, because this request sends none of it.
            if (is64bit)
            {
                socketcomm("clcAuth", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcAuth(hObj);
        }

        /// <summary>
        /// entryd
        /// </summary>
        /// <returns></returns>
        public uint sale()
        {
            // Same as auth: no parameters, and a uint result parsed from the reply.
            if (is64bit)
            {
                socketcomm("clcSale", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcSale(hObj);
        }

        /// <summary>
        /// entry汤 batch
        /// </summary>
        /// <returns></returns>
        public bool batch()
        {
            // A bool result parsed from "True" or "False".
            if (is64bit)
            {
                socketcomm("clcBatch", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcBatch(hObj);
        }

        /// <summary>
        /// entry汤batch by card type
        /// </summary>
        /// <param name="cardType"></param>
        /// <param name="selectedOnly"></param>
        /// <returns></returns>
        public bool batch2(ushort cardType, bool selectedOnly)
        {
            // cardType and selectedOnly fill two slots, for example "|clcBatch2|5|True||".
            if (is64bit)
            {
                socketcomm("clcBatch2", cardType.ToString(), selectedOnly.ToString(), null);
                return Boolean.Parse(stringdata);
            }
            return clcBatch2(hObj, cardType, selectedOnly);
        }

        /// <summary>
        /// entry汤batch by card type
        /// </summary>
        /// <param name="cardType"></param>
        /// <returns></returns>
        public bool BatchByCardTypeOnly(ushort cardType)
        {
            // The card type goes in the first slot, and the result is a bool.
            if (is64bit)
            {
                socketcomm("clcBatchByCardTypeOnly", cardType.ToString(), null, null);
                return Boolean.Parse(stringdata);
            }
            return clcBatchByCardTypeOnly(hObj, cardType);
        }

        /// <summary>
        /// Parsed as ushort. getBatchCardType's index argument is what this count is paired with.
        /// </summary>
        public ushort getBatchCardTypeCount()
        {
            if (is64bit)
            {
                socketcomm("clcGetBatchCardTypeCount", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetBatchCardTypeCount(hObj);
        }

        /// <summary>
        /// cardType goes in the first slot, and the int total is parsed, so a negative total
        /// parses.
        /// </summary>
        public int getBatchTotal(ushort cardType)
        {
            if (is64bit)
            {
                socketcomm("clcGetBatchTotal", cardType.ToString(), null, null);
                return int.Parse(stringdata);
            }
            return clcGetBatchTotal(hObj, cardType);
        }

        /// <summary>
        /// Same request shape as getBatchTotal.
        /// </summary>
        public int getPreviousBatchTotal(ushort cardType)
        {
            if (is64bit)
            {
                socketcomm("clcGetPreviousBatchTotal", cardType.ToString(), null, null);
                return int.Parse(stringdata);
            }
            return clcGetPreviousBatchTotal(hObj, cardType);
        }

        /// <summary>
        /// The index goes in the first slot, and the result is a ushort card type.
        /// </summary>
        public ushort getBatchCardType(ushort index)
        {
            if (is64bit)
            {
                socketcomm("clcGetBatchCardType", index.ToString(), null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetBatchCardType(hObj, index);
        }

        /// <summary>
        /// q易查 inquire
        /// </summary>
        /// <returns></returns>
        public uint inquire()
        {
            // The uint result is parsed from the reply.
            if (is64bit)
            {
                socketcomm("clcInquire", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcInquire(hObj);
        }

        /// <summary>
        /// No parameters, and a bool result.
        /// </summary>
        public bool preAuth()
        {
            if (is64bit)
            {
                socketcomm("clcPreAuth", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcPreAuth(hObj);
        }

        /// <summary>
        /// transId goes in the first slot and newAmount in the second, both in decimal.
        /// </summary>
        public bool reAuth(uint transId, int newAmount)
        {
            if (is64bit)
            {
                socketcomm("clcReAuth", transId.ToString(), newAmount.ToString(), null);
                return Boolean.Parse(stringdata);
            }
            return clcReAuth(hObj, transId, newAmount);
        }

        /// <summary>
        /// 强制记帐 force
        /// </summary>
        /// <returns></returns>
        public uint force()
        {
            // The uint result is parsed from the reply.
            if (is64bit)
            {
                socketcomm("clcForce", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcForce(hObj);
        }

        /// <summary>
        /// i 信用卡充值
        /// </summary>
        /// <returns></returns>
        public uint credit()
        {
            // The uint result is parsed from the reply.
            if (is64bit)
            {
                socketcomm("clcCredit", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcCredit(hObj);
        }

        /// <summary>
        /// Three slots: transId, newTip, newBase. For example (42, 300, 2000) sends
        /// "|clcEdit|42|300|2000|". The DLL path uses the clcEdit binding that takes a uint transId
        /// and an int tip.
        /// </summary>
        public bool edit(uint transId, int newTip, int newBase)
        {
            if (is64bit)
            {
                socketcomm("clcEdit", transId.ToString(), newTip.ToString(), newBase.ToString());
                return Boolean.Parse(stringdata);
            }
            return clcEdit(hObj, transId, newTip, newBase);
        }

        /// <summary>
        /// transId then newTip, with the third slot empty.
        /// </summary>
        public bool addTip(uint transId, int newTip)
        {
            if (is64bit)
            {
                socketcomm("clcAddTip", transId.ToString(), newTip.ToString(), null);
                return Boolean.Parse(stringdata);
            }
            return clcAddTip(hObj, transId, newTip);
        }

        /// <summary>
        /// Same three-slot order as edit: transId, newTip, newBase.
        /// </summary>
        public bool addTip2(uint transId, int newTip, int newBase)
        {
            if (is64bit)
            {
                socketcomm("clcAddTip2", transId.ToString(), newTip.ToString(), newBase.ToString());
                return Boolean.Parse(stringdata);
            }
            return clcAddTip2(hObj, transId, newTip, newBase);
        }

        /// <summary>
        /// Named voidTransaction because void is a C# keyword. It forwards to the clcVoid export.
        /// </summary>
        public bool voidTransaction(uint transId)
        {
            if (is64bit)
            {
                socketcomm("clcVoid", transId.ToString(), null, null);
                return Boolean.Parse(stringdata);
            }
            return clcVoid(hObj, transId);
        }

        /// <summary>
        /// Same slot order as edit: transId, newTip, newBase.
        /// </summary>
        public bool finalizeTransaction(uint transId, int newTip, int newBase)
        {
            if (is64bit)
            {
                socketcomm("clcFinalize", transId.ToString(), newTip.ToString(), newBase.ToString());
                return Boolean.Parse(stringdata);
            }
            return clcFinalize(hObj, transId, newTip, newBase);
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool getTransactionResult()
        {
            if (is64bit)
            {
                socketcomm("clcGetTransactionResult", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetTransactionResult(hObj);
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool getAVSResult()
        {
            if (is64bit)
            {
                socketcomm("clcGetAVSResult", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetAVSResult(hObj);
        }

        /// <summary>
        /// The card type goes in the first slot.
        /// </summary>
        public bool isCardAccepted(ushort cardType)
        {
            if (is64bit)
            {
                socketcomm("clcIsCardAccepted", cardType.ToString(), null, null);
                return Boolean.Parse(stringdata);
            }
            return clcIsCardAccepted(hObj, cardType);
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool isLastTransactionSuccessful()
        {
            if (is64bit)
            {
                socketcomm("clcIsLastTransactionSuccessful", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcIsLastTransactionSuccessful(hObj);
        }

        /// <summary>
        /// Parsed with Boolean.Parse. This asks the DLL session, not the bridge link, whose state
        /// is isBridgeOnline.
        /// </summary>
        public bool isServerOnline()
        {
            if (is64bit)
            {
                socketcomm("clcIsServerOnline", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcIsServerOnline(hObj);
        }

        /// <summary>
        /// ensure the power's on!
        /// </summary>
        /// <returns></returns>
        public bool ensureServerOnline()
        {
            // Parsed with Boolean.Parse.
            if (is64bit)
            {
                socketcomm("clcEnsureServerOnline", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcEnsureServerOnline(hObj);
        }

        /// <summary>
        /// The DLL's bool result and the bridge reply are both discarded.
        /// </summary>
        public void retrieveInfo()
        {
            if (is64bit)
            {
                socketcomm("clcRetrieveInfo", null, null, null);
            }
            else
            {
                clcRetrieveInfo(hObj);
            }
            
        }

        /// <summary>
        /// Same export and frame as edit, but with an int transId and a uint newTip. On the DLL
        /// path it binds to the second clcEdit declaration, so each value reaches the native
        /// function as its 32-bit pattern.
        /// </summary>
        public bool editTransaction(int transId, uint newTip, int newBase)
        {
            if (is64bit)
            {
                socketcomm("clcEdit", transId.ToString(), newTip.ToString(), newBase.ToString());
                return Boolean.Parse(stringdata);
            }
            return clcEdit(hObj, transId, newTip, newBase);
        }

        /// <summary>
        /// isCurrentJor goes as "True" or "False" in the second slot.
        /// </summary>
        public bool loadTransactionByTransId(uint transId, bool isCurrentJor)
        {
            if (is64bit)
            {
                socketcomm("clcLoadTransactionByTransId", transId.ToString(), isCurrentJor.ToString(), null);
                return Boolean.Parse(stringdata);
            }
            return clcLoadTransactionByTransId(hObj, transId, isCurrentJor);
        }

        /// <summary>
        /// transId, then selected as "True" or "False".
        /// </summary>
        public bool markSelected(uint transId, bool selected)
        {
            if (is64bit)
            {
                socketcomm("clcMarkSelected", transId.ToString(), selected.ToString(), null);
                return Boolean.Parse(stringdata);
            }
            return clcMarkSelected(hObj, transId, selected);
        }

        /// <summary>
        /// One bool slot.
        /// </summary>
        public bool markAllSelected(bool selected)
        {
            if (is64bit)
            {
                socketcomm("clcMarkAllSelected", selected.ToString(), null, null);
                return Boolean.Parse(stringdata);
            }
            return clcMarkAllSelected(hObj, selected);
        }

        /// <summary>
        /// cardType, then selected as text.
        /// </summary>
        public bool MarkSelectedByCardType(ushort cardType, bool selected)
        {
            if (is64bit)
            {
                socketcomm("clcMarkSelectedByCardType", cardType.ToString(), selected.ToString(), null);
                return Boolean.Parse(stringdata);
            }
            return clcMarkSelectedByCardType(hObj, cardType, selected);
        }
        /// <summary>
        /// 設置?遄?交易帳號
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <param name="bStartFromTop"></param>
        /// <returns></returns>
        public uint findTransIdByInvoiceId(uint invoiceId, bool bStartFromTop)
        {
            // invoiceId and bStartFromTop go in the first two slots. On the DLL path they fill the
            // binding's transId and isCurrentJor parameters by position.
            if (is64bit)
            {
                socketcomm("clcFindTransIdByInvoiceId", invoiceId.ToString(), bStartFromTop.ToString(), null);
                return uint.Parse(stringdata);
            }
            return clcFindTransIdByInvoiceId(hObj, invoiceId, bStartFromTop);
        }

        /// <summary>
        /// The uint result is parsed from the reply.
        /// </summary>
        public uint activate()
        {
            if (is64bit)
            {
                socketcomm("clcActivate", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcActivate(hObj);
        }

        /// <summary>
        /// The uint result is parsed from the reply.
        /// </summary>
        public uint deactivate()
        {
            if (is64bit)
            {
                socketcomm("clcDeactivate", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcDeactivate(hObj);
        }

        /// <summary>
        /// The uint result is parsed from the reply.
        /// </summary>
        public uint adjustBalance()
        {
            if (is64bit)
            {
                socketcomm("clcAdjustBalance", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcAdjustBalance(hObj);
        }

        /// <summary>
        /// The uint result is parsed from the reply.
        /// </summary>
        public uint redeem()
        {
            if (is64bit)
            {
                socketcomm("clcRedeem", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcRedeem(hObj);
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool inquireAccountActivity()
        {
            if (is64bit)
            {
                socketcomm("clcInquireAccountActivity", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcInquireAccountActivity(hObj);
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool inquireMerchantActivity()
        {
            if (is64bit)
            {
                socketcomm("clcInquireMerchantActivity", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcInquireMerchantActivity(hObj);
        }

        /// <summary>
        /// The request text goes in the first slot. getTestResponse reads the matching output.
        /// </summary>
        public void setTestRequest(string testRequest)
        {
            if (is64bit)
            {
                socketcomm("clcSetTestRequest", testRequest, null, null);
            }
            else
            {
                clcSetTestRequest(hObj, testRequest);
            }
        }

        /// <summary>
        /// Returns text from the reply or the DLL.
        /// </summary>
        public string getTestResponse()
        {
            if (is64bit)
            {
                socketcomm("clcGetTestResponse", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetTestResponse(hObj));
        }

        /// <summary>
        /// Key in the first slot and value in the second.
        /// </summary>
        public void sesSetValue(string key, string value)
        {
            if (is64bit)
            {
                socketcomm("clcSesSetValue", key, value, null);
            }
            else
            {
                clcSesSetValue(hObj, key, value);
            }
        }

        /// <summary>
        /// Key and value slots as in sesSetValue.
        /// </summary>
        public void sesSetStringValue(string key, string value)
        {
            if (is64bit)
            {
                socketcomm("clcSesSetStringValue", key, value, null);
            }
            else
            {
                clcSesSetStringValue(hObj, key, value);
            }
        }

        /// <summary>
        /// The key goes in the first slot, and the stored text comes back.
        /// </summary>
        public string sesGetStringValue(string key)
        {
            if (is64bit)
            {
                socketcomm("clcSesGetStringValue", key, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcSesGetStringValue(hObj, key));
        }

        /// <summary>
        /// The integer goes as decimal text in the second slot, so ("count", 5) sends
        /// "|clcSesSetIntegerValue|count|5||".
        /// </summary>
        public void sesSetIntegerValue(string key, int value)
        {
            if (is64bit)
            {
                socketcomm("clcSesSetIntegerValue", key, value.ToString(), null);
            }
            else
            {
                clcSesSetIntegerValue(hObj, key, value);
            }
        }

        /// <summary>
        /// Parsed with int.Parse, so a missing value that comes back empty throws FormatException.
        /// </summary>
        public int sesGetIntegerValue(string key)
        {
            if (is64bit)
            {
                socketcomm("clcSesGetIntegerValue", key, null, null);
                return int.Parse(stringdata);
            }
            return clcSesGetIntegerValue(hObj, key);
        }

        /// <summary>
        /// The value is sent as "True" or "False".
        /// </summary>
        public void sesSetBooleanValue(string key, bool value)
        {
            if (is64bit)
            {
                socketcomm("clcSesSetBooleanValue", key, value.ToString(), null);
            }
            else
            {
                clcSesSetBooleanValue(hObj, key, value);
            }
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool sesGetBooleanValue(string key)
        {
            if (is64bit)
            {
                socketcomm("clcSesGetBooleanValue", key, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcSesGetBooleanValue(hObj, key);
        }

        /// <summary>
        /// A uint date value in decimal in the second slot.
        /// </summary>
        public void sesSetDateValue(string key, uint value)
        {
            if (is64bit)
            {
                socketcomm("clcSesSetDateValue", key, value.ToString(), null);
            }
            else
            {
                clcSesSetDateValue(hObj, key, value);
            }
        }

        /// <summary>
        /// Parsed as uint.
        /// </summary>
        public uint sesGetDateValue(string key)
        {
            if (is64bit)
            {
                socketcomm("clcSesGetDateValue", key, null, null);
                return uint.Parse(stringdata);
            }
            return clcSesGetDateValue(hObj, key);
        }

        /// <summary>
        /// The tag goes in the first slot, and the result is a bool.
        /// </summary>
        public bool storeCard(string tag)
        {
            if (is64bit)
            {
                socketcomm("clcStoreCard", tag, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcStoreCard(hObj, tag);
        }

        /// <summary>
        /// Same tag-and-bool pattern as storeCard.
        /// </summary>
        public bool loadCard(string tag)
        {
            if (is64bit)
            {
                socketcomm("clcLoadCard", tag, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcLoadCard(hObj, tag);
        }

        /// <summary>
        /// Same tag-and-bool pattern as storeCard.
        /// </summary>
        public bool deleteCard(string tag)
        {
            if (is64bit)
            {
                socketcomm("clcDeleteCard", tag, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcDeleteCard(hObj, tag);
        }

        /// <summary>
        /// Tag text in the first slot.
        /// </summary>
        public void setTag(string tag)
        {
            if (is64bit)
            {
                socketcomm("clcSetTag", tag, null, null);
            }
            else
            {
                clcSetTag(hObj, tag);
            }
        }

        /// <summary>
        /// Returns the tag text.
        /// </summary>
        public string getTag()
        {
            if (is64bit)
            {
                socketcomm("clcGetTag", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetTag(hObj));
        }

        /// <summary>
        /// Fills all three slots: account text, the amount in decimal and isRefund as "True" or
        /// "False".
        /// </summary>
        public bool pinpadRequestEntry(string accountNum, int amount, bool isRefund)
        {
            if (is64bit)
            {
                socketcomm("clcPinpadRequestEntry", accountNum, amount.ToString(), isRefund.ToString());
                return Boolean.Parse(stringdata);
            }
            return clcPinpadRequestEntry(hObj, accountNum, amount, isRefund);
        }

        /// <summary>
        /// Returns the PIN block text from the reply or the DLL.
        /// </summary>
        public string pinpadGetPINBlock()
        {
            if (is64bit)
            {
                socketcomm("clcPinpadGetPINBlock", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcPinpadGetPINBlock(hObj));
        }

        /// <summary>
        /// Same string-getter pattern.
        /// </summary>
        public string pinpadGetDUKPTValue()
        {
            if (is64bit)
            {
                socketcomm("clcPinpadGetDUKPTValue", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcPinpadGetDUKPTValue(hObj));
        }

        /// <summary>
        /// Same string-getter pattern.
        /// </summary>
        public string pinpadGetKeyPointer()
        {
            if (is64bit)
            {
                socketcomm("clcPinpadGetKeyPointer", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcPinpadGetKeyPointer(hObj));
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool pinpadShowDone()
        {
            if (is64bit)
            {
                socketcomm("clcPinpadShowDone", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcPinpadShowDone(hObj);
        }

        /// <summary>
        /// Parsed as ushort.
        /// </summary>
        public ushort getMerchantListCount()
        {
            if (is64bit)
            {
                socketcomm("clcGetMerchantListCount", null, null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetMerchantListCount(hObj);
        }

        /// <summary>
        /// The index goes in the first slot, and a ushort comes back.
        /// </summary>
        public ushort getMerchantListData(ushort index)
        {
            if (is64bit)
            {
                socketcomm("clcGetMerchantListData", index.ToString(), null, null);
                return ushort.Parse(stringdata);
            }
            return clcGetMerchantListData(hObj, index);
        }

        /// <summary>
        /// On the DLL path m_strBuffer is the output buffer, and the returned pointer is converted.
        /// </summary>
        public string getMerchantInfo(ushort merchantIndex)
        {
            if (is64bit)
            {
                socketcomm("clcGetMerchantInfo", merchantIndex.ToString(), null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetMerchantInfo(hObj, merchantIndex, m_strBuffer));
        }

        /// <summary>
        /// Same buffer-and-pointer pattern as getMerchantInfo.
        /// </summary>
        public string getRushApprovalTransIdString()
        {
            if (is64bit)
            {
                socketcomm("clcGetRushApprovalTransIdString", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetRushApprovalTransIdString(hObj, m_strBuffer));
        }

        /// <summary>
        /// The bridge path returns the reply. The DLL path uses the two-call length protocol below
        /// instead of the shared 512-character buffer.
        /// </summary>
        public string copyRushApprovalTransIdString()
        {
            if (is64bit)
            {
                socketcomm("clcCopyRushApprovalTransIdString", null, null, null);
                return stringdata;
            }
            // The first call has a null buffer, which marshals as a null pointer, so the DLL only
            // reports the length it needs.
            int nBuffLen = clcCopyRushApprovalTransIdString(hObj, null);
            // Only a positive length leads to the second call. A length of 0 or a negative value
            // returns "".
            if (nBuffLen > 0)
            {
                // A builder with exactly the reported capacity is passed for the DLL to fill, and
                // its contents become the result.
                StringBuilder transIdString = new StringBuilder(nBuffLen);
                clcCopyRushApprovalTransIdString(hObj, transIdString);
                return transIdString.ToString();
            }
            return ""; // no pending transaction
        }

        /// <summary>
        /// The card type goes in the first slot, and the DLL path writes into m_strBuffer.
        /// </summary>
        public string getProcessorName(ushort cardType)
        {
            if (is64bit)
            {
                socketcomm("clcGetProcessorName", cardType.ToString(), null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetProcessorName(hObj, cardType, m_strBuffer));
        }

        /// <summary>
        /// transId goes in the first slot, and the result is a bool.
        /// </summary>
        public bool realAuth(uint transId)
        {
            if (is64bit)
            {
                socketcomm("clcRealAuth", transId.ToString(), null, null);
                return Boolean.Parse(stringdata);
            }
            return clcRealAuth(hObj, transId);
        }

        /// <summary>
        /// Key and input go in the first two slots, and the reply text is the result.
        /// </summary>
        public string encryptData(string sKey, string sInput)
        {
            if (is64bit)
            {
                socketcomm("clcEncryptData", sKey, sInput, null);
                return stringdata;
            }
            // The bool result is not examined. The text is read from m_strBuffer after the call,
            // so it is whatever the buffer holds then.
            clcEncryptData(hObj, sKey, sInput, m_strBuffer);
            return m_strBuffer.ToString();
        }

        public string decryptData(string sKey, string sInput)
        {
            if (is64bit)
            {
                socketcomm("clcDecryptData", sKey, sInput, null);
                return stringdata;
            }
            // Same buffer read as encryptData.
            clcDecryptData(hObj, sKey, sInput, m_strBuffer);
            return m_strBuffer.ToString();
        }

        /// <summary>
        /// A uint in decimal.
        /// </summary>
        public void setMoneyAmount(uint MoneyAmount)
        {
            if (is64bit)
            {
                socketcomm("clcSetMoneyAmount", MoneyAmount.ToString(), null, null);
            }
            else
            {
                clcSetMoneyAmount(hObj, MoneyAmount);
            }
        }

        /// <summary>
        /// SKU text in the first slot.
        /// </summary>
        public void setSKU(string SKU)
        {
            if (is64bit)
            {
                socketcomm("clcSetSKU", SKU, null, null);
            }
            else
            {
                clcSetSKU(hObj, SKU);
            }
        }

        /// <summary>
        /// A uint in decimal.
        /// </summary>
        public void setUnits(uint Units)
        {
            if (is64bit)
            {
                socketcomm("clcSetUnits", Units.ToString(), null, null);
            }
            else
            {
                clcSetUnits(hObj, Units);
            }
        }

        /// <summary>
        /// A uint in decimal.
        /// </summary>
        public void setPromoCode(uint PromoCode)
        {
            if (is64bit)
            {
                socketcomm("clcSetPromoCode", PromoCode.ToString(), null, null);
            }
            else
            {
                clcSetPromoCode(hObj, PromoCode);
            }
        }

        /// <summary>
        /// The uint result is parsed from the reply.
        /// </summary>
        public uint redemption()
        {
            if (is64bit)
            {
                socketcomm("clcRedemption", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcRedemption(hObj);
        }

        /// <summary>
        /// The uint result is parsed from the reply.
        /// </summary>
        public uint issuance()
        {
            if (is64bit)
            {
                socketcomm("clcIssuance", null, null, null);
                return uint.Parse(stringdata);
            }
            return clcIssuance(hObj);
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool getServerInitResult()
        {
            if (is64bit)
            {
                socketcomm("clcGetServerInitResult", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetServerInitResult(hObj);
        }

        /// <summary>
        /// Int64.Parse matches the 64-bit return of the native binding.
        /// </summary>
        public Int64 getServerInitErrorCode()
        {
            if (is64bit)
            {
                socketcomm("clcGetServerInitErrorCode", null, null, null);
                return Int64.Parse(stringdata);
            }
            return clcGetServerInitErrorCode(hObj);
        }

        /// <summary>
        /// The card type is sent as the first parameter on the bridge path. The DLL binding takes
        /// only the handle, so cardType has no effect there.
        /// </summary>
        public string getServerInitErrorMessage(ushort cardType)
        {
            if (is64bit)
            {
                socketcomm("clcGetServerInitErrorMessage", cardType.ToString(), null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetServerInitErrorMessage(hObj));
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool getJournalInfo()
        {
            if (is64bit)
            {
                socketcomm("clcGetJournalInfo", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetJournalInfo(hObj);
        }

        /// <summary>
        /// Parsed as int.
        /// </summary>
        public int getUnFinalizedTotal()
        {
            if (is64bit)
            {
                socketcomm("clcGetUnFinalizedTotal", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetUnFinalizedTotal(hObj);
        }

        /// <summary>
        /// Parsed as int.
        /// </summary>
        public int getFinalizedTotal()
        {
            if (is64bit)
            {
                socketcomm("clcGetFinalizedTotal", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetFinalizedTotal(hObj);
        }

        /// <summary>
        /// Parsed as int.
        /// </summary>
        public int getUnFinalizedCount()
        {
            if (is64bit)
            {
                socketcomm("clcGetUnFinalizedCount", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetUnFinalizedCount(hObj);
        }

        /// <summary>
        /// Parsed as int.
        /// </summary>
        public int getFinalizedCount()
        {
            if (is64bit)
            {
                socketcomm("clcGetFinalizedCount", null, null, null);
                return int.Parse(stringdata);
            }
            return clcGetFinalizedCount(hObj);
        }

        /// <summary>
        /// Returns the id list as one string, in whatever separator format the DLL uses.
        /// </summary>
        public string getUnFinalizedTransIdString()
        {
            if (is64bit)
            {
                socketcomm("clcGetUnFinalizedTransIdString", null, null, null);
                return stringdata;
            }
            // PtrToStringAnsi already returns a new string, and ToCharArray with new string makes
            // one more copy of the same text.
            return new string(Marshal.PtrToStringAnsi(clcGetUnFinalizedTransIdString(hObj)).ToCharArray());
        }

        /// <summary>
        /// Same id-list string as getUnFinalizedTransIdString, without the extra copy.
        /// </summary>
        public string getFinalizedTransIdString()
        {
            if (is64bit)
            {
                socketcomm("clcGetFinalizedTransIdString", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetFinalizedTransIdString(hObj));
        }

        /// <summary>
        /// Operator name text in the first slot.
        /// </summary>
        public void setOperatorName(string operatorName)
        {
            if (is64bit)
            {
                socketcomm("clcSetOperatorName", operatorName, null, null);
            }
            else
            {
                clcSetOperatorName(hObj, operatorName);
            }
        }

        /// <summary>
        /// Table number as text, the string alternative to setTableNum.
        /// </summary>
        public void setTableNumString(string tableNumString)
        {
            if (is64bit)
            {
                socketcomm("clcSetTableNumString", tableNumString, null, null);
            }
            else
            {
                clcSetTableNumString(hObj, tableNumString);
            }
        }

        /// <summary>
        /// Sends the clcSetStationIdString export, the string alternative to setStationId.
        /// </summary>
        public void setStaionIdString(string stationIdString)
        {
            if (is64bit)
            {
                socketcomm("clcSetStationIdString", stationIdString, null, null);
            }
            else
            {
                clcSetStationIdString(hObj, stationIdString);
            }
        }

        /// <summary>
        /// Invoice number as text, the string alternative to setInvoiceId.
        /// </summary>
        public void setInvoiceNum(string invoiceNum)
        {
            if (is64bit)
            {
                socketcomm("clcSetInvoiceNum", invoiceNum, null, null);
            }
            else
            {
                clcSetInvoiceNum(hObj, invoiceNum);
            }
        }

        /// <summary>
        /// The flag is sent as "True" or "False".
        /// </summary>
        public void setStoreCardAfterTrans(bool bStoreCard)
        {
            if (is64bit)
            {
                socketcomm("clcSetStoreCardAfterTrans", bStoreCard.ToString(), null, null);
            }
            else
            {
                clcSetStoreCardAfterTrans(hObj, bStoreCard);
            }
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool getCanForce()
        {
            if (is64bit)
            {
                socketcomm("clcGetCanForce", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetCanForce(hObj);
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool getIsPrepaid()
        {
            if (is64bit)
            {
                socketcomm("clcGetIsPrepaid", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcGetIsPrepaid(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiStoreCard()
        {
            if (is64bit)
            {
                socketcomm("clcUIStoreCard", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIStoreCard(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiAuth()
        {
            if (is64bit)
            {
                socketcomm("clcUIAuth", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIAuth(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiSale()
        {
            if (is64bit)
            {
                socketcomm("clcUISale", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUISale(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiCredit()
        {
            if (is64bit)
            {
                socketcomm("clcUICredit", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUICredit(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiAddTip()
        {
            if (is64bit)
            {
                socketcomm("clcUIAddTip", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIAddTip(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiVoid()
        {
            if (is64bit)
            {
                socketcomm("clcUIVoid", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIVoid(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiActivate()
        {
            if (is64bit)
            {
                socketcomm("clcUIActivate", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIActivate(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiDeactivate()
        {
            if (is64bit)
            {
                socketcomm("clcUIDeactivate", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIDeactivate(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiAdjustBalance()
        {
            if (is64bit)
            {
                socketcomm("clcUIAdjustBalance", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIAdjustBalance(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiInquire()
        {
            if (is64bit)
            {
                socketcomm("clcUIInquire", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIInquire(hObj);
        }

        /// <summary>
        /// Sends no parameters, and the result is a bool.
        /// </summary>
        public bool uiAccountActivity()
        {
            if (is64bit)
            {
                socketcomm("clcUIAccountActivity", null, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIAccountActivity(hObj);
        }

        /// <summary>
        /// The flag is sent as "True" or "False".
        /// </summary>
        public void setNonTaxable(bool bNonTaxable)
        {
            if (is64bit)
            {
                socketcomm("clcSetNonTaxable", bNonTaxable.ToString(), null, null);
            }
            else
            {
                clcSetNonTaxable(hObj, bNonTaxable);
            }
        }

        /// <summary>
        /// Trace number text in the first slot.
        /// </summary>
        public void setPosTraceNum(string TraceNum)
        {
            if (is64bit)
            {
                socketcomm("clcSetPosTraceNum", TraceNum, null, null);
            }
            else
            {
                clcSetPosTraceNum(hObj, TraceNum);
            }
        }

        /// <summary>
        /// Returns the trace number text.
        /// </summary>
        public string getPosTraceNum()
        {
            if (is64bit)
            {
                socketcomm("clcGetPosTraceNum", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetPosTraceNum(hObj));
        }

        /// <summary>
        /// Returns the holder name text from the reply or the DLL.
        /// </summary>
        public string getHolderName()
        {
            if (is64bit)
            {
                socketcomm("clcGetHolderName", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetHolderName(hObj));
        }

        /// <summary>
        /// Returns text on both paths, because the native binding returns a string pointer.
        /// </summary>
        public string resetTransData()
        {
            if (is64bit)
            {
                socketcomm("clcResetTransData", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcResetTransData(hObj));
        }

        /// <summary>
        /// The key goes in the first slot and the bool in the second as text. The returned string
        /// is passed back unchanged.
        /// </summary>
        public string UISetIniField(string lpszKey, bool bValue)
        {
            if (is64bit)
            {
                socketcomm("clcUISetIniField", lpszKey, bValue.ToString(), null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcUISetIniField(hObj, lpszKey, bValue));
        }

        /// <summary>
        /// Parsed with Boolean.Parse.
        /// </summary>
        public bool UIGetIniField(string lpszkey)
        {
            if (is64bit)
            {
                socketcomm("clcUIGetIniField", lpszkey, null, null);
                return Boolean.Parse(stringdata);
            }
            return clcUIGetIniField(hObj, lpszkey);
        }

        /// <summary>
        /// Result code text in the first slot.
        /// </summary>
        public void setAVSResultCode(string szResultCode)
        {
            if (is64bit)
            {
                socketcomm("clcSetAVSResultCode", szResultCode, null, null);
            }
            else
            {
                clcSetAVSResultCode(hObj, szResultCode);
            }
        }

        /// <summary>
        /// Returns the result code text.
        /// </summary>
        public string getAVSResultCode()
        {
            if (is64bit)
            {
                socketcomm("clcGetAVSResultCode", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcGetAVSResultCode(hObj));
        }

        /// <summary>
        /// The DLL returns a ushort that widens to int, and the bridge reply goes through
        /// int.Parse.
        /// </summary>
        public int getPreviousBatchCardClassTypeCount(ushort CardClassType)
        {
            if (is64bit)
            {
                socketcomm("clcGetPreviousBatchCardClassTypeCount", CardClassType.ToString(), null, null);
                return int.Parse(stringdata);
            }
            return clcGetPreviousBatchCardClassTypeCount(hObj, CardClassType);
        }

        /// <summary>
        /// The card number goes in the first slot, and text comes back.
        /// </summary>
        public string searchCard(string CardNumber)
        {
            if (is64bit)
            {
                socketcomm("clcSearchCard", CardNumber, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcSearchCard(hObj, CardNumber));
        }

        /// <summary>
        /// No parameters, and text comes back.
        /// </summary>
        public string UISearchCard()
        {
            if (is64bit)
            {
                socketcomm("clcUISearchCard", null, null, null);
                return stringdata;
            }
            return Marshal.PtrToStringAnsi(clcUISearchCard(hObj));
        }

        /// <summary>
        /// The user text goes in the first slot. The DLL's ushort widens to int, and the reply is
        /// parsed as int.
        /// </summary>
        public int getSecurityExpDays(string User)
        {
            if (is64bit)
            {
                socketcomm("clcGetSecurityExpDays", User, null, null);
                return int.Parse(stringdata);
            }
            return clcGetSecurityExpDays(hObj, User);
        }

        /// <summary>
        /// Lane id text in the first slot.
        /// </summary>
        public void setLaneID(string LaneID)
        {
            if (is64bit)
            {
                socketcomm("clcSetLaneID", LaneID, null, null);
            }
            else
            {
                clcSetLaneID(hObj, LaneID);
            }
        }

        # endregion

        # endregion

    }
}
