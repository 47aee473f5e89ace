/*
 * Exposes the functions of CLCAPIW2.dll through one class that reaches them in one of two ways,
 * chosen per instance by is64bit: direct P/Invoke calls passing the int handle hObj, or text
 * requests over a loopback TCP socket to a Bridge process. Each constructor sets the flag from the
 * processor width and ClcCs.ini, on the socket path starts Bridge.exe if needed and connects, and
 * calls init or init2. Every wrapper has one shape: socketcomm sends '|name|p1|p2|p3|' and leaves
 * the cleaned reply in stringdata for a parse helper, or the matching extern is called. term, run
 * by the finalizer, ends the session.
 */
using System.Text;
using System.Net;
using System.Net.Sockets;
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace ClcCs
{
    /// <summary>
    /// The is64bit check at the top of each public method picks the path for that call. On the
    /// Bridge path each method reads stringdata right after its own request, so calls on one
    /// instance must not overlap. A second call would replace the reply before the first caller
    /// parsed it.
    /// </summary>
    public class ClcApi
    {
        /// <summary>
        /// Handle returned by clcInit or clcInit2 on the native path and passed as the first
        /// argument of nearly every extern. The value 0 means no handle: init and init2 only call
        /// the library while it is 0, and term puts it back to 0. On the Bridge path it stays 0
        /// because the Bridge keeps its own handle.
        /// </summary>
        private int hObj;
        /// <summary>
        /// Caller-supplied output buffer of capacity 512 for the externs that fill a StringBuilder.
        /// Only the native branch of the constructors creates it, so it is null on the Bridge path,
        /// where no method reads it. getLastBatchNumByCardType, encryptData and decryptData read
        /// their result straight from this buffer, so each such call overwrites the text of the one
        /// before.
        /// </summary>
        private StringBuilder m_strBuffer;
        /// <summary>
        /// Request text for the Bridge. socketcomm replaces it with a new builder on every call, so
        /// no earlier request can leak into the next.
        /// </summary>
        private StringBuilder m_bitBuffer;
        /// <summary>
        /// Connection to the Bridge. initsocket opens it and closesocket shuts it; every request
        /// and reply of the instance travels over this one socket.
        /// </summary>
        private Socket m_Socket;
        private IPEndPoint m_IPEndPoint;
        /// <summary>
        /// Reply of the last socketcomm call after CleanInvalidXmlChars has run on it. It is empty
        /// when nothing was received. Bridge-path getters return it or parse it.
        /// </summary>
        private string stringdata;
        /// <summary>
        /// Set only by initsocket(). When false, socketcomm sends nothing, empties stringdata and
        /// returns COMM_ERROR_SOCKETERR.
        /// </summary>
        private bool isBridgeOnline;
        /// <summary>
        /// Chooses the path for every public call. true sends text requests to the Bridge; false
        /// calls CLCAPIW2.dll directly with hObj. Is64BitCreditline sets it in the constructors,
        /// and set64BitCreditline can change it later.
        /// </summary>
        private bool is64bit;

        #region DllImports

        /// <summary>
        /// Win32 ini reader used by Is64BitCreditline. The default ANSI marshaling resolves the
        /// name to the ANSI entry point. The key's value is copied into lpReturnedString, or
        /// lpDefault when the key or file is missing, and it is cut to nSize characters including
        /// the terminator.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="GetPrivateProfileString")]
        public static extern int GetPrivateProfileString(
        string lpAppName, //pointer to section name
        string lpKeyName, //pointer to key name
        string lpDefault, //pointer to default string
        StringBuilder lpReturnedString, //pointer to destination buffer
        int nSize, //size of destination buffer
        string lpFileName //pointer to initialization filename
        );

        // CLC API DLL imports        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcInit", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcInit( string clientName, string serverName );

        /// <summary>
        /// Same as clcInit with the extra isDistributed flag, and it likewise returns the handle
        /// that init2 stores in hObj. Every CLCAPIW2.dll import here uses StdCall. They rely on the
        /// DllImport defaults: string parameters are marshaled as ANSI and bool as a 4-byte Win32
        /// BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcInit2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcInit2( string clientName, string serverName, bool isDistributed);

        /// <summary>
        /// Ends the session of the handle. term only calls it while hObj is nonzero.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcTerm", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcTerm( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcReload", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcReload( int hObj );

        /// <summary>
        /// test passes nTest through unchanged and returns the int result as it comes back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcTest", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcTest( int hobj, int nTest );

        /// <summary>
        /// Takes no handle, so getVersion can call it before init or after term.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetVersion", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetVersion();

        /// <summary>
        /// The setters from here on return void. Their wrappers give the caller no sign of success
        /// on either path.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetClientName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetClientName( int hobj, string clientName );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetServerName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetServerName( int hobj, string serverName );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetJournalDir", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetJournalDir( int hobj, string journalDir );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetMessageDir", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetMessageDir( int hobj, string messageDir );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetStationId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetStationId( int hobj, ushort stationId );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetTimeout", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetTimeout( int hobj, uint timeout );

        /// <summary>
        /// IntPtr getters hand back a pointer to text held by the library. The wrappers copy it
        /// with Marshal.PtrToStringAnsi and never free it. A zero pointer becomes null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetClientName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetClientName( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetServerName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetServerName( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetJournalDir", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetJournalDir( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMessageDir", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetMessageDir( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMerchantId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetMerchantId( int hobj );

        /// <summary>
        /// Numeric getters like this return the value directly. Their wrappers only add the
        /// Bridge-path parsing.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetScanType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetScanType( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetStationId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetStationId( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTimeout", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetTimeout( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetInstanceId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetInstanceId( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetLogDir", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetLogDir( int hobj, string dir );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetLogDir", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetLogDir( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetLogLevel", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetLogLevel( int hobj, ushort level );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetLogLevel", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetLogLevel( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetMerchantIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetMerchantIndex( int hobj, ushort merchantIndex );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetInvoiceId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetInvoiceId( int hobj, uint invoiceId );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetOperatorId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetOperatorId( int hobj, ushort operatorId );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetTableNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetTableNum( int hobj, ushort tableNum );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetAccountNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetAccountNum( int hobj, string accountNum );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetExpDate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetExpDate( int hobj, ushort expDate );

        /// <summary>
        /// Takes year and month as separate ushort values. The Bridge-path wrapper sends them in
        /// that same order as param1 and param2.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetExpDate2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetExpDate2( int hobj, ushort expYear, ushort expMonth );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetTrackData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetTrackData( int hobj, string TrackData );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetExpYear", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetExpYear( int hobj, ushort expYear );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetExpMonth", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetExpMonth( int hobj, ushort expMonth );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCardNotPresent", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCardNotPresent( int hobj, bool cardNotPresent );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCVCNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCVCNum( int hobj, ushort cvcNum );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetAVSData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetAVSData( int hobj, string avsData );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetAVSZip", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetAVSZip( int hobj, string avsZip );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetAccountType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetAccountType( int hobj, ushort accountType );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetPINBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetPINBlock( int hobj, string pinBlock );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetDUKPTValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetDUKPTValue( int hobj, string dukptValue );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetKeyPointer", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetKeyPointer( int hobj, string keyPointer );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetMACData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetMACData( int hobj, string macData );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCheckInDate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCheckInDate( int hobj, uint checkInDate );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCheckOutDate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCheckOutDate( int hobj, uint checkOutDate );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetRoomRate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetRoomRate( int hobj, int roomRate );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetProgramIndicator", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetProgramIndicator( int hobj, ushort programIndicator );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetExtraCharges", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetExtraCharges( int hobj, string extraCharges );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetAmount( int hobj, int amount );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetTip", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetTip( int hobj, int tip );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetTaxAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetTaxAmount( int hobj, int taxAmount );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCashBackAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCashBackAmount( int hobj, int amount );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetSurchargeAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetSurchargeAmount( int hobj, int amount );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetRefundOrgTransDate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetRefundOrgTransDate( int hobj, uint nDate );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetRefundOrgTransTime", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetRefundOrgTransTime( int hobj, uint timeWithSS );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetRefundOrgTransTraceNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetRefundOrgTransTraceNum( int hobj, string traceNum );

        /// <summary>
        /// The only import with three payload arguments besides the handle. Its wrapper fills all
        /// three request fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcAddProductId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcAddProductId( int hobj, ushort format, ushort quantity, string productId );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetProductIds", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetProductIds( int hobj, string productIds );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetPaymentType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetPaymentType( int hobj, ushort paymentType );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetGuestCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetGuestCount( int hobj, ushort guestCount );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMerchantIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetMerchantIndex( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetInvoiceId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetInvoiceId( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetOperatorId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetOperatorId( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTableNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetTableNum( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAccountNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetAccountNum( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTrackData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetTrackData( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetExpDate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetExpDate( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetExpYear", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetExpYear( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetExpMonth", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetExpMonth( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCVCNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetCVCNum( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAVSData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetAVSData( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAVSZip", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetAVSZip( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAccountType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetAccountType( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetPINBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetPINBlock( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMACData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetMACData( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMACFieldData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetMACFieldData( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMACKey", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetMACKey( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetFieldKey", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetFieldKey( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetPINKey", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetPINKey( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetAmount( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTotalAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetTotalAmount( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTip", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetTip( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTaxAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetTaxAmount( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAuthDate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetAuthDate( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAuthTime", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetAuthTime( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTraceNumber", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetTraceNumber( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCardCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCardCode( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetProductIds", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetProductIds( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetPaymentType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetPaymentType( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetGuestCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetGuestCount( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCardType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetCardType( int hobj );
        
        /// <summary>
        /// Configuration lookups keyed by a ushort configType. Boolean, integer and string variants
        /// each have their own wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetConfigBoolean", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetConfigBoolean( int hobj, ushort configType );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetConfigInteger", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetConfigInteger( int hobj, ushort configType );
        
        /// <summary>
        /// Takes a caller buffer and also returns a pointer. getConfigString passes m_strBuffer as
        /// the buffer and copies the text from the returned pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetConfigString", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetConfigString( int hobj, ushort configType, StringBuilder pResult );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetOfflineFlag", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetOfflineFlag( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetOfflineFlag", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetOfflineFlag( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetIsPrevaluedFlag", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetIsPrevaluedFlag( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetIsCommercialCardFlag", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetIsCommercialCardFlag( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetIsReturnFlag", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetIsReturnFlag( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCustomerLastName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCustomerLastName( int hobj, string lastName );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCustomerFirstName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCustomerFirstName( int hobj, string firstName );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCustomerAddress", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCustomerAddress( int hobj, string address );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCustomerCity", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCustomerCity( int hobj, string city );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCustomerState", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCustomerState( int hobj, string state );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCustomerCountry", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCustomerCountry( int hobj, string country );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCustomerZipCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCustomerZipCode( int hobj, string zipCode );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetCustomerPhoneNumber", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetCustomerPhoneNumber( int hobj, string phoneNumber );
        
        /// <summary>
        /// Customer-data getters take a StringBuilder and also return an IntPtr. The wrappers pass
        /// m_strBuffer and read the pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerLastName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerLastName( int hobj, StringBuilder lastName );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerFirstName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerFirstName( int hobj, StringBuilder firstname );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerAddress", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerAddress( int hobj, StringBuilder address );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerCity", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerCity( int hobj, StringBuilder city );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerState", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerState( int hobj, StringBuilder state );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerCountry", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerCountry( int hobj, StringBuilder country );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerZipCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerZipCode( int hobj, StringBuilder zipCode );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerPhoneNumber", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetCustomerPhoneNumber( int hobj, StringBuilder phoneNumber );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerPoints", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetCustomerPoints( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCustomerLifetimePoints", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetCustomerLifetimePoints( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetAuthCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetAuthCode( int hobj, string authCode );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTransId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetTransId( int hobj );
        
        /// <summary>
        /// ThrowOnUnmappableChar governs string marshaling only. This import has no string
        /// parameter and returns a raw IntPtr, which the wrapper converts itself.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAuthCode", ThrowOnUnmappableChar = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetAuthCode( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetErrText", ThrowOnUnmappableChar = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetErrText( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetPartialPAN", ThrowOnUnmappableChar = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetPartialPAN( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetErrStage", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern short clcGetErrStage( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAVSMessage", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetAVSMessage( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetBalanceAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetBalanceAmount( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTotalBenefit", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcGetTotalBenefit( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetBatchNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetBatchNum( int hObj, ushort BatchCardType, ushort BatchNum );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetBatchNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetBatchNum( int hobj );

        /// <summary>
        /// Returns nothing; its only output is the text written into batchID.
        /// getLastBatchNumByCardType reads that text from m_strBuffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetLastBatchNumByCardType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcGetLastBatchNumByCardType( int hobj, ushort cardType,StringBuilder batchID);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetSeqNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetSeqNum( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetParam", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetParam( int hobj, string paramKey);
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCanRetry", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetCanRetry( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetIsTestMode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetIsTestMode( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetIsTestAccount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetIsTestAccount( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTransType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetTransType( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcDownload", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcDownload( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcDial", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcDial( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcAuth", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcAuth( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSale", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcSale( int hobj );
        
        /// <summary>
        /// Batch and settlement imports return bool. Their Bridge-path wrappers turn the reply into
        /// bool with parseBool.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcBatch", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcBatch( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcBatch2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcBatch2( int hobj, ushort cardType, bool selectedOnly );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcBatchByCardTypeOnly", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcBatchByCardTypeOnly( int hObj, ushort cardType );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetBatchCardTypeCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetBatchCardTypeCount( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetBatchTotal", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetBatchTotal( int hobj, ushort cardType );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetPreviousBatchTotal", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetPreviousBatchTotal( int hobj, ushort cardType );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetBatchCardType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetBatchCardType( int hobj, ushort index );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcInquire", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcInquire( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcPreAuth", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcPreAuth( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcReAuth", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcReAuth( int hobj, uint transId, int newAmount );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcForce", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcForce( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcCredit", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcCredit( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcEdit", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcEdit( int hobj, uint transId, int newTip, int newBase );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcAddTip", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcAddTip( int hobj, uint transId, int newTip );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcAddTip2", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcAddTip2( int hobj, uint transId, int newTip, int newBase );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcVoid", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcVoid( int hobj, uint transId );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcFinalize", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcFinalize( int hobj, uint transId, int newTip, int newBase );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTransactionResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetTransactionResult( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAVSResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetAVSResult( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcIsCardAccepted", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcIsCardAccepted( int hobj, ushort cardType );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcIsLastTransactionSuccessful", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcIsLastTransactionSuccessful( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcIsServerOnline", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcIsServerOnline( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcEnsureServerOnline", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcEnsureServerOnline( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcRetrieveInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcRetrieveInfo( int hobj );

        /// <summary>
        /// Loads a stored transaction into the handle's current data so the getters above can read
        /// it. isCurrentJor is passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcLoadTransactionByTransId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcLoadTransactionByTransId( int hobj, uint transId, bool isCurrentJor );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcMarkSelected", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcMarkSelected( int hobj, uint transId, bool selected );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcMarkAllSelected", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcMarkAllSelected( int hobj, bool selected );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcMarkSelectedByCardType", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcMarkSelectedByCardType( int hobj, ushort cardType, bool selected );

        /// <summary>
        /// The wrapper findTransIdByInvoiceId passes its invoiceId and bStartFromTop into these two
        /// parameters, in that order.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcFindTransIdByInvoiceId", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcFindTransIdByInvoiceId( int hobj, uint transId, bool isCurrentJor );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcActivate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcActivate( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcDeactivate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcDeactivate( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcAdjustBalance", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcAdjustBalance( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcRedeem", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcRedeem( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcInquireAccountActivity", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcInquireAccountActivity( int hobj );
        
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcInquireMerchantActivity", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcInquireMerchantActivity( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetTestRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetTestRequest( int hobj, string testRequest );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTestResponse", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetTestResponse( int hobj );

        /// <summary>
        /// The clcSes imports store and read values by string key. The integer, boolean and date
        /// variants differ only in the value's type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesSetValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSesSetValue( int hobj, string key, string value );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesSetStringValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSesSetStringValue( int hobj, string key, string value );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesGetStringValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcSesGetStringValue( int hobj, string key );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesSetIntegerValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSesSetIntegerValue( int hobj, string key, int value );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesGetIntegerValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcSesGetIntegerValue( int hobj, string key );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesSetBooleanValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSesSetBooleanValue( int hobj, string key, bool value );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesGetBooleanValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcSesGetBooleanValue( int hobj, string key );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesSetDateValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSesSetDateValue( int hobj, string key, uint value );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSesGetDateValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcSesGetDateValue( int hobj, string key );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcStoreCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcStoreCard( int hobj, string tag );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcLoadCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcLoadCard( int hobj, string tag );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcDeleteCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcDeleteCard( int hobj, string tag );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetTag", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetTag( int hobj, string tag );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetTag", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetTag( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcPinpadRequestEntry", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcPinpadRequestEntry( int hobj, string accountNum, int amount, bool isRefund );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcPinpadGetPINBlock", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcPinpadGetPINBlock( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcPinpadGetDUKPTValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcPinpadGetDUKPTValue( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcPinpadGetKeyPointer", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcPinpadGetKeyPointer( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcPinpadShowDone", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcPinpadShowDone( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMerchantListCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetMerchantListCount( int hobj  );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMerchantListData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetMerchantListData( int hobj, ushort index );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetMerchantInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetMerchantInfo( int hobj, ushort merchantIndex, StringBuilder merchantDescription);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetRushApprovalTransIdString", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetRushApprovalTransIdString( int hobj, StringBuilder transIdString );

        /// <summary>
        /// Returns an int length. copyRushApprovalTransIdString calls it first with a null buffer
        /// to learn the size and then again with a buffer of that capacity.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcCopyRushApprovalTransIdString", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcCopyRushApprovalTransIdString( int hobj, StringBuilder transIdString );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetProcessorName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetProcessorName( int hobj, ushort cardType, StringBuilder processorName );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcRealAuth", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcRealAuth( int hobj, uint transId );

        /// <summary>
        /// Writes its result into sOutput. encryptData ignores the bool return and reads the
        /// buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcEncryptData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcEncryptData( int hobj, string sKey, string sInput,StringBuilder sOutput);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcDecryptData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcDecryptData( int hobj, string sKey, string sInput,StringBuilder sOutput);
        
	    [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetMoneyAmount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetMoneyAmount(   int   hobj, uint  MoneyAmount );

	    [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetSKU", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetSKU(   int   hobj,string  SKU);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetUnits", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetUnits(   int   hobj, uint   Units );

	    [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetPromoCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetPromoCode(   int   hobj, uint  PromoCode );

		[System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcRedemption", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcRedemption(int  hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcIssuance", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern uint clcIssuance(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetServerInitResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetServerInitResult(int hobj);

        /// <summary>
        /// Declared as returning long, which is 64 bits in C#. getServerInitErrorCode returns the
        /// value unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetServerInitErrorCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern long clcGetServerInitErrorCode(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetServerInitErrorMessage", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetServerInitErrorMessage(int hobj);

        #region RushApproval
        /// <summary>
        /// Journal summary imports: the journal info call, totals and counts as int, and the
        /// matching transaction id lists as pointers to text. Each has its own wrapper near the end
        /// of the class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetJournalInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetJournalInfo(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetUnFinalizedTotal", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetUnFinalizedTotal(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetFinalizedTotal", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetFinalizedTotal(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetUnFinalizedCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetUnFinalizedCount(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetFinalizedCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int clcGetFinalizedCount(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetUnFinalizedTransIdString", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetUnFinalizedTransIdString(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetFinalizedTransIdString", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetFinalizedTransIdString(int hobj);
        #endregion

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetOperatorName", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetOperatorName(int hobj, string operatorName);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetTableNumString", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetTableNumString(int hobj, string tableNumString);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetStationIdString", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetStationIdString(int hobj, string stationIdString);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetInvoiceNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetInvoiceNum(int hobj, string invoiceNum);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetStoreCardAfterTrans", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetStoreCardAfterTrans(int hobj, bool bStoreCard);

		[System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetCanForce", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetCanForce( int hobj );

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint = "clcGetIsPrepaid", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetIsPrepaid(int hObj);

        /// <summary>
        /// The clcUI imports take only the handle and return bool. Each has a uiXxx wrapper that
        /// passes the bool back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIStoreCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIStoreCard( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIAuth", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIAuth( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUISale", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUISale( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUICredit", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUICredit( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIAddTip", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIAddTip( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIVoid", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIVoid( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIActivate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIActivate( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIDeactivate", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIDeactivate( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIAdjustBalance", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIAdjustBalance( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIInquire", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIInquire( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIAccountActivity", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIAccountActivity( int hObj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetNonTaxable", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetNonTaxable(int hobj, bool bNonTaxable);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll", EntryPoint = "clcSetPosTraceNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetPosTraceNum(int hObj, string TraceNum);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetPosTraceNum", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetPosTraceNum(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetHolderName", ThrowOnUnmappableChar = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetHolderName(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcResetTransData", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcResetTransData( int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUISetIniField", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcUISetIniField(int hobj, string lpszKey, bool bValue);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUIGetIniField", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcUIGetIniField(int hobj, string lpszkey);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetAVSResultCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetAVSResultCode(int hobj, string szResultCode);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetAVSResultCode", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcGetAVSResultCode(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetPreviousBatchCardClassTypeCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetPreviousBatchCardClassTypeCount(int hobj, ushort CardClassType);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSearchCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcSearchCard(int hobj, string CardNumber);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcUISearchCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern IntPtr clcUISearchCard(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcGetSecurityExpDays", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern ushort clcGetSecurityExpDays(int hobj, string User);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetLaneID", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetLaneID(int hobj, string LaneID);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcPinpadRequestSwipe", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcPinpadRequestSwipe(int hobj);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll",EntryPoint="clcSetIsContactless", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcSetIsContactless(int hobj, bool isContactless);

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll", EntryPoint = "clcOTIUseEncryption", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcOTIUseEncryption( int hobj, bool useEncryption );

        /// <summary>
        /// The three OTI and time-out imports below, like clcGetVersion, take no handle. Their
        /// wrappers work the same whatever hObj holds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll", EntryPoint = "clcOTIPinpadCancelTransaction", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern void clcOTIPinpadCancelTransaction();

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll", EntryPoint = "clcOTIIsProcessing", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcOTIIsProcessing();

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll", EntryPoint = "clcGetHasTimedOut", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcGetHasTimedOut();

        [System.Runtime.InteropServices.DllImport("CLCAPIW2.dll", EntryPoint = "clcCancelTrans", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern bool clcCancelTrans(int hObj);
        #endregion
        /// <summary>
        /// Receive buffer for Bridge replies. It grows to hold a reply longer than 1024 bytes.
        /// </summary>
        private byte[] data = new byte[1024];

        //Constructors and destructor
        
        public ClcApi()
        {        
            // The processor address width is read first. That value is what Is64BitCreditline
            // returns when the ini key holds an empty string.
            if ( GetOSBit() == 32 )
            { 
                is64bit = false;  // 32bit OS
            }
            else
            { 
                is64bit = true;   // 64bit OS
            }
            // The ini setting has the final word. For example, Is64BitPlatform=YES gives true even
            // when GetOSBit reported 32.
            is64bit = Is64BitCreditline();  // check if CreditLine is 64 bit.

            // Logs the path this instance will use, as True or False, before any connection is
            // tried.
            DebugLog("ClcApi: Is64BitPlatform=" + is64bit.ToString());
            // On the Bridge path, a failure to start or reach the Bridge is only logged.
            // isBridgeOnline stays false, so init below and every later request return without
            // sending and leave stringdata empty.
            if( is64bit )
            {
                try
                {
                    // The return value is not checked. When the Bridge is still starting,
                    // initsocket's connect retries are what wait for it.
                    ensureBridgeStarted();  // start Bridge due to Creditline is 64bit.
                    // Only this assignment can turn isBridgeOnline on. If ensureBridgeStarted
                    // throws, initsocket is skipped and the flag keeps its default false.
                    isBridgeOnline = initsocket();
                }
                catch( Exception e )
                {
                    DebugLog("ClcApi: Exception=" + e );
                }                
                // Stands outside the try, so it runs even after a failed connection, and its
                // request then goes nowhere.
                init(@"CLI0001", @"SVR0001");
            }
            else
            {
                // Only the native path gets the 512-character buffer, because only the externs
                // read or fill it.
                m_strBuffer = new StringBuilder(512);
                // Zero lets the init below call clcInit; init skips the library when hObj is
                // already nonzero.
                hObj = 0;   
                                
                // Uses the fixed client and server names of the parameterless constructor. The
                // other two constructors take them from the caller.
                init(@"CLI0001", @"SVR0001");
            }            
        }
        
        /// <summary>
        /// Same sequence as the parameterless constructor, with caller-given names passed to init;
        /// its log lines are tagged ClcApi2.
        /// </summary>
        public ClcApi(string clientName, string serverName)
        {
            // detect OS is 32 or 64 bit
            if ( GetOSBit() == 32 )
            { 
                is64bit = false;  // 32bit OS
            }
            else
            { 
                is64bit = true;   // 64bit OS
            }
            // As in the other constructors, the ini value replaces the processor width just read.
            // The width counts only when the key holds an empty string.
            is64bit = Is64BitCreditline();  // check if CreditLine is 64 bit.

            DebugLog("ClcApi2: Is64BitPlatform=" + is64bit.ToString());

            // Bridge start and connection errors end in the catch below. The instance is still
            // built and then answers every call with empty or zero results.
            if( is64bit )
            {
                try
                {
                    ensureBridgeStarted();  // start Bridge due to Creditline is 64bit.
                    isBridgeOnline = initsocket();
                }
                catch( Exception e )
                {
                    DebugLog("ClcApi2: Exception=" + e );
                }                                
                // A failed connection leaves this request unsent. The names reach the Bridge only
                // if the instance is later rebuilt with the Bridge online.
                init(clientName, serverName);
            }
            else
            {
                // The native branch needs this buffer for getConfigString, the customer getters
                // and the other externs that fill a StringBuilder.
                m_strBuffer = new StringBuilder(512);
                hObj = 0;   
                                
                // clientName and serverName are marshaled as ANSI strings to clcInit. The handle
                // it returns, or 0, lands in hObj.
                init(clientName, serverName);
            }
        }
                
        /// <summary>
        /// Same setup as the other constructors, but it ends with init2, which also passes
        /// isDistributed; its log lines are tagged ClcApi3.
        /// </summary>
        public ClcApi(string clientName, string serverName, bool isDistributed)
        {            
            // detect OS is 32 or 64 bit
            if ( GetOSBit() == 32 )
            { 
                is64bit = false;  // 32bit OS
            }
            else
            { 
                is64bit = true;   // 64bit OS
            }
            // The ini setting overrides the width from GetOSBit unless the key is present with an
            // empty value.
            is64bit = Is64BitCreditline();  // check if CreditLine is 64 bit.

            DebugLog("ClcApi3: Is64BitPlatform=" + is64bit.ToString());

            // On either branch the constructor leaves the instance ready for calls only if the
            // chosen path came up: a socket on one side, a nonzero hObj on the other.
            if( is64bit )
            {
                try
                {
                    ensureBridgeStarted();  // start Bridge due to Creditline is 64bit.
                    isBridgeOnline = initsocket();
                }
                catch( Exception e )
                {
                    DebugLog("ClcApi3: Exception=" + e );
                }                
                // isDistributed is sent to the Bridge as the text True or False, which the Bridge
                // receives as the request's third field.
                init2(clientName, serverName, isDistributed);
            }
            else
            {
                m_strBuffer = new StringBuilder(512);
                hObj = 0;   
                                
                // On the native path, init2 skips the library call when hObj is already nonzero,
                // which it is not here.
                init2(clientName, serverName, isDistributed);
            }               
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the instance. On the Bridge path, term sends
        /// clcTerm before closesocket shuts the connection; the reverse order would leave clcTerm
        /// no socket to travel over.
        /// </summary>
        ~ClcApi()
        {            
            if( is64bit )
            {
                try
                {
                    term();
                    closesocket();
                }
                catch( Exception e )
                {
                    // Logging is the only handling. A finalizer that let the exception escape
                    // would end the process.
                    DebugLog("~ClcApi: Exception=" + e );
                }
            }
            else
            {
                // term checks hObj itself, so an instance whose init never produced a handle makes
                // no native call here.
                term();                
            }
        }
        #region Private Functions
        
        /// <summary>
        /// Asks WMI for Win32_Processor.AddressWidth. With several processor rows the loop keeps
        /// the last value. No rows leave addressWidth empty, so int.Parse throws and the catch
        /// answers 32. It does the same when WMI or System.Management fails.
        /// </summary>
        public static int GetOSBit()        /* return 32 if is 32bit OS. return 64 if is 64bit OS */
        {
            DebugLog("GetOSBit");
            try
            {
                string addressWidth = string.Empty;
                System.Management.ConnectionOptions c = new System.Management.ConnectionOptions();
                System.Management.ManagementScope ms = new System.Management.ManagementScope("\\\\localhost", c);
                System.Management.ObjectQuery query = new System.Management.ObjectQuery("select AddressWidth from Win32_Processor");

                System.Management.ManagementObjectSearcher m = new System.Management.ManagementObjectSearcher(ms, query);

                foreach (System.Management.ManagementObject result in m.Get())
                {
                    addressWidth = result["AddressWidth"].ToString();
                    DebugLog("AddressWidth=" + addressWidth );
                 }
                // A row reporting 64 parses to 64 and one reporting 32 parses to 32; anything that
                // is not an integer ends in the catch.
                return int.Parse(addressWidth);
            }
            catch( Exception e )
            {
                DebugLog("GetOSBit: Exception=" + e );
                return 32; // system api not available, default to 32-bit
            }
        }
   
        // static debug log func
        static private void DebugLog( string sMsg )
        {
            // Console output shows only when the host process has a console; in a windowed
            // application it is lost.
            Console.WriteLine( sMsg );
            TraceLog( sMsg );
        }
        static private void TraceLog( string sMsg )
        {
        }
        
        /// <summary>
        /// Overrides the path chosen at construction and returns the new value. It neither connects
        /// nor calls init. Switching to true therefore needs a Bridge connection made by
        /// initsocket, and switching to false needs hObj and m_strBuffer set up by a native-path
        /// constructor.
        /// </summary>
        public bool set64BitCreditline(bool bitOS)
        {
            is64bit = bitOS;           
            DebugLog(is64bit.ToString() );
            if ( is64bit )
            {
                return true;  // 64bit OS
            }
            else
            { 
                return false;   // 32bit OS
            }
        }

        // check CreditLine OS is 32 or 64 bit
        private bool Is64BitCreditline()
        {            
            // ini setting file name
            string configfile = ( System.IO.Directory.GetCurrentDirectory() + "\\" + @"ClcCs.ini");
            
            // Eight characters hold YES or NO with room to spare. A longer value is cut to seven
            // characters plus the terminator and then fails the YES test.
            StringBuilder Is64BitPlatform = new StringBuilder(8); 
            
            // use win32 API for C# to read ini file
            ClcApi.GetPrivateProfileString("SetUp", "Is64BitPlatform", "NO", Is64BitPlatform, 8, configfile);    // Yes:64bit, NO:32bit 
            
            // The ini file is looked up in the process's current directory, but
            // ensureBridgeStarted runs Bridge.exe in the application base directory. The two
            // differ when the host is started from another folder.
            string bitos = Is64BitPlatform.ToString();

            // An empty value, written as 'Is64BitPlatform=' in the file, keeps the is64bit value
            // the constructor got from GetOSBit. A missing key or file gives NO instead, through
            // lpDefault.
            if( bitos.Length == 0  )
            {
                return is64bit;
            }            
            
            // The comparison is case-sensitive: YES selects the Bridge, while Yes or yes selects
            // the native path.
            if ( bitos.Equals("YES") )
            {
                return true;  // 64bit OS
            }
            else
            { 
                return false;   // 32bit OS
            }
        }

        //start the Bridge.exe
        public bool ensureBridgeStarted()
        {
            // Looks for a process named exactly Bridge; ProcessName carries no .exe suffix. Any
            // match counts, whoever started it.
            bool  ProcessHasStarted = false; 
            
            // check if Bridge program has started
            foreach( System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses() )
            {
                // The loop does not stop at the first match; it scans every running process before
                // deciding.
                if( p.ProcessName == "Bridge" )
                {
                    ProcessHasStarted = true;
                }
            }
            if( ProcessHasStarted )
            {
                DebugLog( "Bridge has started" );
                // Returns at once, without starting a second copy and without checking that the
                // running one listens on port 911.
                return true;
            }
            else
            {
                DebugLog( "Bridge not started" );

                // start Bridge.exe as 64 bit CreditLine on 64 bit OS.

                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo ("Bridge.exe");
                // Bridge.exe is started with the application base directory as its working
                // directory, whatever the host's current directory is.
                psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // Process.Start throws if Bridge.exe cannot be launched. The constructors catch
                // and log that, and initsocket is then never reached.
                System.Diagnostics.Process myProcess = System.Diagnostics.Process.Start(psi);

                // This checks only whether the process exited immediately. True does not mean
                // Bridge is listening yet, so initsocket waits for it.
                if( myProcess.HasExited ) 
                {
                    // false means the new process ended before this check. The constructors ignore
                    // the result and still call initsocket, which then fails after its retries.
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        
        //build socket connection with Bridge          // for 64 bit CreditLine
        public bool initsocket()
        {
            // Each call creates a new TCP socket in m_Socket and connects it from scratch.
            m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // The Bridge must listen on port 911 of the loopback address.
            m_IPEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), 911); //set up local Bridge end point

            try
            {
                // A freshly started Bridge may not listen yet, so a refused connect is tried
                // again for up to five seconds.
                for( int tries = 1; !m_Socket.Connected; tries++ )
                {
                    // Worked count: attempts 1 to 49 that fail sleep 100 ms each, about 4.9
                    // seconds in all. A failure on attempt 50 no longer matches the when filter,
                    // so it leaves the loop and reaches the outer catch, which returns false.
                    try
                    {
                        m_Socket.Connect(m_IPEndPoint);
                    }
                    catch( SocketException ) when ( tries < 50 )
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
            }
            catch( SocketException e ) // unable to connect to server
            {                
                // Reached after the last retry or on a socket error the filter did not cover. The
                // caller stores false in isBridgeOnline.
                DebugLog("initsocket: unable to connect to server");
                DebugLog("initsocket: Exception=" + e );
                return false;                
            }
            //==================Receive Data==================================
            int recv =  m_Socket.Receive(data);
            // The blocking Receive before this line reads the first message the Bridge sends after
            // accepting, up to the 1024-byte buffer. It is only logged, so it cannot be taken for
            // the reply to the first request. A SocketException from that Receive escapes
            // initsocket and is caught by the constructor.
            string stringData  = Encoding.ASCII.GetString(data, 0, recv);
            DebugLog("initsocket: data received=" + stringData);

            // true means connected and first message read. The constructors keep it as
            // isBridgeOnline for the life of the instance.
            return true;
        }

// close socket connection with Bridge. At the end of using socket.
        public void closesocket()
        {
            // Shutdown first, then Close. Any exception is swallowed, such as when m_Socket is
            // still null because initsocket never ran or the socket is already closed, so a second
            // call is harmless.
            try
            { 
                m_Socket.Shutdown(SocketShutdown.Both);
                m_Socket.Close();
            }
            catch
            {
            }
        }

        //=========================Clean invalid XML characters=====================
        public string CleanInvalidXmlChars(string text)
        {
            // Returns the input with every character outside the listed ranges removed. A null
            // input makes Regex.Replace throw, and that or any other failure returns the empty
            // string.
            string strOut = "";
            try
            {
                // From xml spec valid chars: 
                // #x9 | #xA | #xD | [#x20-#xD7FF] | [#xE000-#xFFFD] | [#x10000-#x10FFFF]     
                // any Unicode character, excluding the surrogate blocks, FFFE, and FFFF. 
                // \x takes two hex digits, so wider values are written \u, and #x10000-#x10FFFF
                // stand in a .NET string as surrogate pairs.
                string re = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]"; 
                strOut = System.Text.RegularExpressions.Regex.Replace(text, re, ""); 
            }
            catch ( Exception e ) 
            { 
            }
            return strOut; 
        }
        
        // return COMM_ERROR_NOPARAM    10 - no param exist
        // return COMM_ERROR_SOCKETERR  11 - socket lost or Bridge offline
        // return COMM_SUCCESS          1 - return successfully        
        const int COMM_SUCCESS          = 1;
        /// <summary>
        /// These are socketcomm's return codes. None of the public wrappers reads them, so a failed
        /// request shows up only as an empty stringdata, which the parse helpers turn into 0, false
        /// or an empty string.
        /// </summary>
        const int COMM_ERROR_NOPARAM    = 10; 
        const int COMM_ERROR_SOCKETERR  = 11;
      
        /// <summary>
        /// Builds one request, sends it and waits for one reply, leaving it in stringdata. Example:
        /// funcname clcSetExpDate2 with '25', '12' and null gives '|clcSetExpDate2|25|12||'. A null
        /// parameter appends nothing, so the Bridge sees null and "" alike.
        /// </summary>
        private int socketcomm( string funcname, string param1, string param2, string param3 )
        {
            // A fresh builder on every call, so no text from the previous request is left in it.
            m_bitBuffer = new StringBuilder(512);
        
            if( funcname.Trim() != null ) 
            {
                m_bitBuffer.Append("|");
                m_bitBuffer.Append( funcname ); 
            }
            else
            { 
                closesocket();
                return COMM_ERROR_NOPARAM; 
            }

            // Every request has five '|' characters, whatever the parameters are. The Bridge can
            // therefore find the fields by position even when some are empty.
            m_bitBuffer.Append("|"); 
            m_bitBuffer.Append( param1 );

            m_bitBuffer.Append("|"); 
            m_bitBuffer.Append( param2 );

            m_bitBuffer.Append("|"); 
            m_bitBuffer.Append( param3 );
            m_bitBuffer.Append("|");

            // Empties the reply first, so no getter parses the previous call's reply as its own.
            stringdata = "";
            // Once set at construction the flag is not changed here. After a lost connection each
            // later call still tries to send and leaves through the SocketException catch.
            if( isBridgeOnline )
            {
                try
                {
                    // Encoding.ASCII turns each character above 0x7F into '?', so 'café' reaches
                    // the Bridge as 'caf?'.
                    m_Socket.Send(Encoding.ASCII.GetBytes(m_bitBuffer.ToString() ));
                    // Zeroes the whole buffer, including any part enlarged by an earlier long
                    // reply, before the new reply is read into it.
                    Array.Clear(data, 0, data.Length);
                    // Receives until the NUL byte that ends each reply, so a reply longer than the
                    // buffer or split into several segments is read whole.
                    int recv = 0;
                    // The reply counts as complete only when the last byte received so far is 0.
                    // Segments are appended until that happens.
                    do
                    {
                        // The buffer doubles only when the previous receive filled it. A 3000-byte
                        // reply arriving in full chunks grows data from 1024 to 2048 to 4096, and
                        // the larger array is kept for later calls.
                        if( recv == data.Length )
                            Array.Resize( ref data, data.Length * 2 );
                        // Writes after the bytes already read and asks for at most the free space
                        // left. A reply split over several TCP segments is therefore joined in
                        // order.
                        int recvPart = m_Socket.Receive( data, recv, data.Length - recv, SocketFlags.None );
                        // Zero bytes means the Bridge closed the connection. Throwing here routes
                        // that through the same catch as other socket failures and leaves
                        // stringdata empty.
                        if( recvPart == 0 )
                            throw new SocketException( (int)SocketError.ConnectionReset );
                        recv += recvPart;
                    } while( data[recv - 1] != 0 );
                    // The decoded text still ends in its NUL byte. CleanInvalidXmlChars drops it
                    // along with every other control character except tab, line feed and carriage
                    // return.
                    stringdata  = CleanInvalidXmlChars(Encoding.ASCII.GetString(data, 0, recv));
                    // Logs only the length, so the reply content, which can be card or key data,
                    // stays out of the console.
                    DebugLog("socketcomm: data received, length=" + stringdata.Length);
                }
                catch( SocketException e ) // socket connection lost
                {
                    // Logged and reported as a socket error. The calling wrapper then reads the
                    // empty stringdata as 0, false or "".
                    DebugLog("socketcomm: Exception=" + e );
                    return COMM_ERROR_SOCKETERR; 
                }
            }
            else
            {
                DebugLog("socketcomm: Bridge is down.  Please check!");
                // Reached when isBridgeOnline is false. Nothing is sent, and stringdata is already
                // empty from the assignment above.
                return COMM_ERROR_SOCKETERR;
            }
            return COMM_SUCCESS;
        }
        #endregion
        // convert to int , if error then return 0
        public Int64 parseInt64(String s)
        {
			// Int64.Parse with the current culture, which allows surrounding whitespace and a
			// leading sign, so ' -42 ' gives -42. An empty or null string, '4.5', or a value
			// outside the Int64 range gives 0.
			try
			{
				return Int64.Parse(s);
			}
			catch
			{
				return 0;
			}
        }

        // convert to int , if error then return 0
        public Int32 parseInt32(String s)
        {
            // Same rules for 32 bits. '2147483648' overflows and gives 0, as does the empty reply
            // of a failed request, so a true 0 cannot be told apart from a failure.
            try
            {
                return Int32.Parse(s);
            }
            catch
            {
                return 0;
            }
        }
        
        // convert to uint , if error then return 0
        public UInt32 parseUInt32(String s)
        {
            // Unsigned, so a reply '-1' fails and gives 0 rather than wrapping to 4294967295;
            // '4294967295' itself parses.
            try
            {
                return UInt32.Parse(s);
            }
            catch
            {
                return 0;
            }
        }

        // convert to short , if error then return 0
        public Int16 parseInt16(String s)
        {
            // Range -32768 to 32767; '40000' gives 0, and so does an empty reply.
            try
            {
                return Int16.Parse(s);
            }
            catch
            {
                return 0;
            }
        }

        // convert to ushort , if error then return 0
        public UInt16 parseUInt16(String s)
        {
            // Range 0 to 65535; '65536' or '-1' give 0, which is also what an empty reply gives.
            try
            {
                return UInt16.Parse(s);
            }
            catch
            {
                return 0;
            }
        }
        // convert to bool , if error then return false
        public bool parseBool(String s)
        {
            // Boolean.Parse accepts True or False in any letter case with surrounding whitespace,
            // the form bool.ToString() produces in the wrappers' requests. '1', '0', 'yes' or an
            // empty reply give false.
            try
            {
                return Boolean.Parse(s);
            }
            catch
            {
                return false;
            }
        }
        
        
        /// <summary>
        /// On the Bridge path each call sends clcInit, since hObj plays no part there. On the
        /// native path a nonzero hObj turns the call into a no-op, so only the first successful
        /// init on an instance takes effect.
        /// </summary>
        public void init(string clientName, string serverName)
        {            
            if( is64bit )
            {
                // The third request field stays empty and the Bridge's reply is discarded.
                socketcomm( "clcInit", clientName, serverName, null );                              
                return;
            }           
            if (hObj == 0)
            {
                // If clcInit returns 0, hObj stays 0, and the next call to init tries again.
                hObj = clcInit(clientName, serverName);
            } 
        }

        /// <summary>
        /// As init, with isDistributed sent to the Bridge as the text True or False and passed to
        /// clcInit2 as a BOOL.
        /// </summary>
        public void init2(string clientName, string serverName, bool isDistributed)
        {
            if( is64bit )
            {
                socketcomm("clcInit2", clientName, serverName, isDistributed.ToString() );
                return;
            }
            
            if (hObj == 0)
            {
                // Skipped when a handle already exists, even if that handle came from clcInit
                // without the isDistributed setting.
                hObj = clcInit2(clientName, serverName, isDistributed);
            }
        }
        
        /// <summary>
        /// On the native path hObj is set to 0 in finally, even when clcTerm throws, so a second
        /// term makes no native call and a later init can obtain a new handle.
        /// </summary>
        public void term()
        {
            if( is64bit )
            {
                // Sent on every call with no payload fields. The socket stays open; only the
                // finalizer closes it.
                socketcomm( "clcTerm", null, null, null );
                return;
            }
            
            try
            {
                // A zero handle skips the library, so term is safe to call before a successful
                // init.
                if (hObj != 0)
                {
                    clcTerm(hObj);
                }
            }
            catch( Exception e )
            {
                // The exception is logged and not rethrown; the caller sees term return normally.
                DebugLog("term: Exception=" + e );
            }
            finally
            {                
                hObj = 0;       
            }                        
        }
       
        private void reload()
        {
            TraceLog("clcReload called");

            if( is64bit )
            {
                socketcomm( "clcReload", null, null, null );
                return;
            }           
            clcReload(hObj);
        }

        /// <summary>
        /// nTest is sent as decimal text and the reply parsed back, so a reply '7' gives 7 and a
        /// failed request gives 0.
        /// </summary>
        public int test(int nTest)
        {
            TraceLog("clcTest called");

            if( is64bit )
            {
                socketcomm( "clcTest", nTest.ToString(), null, null );
                return parseInt32(stringdata);
            }           
            return clcTest(hObj, nTest);
        }
        
        /// <summary>
        /// The native call needs no handle and works before init; the Bridge path still needs the
        /// connection. A reply '512' gives 512.
        /// </summary>
        public int getVersion()
        {
            TraceLog("clcGetVersion called");

            if( is64bit )
            {
                socketcomm( "clcGetVersion", null, null, null );
                return parseInt32(stringdata);
            }                       
            return clcGetVersion();
        }
        
        /// <summary>
        /// The name is the only field of the request. Neither path tells the caller whether the
        /// library accepted it.
        /// </summary>
        public void setClientName(string clientName)
        {
            TraceLog("clcSetClientName called");

            if( is64bit )
            {
                socketcomm( "clcSetClientName", clientName, null, null );
                return;
            }            
            clcSetClientName(hObj, clientName);
        }

        /// <summary>
        /// Replaces the server name given at construction. On the native path the string is
        /// marshaled as ANSI to clcSetServerName.
        /// </summary>
        public void setServerName(string serverName)
        {
            TraceLog("clcSetServerName called");

            if( is64bit )
            {
                socketcomm( "clcSetServerName", serverName, null, null );
                return;
            }            
            clcSetServerName(hObj, serverName);
        }
        
        /// <summary>
        /// The directory text travels unchanged as param1 on the Bridge path and as an ANSI string
        /// on the native path.
        /// </summary>
        public void setJournalDir(string journalDir)
        {
            TraceLog("clcJournalDir called");
            
            if( is64bit )
            {
                socketcomm( "clcSetJournalDir", journalDir, null, null );
                return;
            }                       
            clcSetJournalDir(hObj, journalDir);
        }
        
        /// <summary>
        /// Same pattern as setJournalDir. A null messageDir reaches the Bridge as an empty field.
        /// </summary>
        public void setMessageDir(string messageDir)
        {
            TraceLog("clcSetMessageDir called");
            
            if( is64bit )
            {
                socketcomm( "clcSetMessageDir", messageDir, null, null );
                return;
            }
            clcSetMessageDir(hObj, messageDir);
        }
        
        /// <summary>
        /// A station id of 12 is sent as '12'. setStaionIdString is the string variant.
        /// </summary>
        public void setStationId(ushort stationId)
        {
            TraceLog("clcSetStationId called");
            
            if( is64bit )
            {
                socketcomm( "clcSetStationId", stationId.ToString(), null, null );
                return;
            }
            clcSetStationId(hObj, stationId);
        }
        
        /// <summary>
        /// The uint travels as decimal text, from '0' up to '4294967295'.
        /// </summary>
        public void setTimeout(uint timeout)
        {
            TraceLog("clcSetTimeout called");
            
            if( is64bit )
            {
                socketcomm( "clcSetTimeout", timeout.ToString(), null, null );
                return;
            }            
            clcSetTimeout(hObj, timeout);
        }
        
        /// <summary>
        /// On the Bridge path a failed request returns "". The native path returns whatever
        /// PtrToStringAnsi makes of the pointer, which is null for a zero pointer.
        /// </summary>
        public string getClientName()
        {
            TraceLog("clcGetClientName called");

            if( is64bit )
            {
                socketcomm( "clcGetClientName", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetClientName(hObj));
        }
        
        /// <summary>
        /// Returns the reply text as received, with only the terminator and other disallowed
        /// characters stripped.
        /// </summary>
        public string getServerName()
        {
            TraceLog("clcGetServerName called");

            if( is64bit )
            {
                socketcomm( "clcGetServerName", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetServerName(hObj));
        }
        
        /// <summary>
        /// The native path copies the text at once, so the returned string stays valid whatever the
        /// library later does with its memory.
        /// </summary>
        public string getJournalDir()
        {
            TraceLog("clcGetJournalDir called");

            if( is64bit )
            {
                socketcomm( "clcGetJournalDir", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetJournalDir(hObj));
        }
        
        /// <summary>
        /// Same shape as getJournalDir, for the message directory.
        /// </summary>
        public string getMessageDir()
        {
            TraceLog("clcGetMessageDir called");

            if( is64bit )
            {
                socketcomm( "clcGetMessageDir", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetMessageDir(hObj));
        }
        
        /// <summary>
        /// Returned as text on both paths. The merchant id is not parsed as a number.
        /// </summary>
        public string getMerchantId()
        {
            TraceLog("clcGetMerchantId called");

            if( is64bit )
            {
                socketcomm( "clcGetMerchantId", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetMerchantId(hObj));
        }
        
        /// <summary>
        /// The reply is parsed as uint. A reply outside 0 to 4294967295 gives 0.
        /// </summary>
        public uint getScanType()
        {
            TraceLog("clcGetScanType called");

            if( is64bit )
            {
                socketcomm( "clcGetScanType", null, null, null );
                return  parseUInt32(stringdata);
            }            
            return clcGetScanType(hObj);
        }
        
        /// <summary>
        /// A reply '12' gives 12. A failed request gives 0, which the caller cannot tell apart from
        /// a real station id 0.
        /// </summary>
        public ushort getStationId()
        {
            TraceLog("clcGetStationId called");

            if( is64bit )
            {
                socketcomm( "clcGetStationId", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetStationId(hObj);
        }
        
        /// <summary>
        /// uint reply; negative text or an empty reply gives 0.
        /// </summary>
        public uint getTimeout()
        {
            TraceLog("clcGetTimeout called");

            if( is64bit )
            {
                socketcomm( "clcGetTimeout", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcGetTimeout(hObj);
        }
        
        /// <summary>
        /// parseUInt32 maps an empty or malformed reply to 0.
        /// </summary>
        public uint getInstanceId()
        {
            TraceLog("clcGetInstanceId called");

            if( is64bit )
            {
                socketcomm( "clcGetInstanceId", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcGetInstanceId(hObj);
        }
        
        /// <summary>
        /// The log directory string is passed through unchanged; the reply is ignored.
        /// </summary>
        public void setLogDir(string dir)
        {
            TraceLog("clcSetLogDir called");

            if( is64bit )
            {
                socketcomm( "clcSetLogDir", dir, null, null );
                return;
            }            
            clcSetLogDir(hObj, dir);
        }
        
        /// <summary>
        /// Counterpart of setLogDir. On the Bridge path it reports the Bridge's setting, read back
        /// from the reply.
        /// </summary>
        public string getLogDir()
        {
            TraceLog("clcGetLogDir called");

            if( is64bit )
            {
                socketcomm( "clcGetLogDir", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetLogDir(hObj));
        }
        
        /// <summary>
        /// A level of 3 goes as '3'. The native call takes the same ushort directly.
        /// </summary>
        public void setLogLevel(ushort level)
        {
            TraceLog("clcSetLogLevel called");

            if( is64bit )
            {
                socketcomm( "clcSetLogLevel", level.ToString(), null, null );
                return;
            }            
            clcSetLogLevel(hObj, level);
        }
        
        /// <summary>
        /// The reply is parsed as ushort, so '3' gives 3 and an empty reply gives 0.
        /// </summary>
        public ushort getLogLevel()
        {
            TraceLog("clcGetLogLevel called");

            if( is64bit )
            {
                socketcomm( "clcGetLogLevel", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetLogLevel(hObj);
        }

        /// <summary>
        /// The index goes as decimal text. getMerchantListCount and getMerchantListData report
        /// which indexes exist.
        /// </summary>
        public void setMerchantIndex(ushort merchantIndex)
        {
            TraceLog("clcSetMerchantIndex called");

            if( is64bit )
            {
                socketcomm( "clcSetMerchantIndex", merchantIndex.ToString(), null, null );
                return;
            }            
            clcSetMerchantIndex(hObj, merchantIndex);
        }

        /// <summary>
        /// The uint invoice id goes as decimal text; setInvoiceNum is the string form.
        /// </summary>
        public void setInvoiceId(uint invoiceId)
        {
            TraceLog("clcSetInvoiceId called");

            if( is64bit )
            {
                socketcomm( "clcSetInvoiceId", invoiceId.ToString(), null, null );
                return;
            }            
            clcSetInvoiceId(hObj, invoiceId);
        }
        
        /// <summary>
        /// ushort, sent as text such as '7'.
        /// </summary>
        public void setOperatorId(ushort operatorId)
        {
            TraceLog("clcSetOperatorId called");

            if( is64bit )
            {
                socketcomm( "clcSetOperatorId", operatorId.ToString(), null, null );
                return;
            }            
            clcSetOperatorId(hObj, operatorId);
        }
        
        /// <summary>
        /// ushort table number; setTableNumString is the string variant.
        /// </summary>
        public void setTableNum(ushort tableNum)
        {
            TraceLog("clcSetTableNum called");

            if( is64bit )
            {
                socketcomm( "clcSetTableNum", tableNum.ToString(), null, null );
                return;
            }            
            clcSetTableNum(hObj, tableNum);
        }
        
        /// <summary>
        /// The account number goes as plain text in param1 on the Bridge path.
        /// </summary>
        public void setAccountNum(string accountNum)
        {
            TraceLog("clcSetAccountNum called");

            if( is64bit )
            {
                socketcomm( "clcSetAccountNum", accountNum, null, null );
                return;
            }            
            clcSetAccountNum(hObj, accountNum);
        }
        
        /// <summary>
        /// A single ushort date value. setExpDate2 and setExpYear with setExpMonth take the parts
        /// separately.
        /// </summary>
        public void setExpDate(ushort expDate)
        {
            TraceLog("clcSetExpDate called");

            if( is64bit )
            {
                socketcomm( "clcSetExpDate", expDate.ToString(), null, null );
                return;
            }            
            clcSetExpDate(hObj, expDate);
        }
        
        /// <summary>
        /// Year in param1, month in param2, the same order as the native arguments; 25 and 12
        /// travel as '25' and '12'.
        /// </summary>
        public void setExpDate2(ushort expYear, ushort expMonth)
        {
            TraceLog("clcSetExpDate2 called");

            if( is64bit )
            {
                socketcomm( "clcSetExpDate2", expYear.ToString(), expMonth.ToString(), null );
                return;
            }            
            clcSetExpDate2(hObj, expYear, expMonth);
        }
        
        /// <summary>
        /// The track string is sent unchanged. Encoding.ASCII keeps characters from 0x00 to 0x7F as
        /// they are.
        /// </summary>
        public void setTrackData(string trackData)
        {
            TraceLog("clcSetTrackData called");

            if( is64bit )
            {
                socketcomm( "clcSetTrackData", trackData, null, null );
                return;
            }            
            clcSetTrackData(hObj, trackData);
        }
        
        /// <summary>
        /// ushort year sent alone; pair it with setExpMonth when the date is set in parts.
        /// </summary>
        public void setExpYear(ushort expYear)
        {
            TraceLog("clcSetExpYear called");

            if( is64bit )
            {
                socketcomm( "clcSetExpYear", expYear.ToString(), null, null );
                return;
            }            
            clcSetExpYear(hObj, expYear);
        }
        
        /// <summary>
        /// ushort month sent alone as decimal text.
        /// </summary>
        public void setExpMonth(ushort expMonth)
        {
            TraceLog("clcSetExpMonth called");

            if( is64bit )
            {
                socketcomm( "clcSetExpMonth", expMonth.ToString(), null, null );
                return;
            }            
            clcSetExpMonth(hObj, expMonth);
        }
        
        /// <summary>
        /// The bool goes to the Bridge as True or False, which matches what parseBool reads back
        /// elsewhere.
        /// </summary>
        public void setCardNotPresent(bool cardNotPresent)
        {
            TraceLog("clcSetCardNotPresent called");

            if( is64bit )
            {
                socketcomm( "clcSetCardNotPresent", cardNotPresent.ToString(), null, null );
                return;
            }            
            clcSetCardNotPresent(hObj, cardNotPresent);
        }
        
        /// <summary>
        /// ushort, so the text is at most five digits; a value such as 123 goes as '123'.
        /// </summary>
        public void setCVCNum(ushort cvcNum)
        {
            TraceLog("clcSetCVCNum called");

            if( is64bit )
            {
                socketcomm( "clcSetCVCNum", cvcNum.ToString(), null, null );
                return;
            }            
            clcSetCVCNum(hObj, cvcNum);
        }
        
        /// <summary>
        /// Address verification text passed through unchanged.
        /// </summary>
        public void setAVSData(string avsData)
        {
            TraceLog("clcSetAVSData called");

            if( is64bit )
            {
                socketcomm( "clcSetAVSData", avsData, null, null );
                return;
            }            
            clcSetAVSData(hObj, avsData);
        }
        
        /// <summary>
        /// The zip is sent as a string, so leading zeros such as in '02134' are kept.
        /// </summary>
        public void setAVSZip(string avsZip)
        {
            TraceLog("clcSetAVSZip called");

            if( is64bit )
            {
                socketcomm( "clcSetAVSZip", avsZip, null, null );
                return;
            }            
            clcSetAVSZip(hObj, avsZip);
        }
        
        /// <summary>
        /// ushort account type as decimal text.
        /// </summary>
        public void setAccountType(ushort accountType)
        {
            TraceLog("clcSetAccountType called");

            if( is64bit )
            {
                socketcomm( "clcSetAccountType", accountType.ToString(), null, null );
                return;
            }            
            clcSetAccountType(hObj, accountType);
        }
        
        /// <summary>
        /// The PIN block string goes as param1 unchanged; pinpadGetPINBlock is one place such a
        /// value can come from.
        /// </summary>
        public void setPINBlock(string pinBlock)
        {
            TraceLog("clcSetPINBlock called");

            if( is64bit )
            {
                socketcomm( "clcSetPINBlock", pinBlock, null, null );
                return;
            }            
            clcSetPINBlock(hObj, pinBlock);
        }
        
        /// <summary>
        /// Passed through as text; pinpadGetDUKPTValue is the matching getter on the pinpad side.
        /// </summary>
        public void setDUKPTValue(string dukptValue)
        {
            TraceLog("clcSetDUKPTValue called");

            if( is64bit )
            {
                socketcomm( "clcSetDUKPTValue", dukptValue, null, null );
                return;
            }            
            clcSetDUKPTValue(hObj, dukptValue);
        }
        
        /// <summary>
        /// Passed through as text; pinpadGetKeyPointer returns the pinpad's value.
        /// </summary>
        public void setKeyPointer(string keyPointer)
        {
            TraceLog("clcSetKeyPointer called");

            if( is64bit )
            {
                socketcomm( "clcSetKeyPointer", keyPointer, null, null );
                return;
            }            
            clcSetKeyPointer(hObj, keyPointer);
        }
        
        /// <summary>
        /// MAC data string passed through; getMACData reads it back.
        /// </summary>
        public void setMACData(string macData)
        {
            TraceLog("clcSetMACData called");

            if( is64bit )
            {
                socketcomm( "clcSetMACData", macData, null, null );
                return;
            }            
            clcSetMACData(hObj, macData);
        }
        
        /// <summary>
        /// The uint date goes as decimal text; its layout is left to the library.
        /// </summary>
        public void setCheckInDate(uint checkInDate)
        {
            TraceLog("clcSetCheckInDate called");

            if( is64bit )
            {
                socketcomm( "clcSetCheckInDate", checkInDate.ToString(), null, null );
                return;
            }            
            clcSetCheckInDate(hObj, checkInDate);
        }
        
        /// <summary>
        /// Same as setCheckInDate, for the check-out date.
        /// </summary>
        public void setCheckOutDate(uint checkOutDate)
        {
            TraceLog("clcSetCheckOutDate called");

            if( is64bit )
            {
                socketcomm( "clcSetCheckOutDate", checkOutDate.ToString(), null, null );
                return;
            }            
            clcSetCheckOutDate(hObj, checkOutDate);
        }
        
        /// <summary>
        /// Signed int, so a negative rate keeps its minus sign, for example '-500'.
        /// </summary>
        public void setRoomRate(Int32 roomRate)
        {
            TraceLog("clcSetRoomRate called");

            if( is64bit )
            {
                socketcomm( "clcSetRoomRate", roomRate.ToString(), null, null );
                return;
            }            
            clcSetRoomRate(hObj, roomRate);
        }
        
        /// <summary>
        /// ushort indicator as decimal text.
        /// </summary>
        public void setProgramIndicator(ushort programIndicator)
        {
            TraceLog("clcSetProgramIndicator called");

            if( is64bit )
            {
                socketcomm( "clcSetProgramIndicator", programIndicator.ToString(), null, null );
                return;
            }            
            clcSetProgramIndicator(hObj, programIndicator);
        }
        
        /// <summary>
        /// Extra charges go as one string.
        /// </summary>
        public void setExtraCharges(string extraCharges)
        {
            TraceLog("clcSetExtraCharges called");

            if( is64bit )
            {
                socketcomm( "clcSetExtraCharges", extraCharges, null, null );
                return;
            }            
            clcSetExtraCharges(hObj, extraCharges);
        }
        
        /// <summary>
        /// Signed int amount; 1250 goes as '1250' and -1250 as '-1250'. getAmount and
        /// getTotalAmount read amounts back.
        /// </summary>
        public void setAmount(Int32 amount)
        {
            TraceLog("clcSetAmount called");

            if( is64bit )
            {
                socketcomm( "clcSetAmount", amount.ToString(), null, null );
                return;
            }            
            clcSetAmount(hObj, amount);
        }
        
        /// <summary>
        /// Signed int tip, sent like setAmount.
        /// </summary>
        public void setTip(Int32 tip)
        {
            TraceLog("clcSetTip called");

            if( is64bit )
            {
                socketcomm( "clcSetTip", tip.ToString(), null, null );
                return;
            }            
            clcSetTip(hObj, tip);
        }
        
        /// <summary>
        /// Signed int tax amount, sent like setAmount.
        /// </summary>
        public void setTaxAmount(Int32 taxAmount)
        {
            TraceLog("clcSetTaxAmount called");

            if( is64bit )
            {
                socketcomm( "clcSetTaxAmount", taxAmount.ToString(), null, null );
                return;
            }            
            clcSetTaxAmount(hObj, taxAmount);
        }
        
        /// <summary>
        /// Signed int, sent as decimal text.
        /// </summary>
        public void setCashBackAmount(int amount)
        {
            TraceLog("clcSetCashBackAmount called");
            
            if( is64bit )
            {
                socketcomm( "clcSetCashBackAmount", amount.ToString(), null, null );
                return;
            }
            clcSetCashBackAmount(hObj, amount);
        }
        
        /// <summary>
        /// Signed int surcharge, sent as decimal text.
        /// </summary>
        public void setSurchargeAmount(int amount)
        {
            TraceLog("clcSetSurchargeAmount called");

            if( is64bit )
            {
                socketcomm( "clcSetSurchargeAmount", amount.ToString(), null, null );
                return;
            }            
            clcSetSurchargeAmount(hObj, amount);
        }
        
        /// <summary>
        /// uint date of the original transaction for a refund, sent as decimal text.
        /// </summary>
        public void setRefundOrgTransDate(uint nDate)
        {
            TraceLog("clcSetRefundOrgTransDate called");

            if( is64bit )
            {
                socketcomm( "clcSetRefundOrgTransDate", nDate.ToString(), null, null );
                return;
            }            
            clcSetRefundOrgTransDate(hObj, nDate);
        }
        
        /// <summary>
        /// uint time value, sent as decimal text.
        /// </summary>
        public void setRefundOrgTransTime(uint timeWithSS)
        {
            TraceLog("clcSetRefundOrgTransTime called");

            if( is64bit )
            {
                socketcomm( "clcSetRefundOrgTransTime", timeWithSS.ToString(), null, null );
                return;
            }            
            clcSetRefundOrgTransTime(hObj, timeWithSS);
        }
        
        /// <summary>
        /// The trace number of the original transaction is sent as a string.
        /// </summary>
        public void setRefundOrgTransTraceNum(string traceNum)
        {
            TraceLog("clcSetRefundOrgTransTraceNum called");

            if( is64bit )
            {
                socketcomm( "clcSetRefundOrgTransTraceNum", traceNum, null, null );
                return;
            }            
            clcSetRefundOrgTransTraceNum(hObj, traceNum);
        }
        
        /// <summary>
        /// The only setter that fills all three request fields: format, then quantity, then product
        /// id. For example, 1, 2 and 'A100' give '|clcAddProductId|1|2|A100|'.
        /// </summary>
        public void addProductId(ushort format, ushort quantity, string productId)
        {
            TraceLog("clcAddProductId called");

            if( is64bit )
            {
                socketcomm( "clcAddProductId", format.ToString(), quantity.ToString(), productId );
                return;
            }            
            clcAddProductId(hObj, format, quantity, productId);
        }

        /// <summary>
        /// Sets the whole product list as one string, beside the item-by-item addProductId.
        /// </summary>
        public void setProductIds(string  productIds)
        {
            TraceLog("clcSetProductIds called");

            if( is64bit )
            {
                socketcomm( "clcSetProductIds", productIds, null, null );
                return;
            }            
            clcSetProductIds(hObj, productIds);
        }
        
        /// <summary>
        /// ushort payment type as decimal text.
        /// </summary>
        public void setPaymentType(ushort paymentType)
        {
            TraceLog("clcSetPaymentType called");

            if( is64bit )
            {
                socketcomm( "clcSetPaymentType", paymentType.ToString(), null, null );
                return;
            }            
            clcSetPaymentType(hObj, paymentType);
        }
        
        /// <summary>
        /// ushort guest count as decimal text.
        /// </summary>
        public void setGuestCount(ushort guestCount)
        {
            TraceLog("clcSetGuestCount called");

            if( is64bit )
            {
                socketcomm( "clcSetGuestCount", guestCount.ToString(), null, null );
                return;
            }            
            clcSetGuestCount(hObj, guestCount);
        }
        
        /// <summary>
        /// Reads back the index set by setMerchantIndex. An empty reply gives 0.
        /// </summary>
        public ushort getMerchantIndex()
        {
            TraceLog("clcGetMerchantIndex called");

            if( is64bit )
            {
                socketcomm( "clcGetMerchantIndex", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetMerchantIndex(hObj);
        }
        
        /// <summary>
        /// uint invoice id; '4294967295' still parses, one more does not.
        /// </summary>
        public uint getInvoiceId()
        {
            TraceLog("clcGetInvoiceId called");

            if( is64bit )
            {
                socketcomm( "clcGetInvoiceId", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcGetInvoiceId(hObj);
        }
        
        /// <summary>
        /// ushort; a reply above 65535 gives 0.
        /// </summary>
        public ushort getOperatorId()
        {
            TraceLog("clcGetOperatorId called");

            if( is64bit )
            {
                socketcomm( "clcGetOperatorId", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetOperatorId(hObj);
        }
        
        /// <summary>
        /// ushort table number, 0 on a failed request.
        /// </summary>
        public ushort getTableNum()
        {
            TraceLog("clcGetTableNum called");

            if( is64bit )
            {
                socketcomm( "clcGetTableNum", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetTableNum(hObj);
        }
        
        /// <summary>
        /// Text on both paths; the Bridge path returns "" when the request failed.
        /// </summary>
        public string getAccountNum()
        {
            TraceLog("clcGetAccountNum called");

            if( is64bit )
            {
                socketcomm( "clcGetAccountNum", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetAccountNum(hObj));
        }
        
        /// <summary>
        /// Returns the track text as the library holds it.
        /// </summary>
        public string getTrackData()
        {
            TraceLog("clcGetTrackData called");

            if( is64bit )
            {
                socketcomm( "clcGetTrackData", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetTrackData(hObj));
        }
        
        /// <summary>
        /// ushort parse; an empty reply gives 0.
        /// </summary>
        public ushort getExpDate()
        {
            TraceLog("clcGetExpDate called");
            
            if( is64bit )
            {
                socketcomm( "clcGetExpDate", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetExpDate(hObj);
        }
        
        /// <summary>
        /// ushort year, 0 on failure.
        /// </summary>
        public ushort getExpYear()
        {
            TraceLog("clcGetExpYear called");

            if( is64bit )
            {
                socketcomm( "clcGetExpYear", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetExpYear(hObj);
        }
        
        /// <summary>
        /// ushort month; 0 marks a failed request, since real months are not 0.
        /// </summary>
        public ushort getExpMonth()
        {
            TraceLog("clcGetExpMonth called");

            if( is64bit )
            {
                socketcomm( "clcGetExpMonth", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetExpMonth(hObj);
        }
        
        /// <summary>
        /// ushort parse of the reply.
        /// </summary>
        public ushort getCVCNum()
        {
            TraceLog("clcGetCVCNum called");

            if( is64bit )
            {
                socketcomm( "clcGetCVCNum", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetCVCNum(hObj);
        }
        
        /// <summary>
        /// Returns the address verification text set by setAVSData or held by the library.
        /// </summary>
        public string getAVSData()
        {
            TraceLog("clcGetAVSData called");
            
            if( is64bit )
            {
                socketcomm( "clcGetAVSData", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetAVSData(hObj));
        }
        /// <summary>
        /// The zip comes back as text, so leading zeros are kept.
        /// </summary>
        public string getAVSZip()
        {
            TraceLog("clcGetAVSZip called");
            
            if( is64bit )
            {
                socketcomm( "clcGetAVSZip", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetAVSZip(hObj));
        }
        
        /// <summary>
        /// ushort parse; 0 on an empty reply.
        /// </summary>
        public ushort getAccountType()
        {
            TraceLog("clcGetAccountType called");

            if( is64bit )
            {
                socketcomm( "clcGetAccountType", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetAccountType(hObj);
        }
        
        /// <summary>
        /// Returned as text; no conversion is applied on either path.
        /// </summary>
        public string getPINBlock()
        {
            TraceLog("clcGetPINBlock called");

            if( is64bit )
            {
                socketcomm( "clcGetPINBlock", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetPINBlock(hObj));
        }
        
        /// <summary>
        /// The MAC data string as held by the library.
        /// </summary>
        public string getMACData()
        {
            TraceLog("clcGetMACData called");

            if( is64bit )
            {
                socketcomm( "clcGetMACData", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetMACData(hObj));
        }
        
        /// <summary>
        /// Text result; the Bridge path returns it after CleanInvalidXmlChars, so control
        /// characters other than tab, line feed and carriage return are gone.
        /// </summary>
        public string getMACFieldData()
        {
            TraceLog("clcGetMACFieldData called");

            if( is64bit )
            {
                socketcomm( "clcGetMACFieldData", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetMACFieldData(hObj));
        }
        
        /// <summary>
        /// Text result copied from the library's pointer on the native path.
        /// </summary>
        public string getMACKey()
        {
            TraceLog("clcGetMACKey called");

            if( is64bit )
            {
                socketcomm( "clcGetMACKey", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetMACKey(hObj));
        }

        /// <summary>
        /// Text result; "" on a failed Bridge request.
        /// </summary>
        public string getFieldKey()
        {
            TraceLog("clcGetFieldKey called");

            if( is64bit )
            {
                socketcomm( "clcGetFieldKey", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetFieldKey(hObj));
        }
        
        
        /// <summary>
        /// Text result; null on the native path when the library returns a zero pointer.
        /// </summary>
        public string getPINKey()
        {
            TraceLog("clcGetPINKey called");

            if( is64bit )
            {
                socketcomm( "clcGetPINKey", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetPINKey(hObj));
        }

        
        /// <summary>
        /// Signed int, so a reply '-300' gives -300. An empty reply gives 0.
        /// </summary>
        public Int32 getAmount()
        {
            TraceLog("clcGetAmount called");

            if( is64bit )
            {
                socketcomm( "clcGetAmount", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetAmount(hObj);
        }

        
        /// <summary>
        /// Signed int total from the library; the wrapper adds nothing itself.
        /// </summary>
        public Int32 getTotalAmount()
        {
            TraceLog("clcGetTotalAmount called");

            if( is64bit )
            {
                socketcomm( "clcGetTotalAmount", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetTotalAmount(hObj);
        }
        
        /// <summary>
        /// Signed int tip as reported by the library.
        /// </summary>
        public Int32 getTip()
        {
            TraceLog("clcGetTip called");

            if( is64bit )
            {
                socketcomm( "clcGetTip", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetTip(hObj);
        }

        
        /// <summary>
        /// Signed int tax amount as reported by the library.
        /// </summary>
        public Int32 getTaxAmount()
        {
            TraceLog("clcGetTaxAmount called");

            if( is64bit )
            {
                socketcomm( "clcGetTaxAmount", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetTaxAmount(hObj);
        }
        
        /// <summary>
        /// uint date as reported, returned as one number.
        /// </summary>
        public uint getAuthDate()
        {
            TraceLog("clcGetAuthDate called");

            if( is64bit )
            {
                socketcomm( "clcGetAuthDate", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcGetAuthDate(hObj);
        }
        
        /// <summary>
        /// uint time as reported, returned as one number.
        /// </summary>
        public uint getAuthTime()
        {
            TraceLog("clcGetAuthTime called");

            if( is64bit )
            {
                socketcomm( "clcGetAuthTime", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcGetAuthTime(hObj);
        }
        
        /// <summary>
        /// Returned as text, not parsed, so leading zeros survive.
        /// </summary>
        public string getTraceNumber()
        {
            TraceLog("clcGetTraceNumber called");

            if( is64bit )
            {
                socketcomm( "clcGetTraceNumber", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetTraceNumber(hObj));
        }
        
        /// <summary>
        /// Card code text from the library.
        /// </summary>
        public string getCardCode()
        {
            TraceLog("clcGetCardCode called");

            if( is64bit )
            {
                socketcomm( "clcGetCardCode", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetCardCode(hObj));
        }

        /// <summary>
        /// Returns the product list as one string, in the form the library produces.
        /// </summary>
        public string getProductIds()
        {
            TraceLog("clcGetProductIds called");

            if( is64bit )
            {
                socketcomm( "clcGetProductIds", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetProductIds(hObj));
        }
        
        /// <summary>
        /// ushort payment type, 0 on an empty reply.
        /// </summary>
        public ushort getPaymentType()
        {
            TraceLog("clcGetPaymentType called");

            if( is64bit )
            {
                socketcomm( "clcGetPaymentType", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetPaymentType(hObj);
        }
        
        /// <summary>
        /// ushort guest count.
        /// </summary>
        public ushort getGuestCount()
        {
            TraceLog("clcGetGuestCount called");

            if( is64bit )
            {
                socketcomm( "clcGetGuestCount", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetGuestCount(hObj);
        }
        
        /// <summary>
        /// ushort card type. Card-type arguments of batch2, getBatchTotal and isCardAccepted take
        /// the same kind of value.
        /// </summary>
        public ushort getCardType()
        {
            TraceLog("clcGetCardType called");

            if( is64bit )
            {
                socketcomm( "clcGetCardType", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetCardType(hObj);
        }
        
        /// <summary>
        /// configType goes as decimal text. The reply must be True or False, in any letter case, to
        /// give true.
        /// </summary>
        public bool getConfigBoolean(ushort configType)
        {
            TraceLog("clcGetConfigBoolean called");

            if( is64bit )
            {
                socketcomm( "clcGetConfigBoolean", configType.ToString(), null, null );
                return parseBool(stringdata);
            }            
            return clcGetConfigBoolean(hObj, configType);
        }
        
        /// <summary>
        /// The reply is parsed as ushort, matching the native return type; '70000' gives 0.
        /// </summary>
        public ushort getConfigInteger(ushort configType)
        {
            TraceLog("clcGetConfigInteger called");

            if( is64bit )
            {
                socketcomm( "clcGetConfigInteger", configType.ToString(), null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetConfigInteger(hObj, configType);
        }
        
        /// <summary>
        /// The native path passes m_strBuffer as the buffer argument but returns the text behind
        /// the pointer the call hands back.
        /// </summary>
        public string getConfigString(ushort configType)
        {
            TraceLog("clcGetConfigString called");

            if( is64bit )
            {
                socketcomm( "clcGetConfigString", configType.ToString(), null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetConfigString(hObj, configType, m_strBuffer));
        }
        
        /// <summary>
        /// parseBool of the reply; any text other than True or False gives false.
        /// </summary>
        public bool getOfflineFlag()
        {
            TraceLog("clcGetOfflineFlag called");

            if( is64bit )
            {
                socketcomm( "clcGetOfflineFlag", null, null, null );
                return parseBool(stringdata);
            }            
            return clcGetOfflineFlag(hObj);
        }
        
        /// <summary>
        /// Takes no value: the call itself sets the flag, and no wrapper clears it.
        /// </summary>
        public void setOfflineFlag()
        {
            TraceLog("clcSetOfflineFlag called");

            if( is64bit )
            {
                socketcomm( "clcSetOfflineFlag", null, null, null );
                return;
            }            
            clcSetOfflineFlag(hObj);
        }
        
        /// <summary>
        /// Value-less flag setter like setOfflineFlag.
        /// </summary>
        public void setIsPrevaluedFlag()
        {
            TraceLog("clcSetIsPrevaluedFlag called");

            if( is64bit )
            {
                socketcomm( "clcSetIsPrevaluedFlag", null, null, null );
                return;
            }            
            clcSetIsPrevaluedFlag(hObj);
        }

        /// <summary>
        /// Value-less flag setter; only the function name is sent.
        /// </summary>
        public void setIsCommercialCardFlag()
        {
            TraceLog("clcSetIsCommercialCardFlag called");

            if( is64bit )
            {
                socketcomm( "clcSetIsCommercialCardFlag", null, null, null );
                return;
            }            
            clcSetIsCommercialCardFlag( hObj );
        }
        
        /// <summary>
        /// Value-less flag setter; the request carries three empty fields.
        /// </summary>
        public void setIsReturnFlag()
        {
            TraceLog("clcSetIsReturnFlag called");

            if( is64bit )
            {
                socketcomm( "clcSetIsReturnFlag", null, null, null );
                return;
            }            
            clcSetIsReturnFlag(hObj);
        }
        
        /// <summary>
        /// The name goes as text; on the Bridge path non-ASCII letters become '?'.
        /// </summary>
        public void setCustomerLastName(string lastName)
        {
            TraceLog("clcSetCustomerLastName called");

            if( is64bit )
            {
                socketcomm( "clcSetCustomerLastName", lastName, null, null );
                return;
            }            
            clcSetCustomerLastName(hObj, lastName);
        }

        /// <summary>
        /// Same handling as setCustomerLastName.
        /// </summary>
        public void setCustomerFirstName(string firstName)
        {
            TraceLog("clcSetCustomerFirstName called");

            if( is64bit )
            {
                socketcomm( "clcSetCustomerFirstName", firstName, null, null );
                return;
            }            
            clcSetCustomerFirstName(hObj, firstName);
        }
        
        /// <summary>
        /// Address text passed through unchanged.
        /// </summary>
        public void setCustomerAddress(string address)
        {
            TraceLog("clcSetCustomerAddress called");

            if( is64bit )
            {
                socketcomm( "clcSetCustomerAddress", address, null, null );
                return;
            }            
            clcSetCustomerAddress(hObj, address);
        }
        
        /// <summary>
        /// City text passed through unchanged.
        /// </summary>
        public void setCustomerCity(string city)
        {
            TraceLog("clcSetCustomerCity called");

            if( is64bit )
            {
                socketcomm( "clcSetCustomerCity", city, null, null );
                return;
            }            
            clcSetCustomerCity(hObj, city);
        }
        
        /// <summary>
        /// State text passed through unchanged.
        /// </summary>
        public void setCustomerState(string state)
        {
            TraceLog("clcSetCustomerState called");

            if( is64bit )
            {
                socketcomm( "clcSetCustomerState", state, null, null );
                return;
            }            
            clcSetCustomerState(hObj, state);
        }
        
        /// <summary>
        /// Country text passed through unchanged.
        /// </summary>
        public void setCustomerCountry(string country)
        {
            TraceLog("clcSetCustomerCountry called");

            if( is64bit )
            {
                socketcomm( "clcSetCustomerCountry", country, null, null );
                return;
            }            
            clcSetCustomerCountry(hObj, country);
        }
        
        /// <summary>
        /// The zip goes as text, keeping leading zeros.
        /// </summary>
        public void setCustomerZipCode(string zipCode)
        {
            TraceLog("clcSetCustomerZipCode called");

            if( is64bit )
            {
                socketcomm( "clcSetCustomerZipCode", zipCode, null, null );
                return;
            }            
            clcSetCustomerZipCode(hObj, zipCode);
        }
        
        /// <summary>
        /// The phone number goes as text, so formatting characters such as '-' or '+' are kept.
        /// </summary>
        public void setCustomerPhoneNumber(string phoneNumber)
        {
            TraceLog("clcSetCustomerPhoneNumber called");

            if( is64bit )
            {
                socketcomm( "clcSetCustomerPhoneNumber", phoneNumber, null, null );
                return;
            }            
            clcSetCustomerPhoneNumber(hObj, phoneNumber);
        }
        
        /// <summary>
        /// The native path supplies m_strBuffer as the buffer argument and copies the text behind
        /// the returned pointer into a new string.
        /// </summary>
        public string getCustomerLastName()
        {
            TraceLog("clcGetCustomerLastName called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerLastName", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetCustomerLastName(hObj, m_strBuffer));
        }
        
        /// <summary>
        /// Same shape as getCustomerLastName, including the shared m_strBuffer argument.
        /// </summary>
        public string getCustomerFirstName()
        {
            TraceLog("clcGetCustomerFirstName called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerFirstName", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetCustomerFirstName(hObj, m_strBuffer));
        }
        
        /// <summary>
        /// On the Bridge path the address comes back as the reply text, "" on failure.
        /// </summary>
        public string getCustomerAddress()
        {
            TraceLog("clcGetCustomerAddress called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerAddress", null, null, null );
                return stringdata;
            }            
            // The result is read from the returned pointer, which the library owns, not from the
            // buffer.
            return Marshal.PtrToStringAnsi(clcGetCustomerAddress(hObj, m_strBuffer));
        }
        
        /// <summary>
        /// The city comes back as text, with m_strBuffer as the native buffer argument.
        /// </summary>
        public string getCustomerCity()
        {
            TraceLog("clcGetCustomerCity called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerCity", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetCustomerCity(hObj, m_strBuffer));
        }
        
        /// <summary>
        /// The state comes back as text.
        /// </summary>
        public string getCustomerState()
        {
            TraceLog("clcGetCustomerState called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerState", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetCustomerState(hObj, m_strBuffer));
        }
        
        /// <summary>
        /// The country comes back as text.
        /// </summary>
        public string getCustomerCountry()
        {
            TraceLog("clcGetCustomerCountry called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerCountry", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetCustomerCountry(hObj, m_strBuffer));
        }
        
        /// <summary>
        /// The zip comes back as text with leading zeros kept.
        /// </summary>
        public string getCustomerZipCode()
        {
            TraceLog("clcGetCustomerZipCode called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerZipCode", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetCustomerZipCode(hObj, m_strBuffer));
        }
        
        /// <summary>
        /// The phone number comes back as text.
        /// </summary>
        public string getCustomerPhoneNumber()
        {
            TraceLog("clcGetCustomerPhoneNumber called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerPhoneNumber", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetCustomerPhoneNumber(hObj, m_strBuffer));
        }
        
        /// <summary>
        /// uint points; a negative or empty reply gives 0.
        /// </summary>
        public uint getCustomerPoints()
        {
            TraceLog("clcGetCustomerPoints called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerPoints", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcGetCustomerPoints(hObj);
        }
        
        /// <summary>
        /// uint lifetime points; parsed like getCustomerPoints.
        /// </summary>
        public uint getCustomerLifetimePoints()
        {
            TraceLog("clcGetCustomerLifetimePoints called");

            if( is64bit )
            {
                socketcomm( "clcGetCustomerLifetimePoints", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcGetCustomerLifetimePoints(hObj);
        }
        
        /// <summary>
        /// The auth code goes as text, for example before force.
        /// </summary>
        public void setAuthCode(string authCode)
        {
            TraceLog("clcSetAuthCode called");

            if( is64bit )
            {
                socketcomm( "clcSetAuthCode", authCode, null, null );
                return;
            }            
            clcSetAuthCode(hObj, authCode);
        }
        
        /// <summary>
        /// uint id; voidTransaction, finalizeTransaction, addTip and realAuth take ids of this
        /// kind.
        /// </summary>
        public uint getTransId()
        {
            TraceLog("clcGetTransId called");

            if( is64bit )
            {
                socketcomm( "clcGetTransId", null, null, null );
                return parseUInt32(stringdata);   
            }            
            return clcGetTransId(hObj);
        }
        
        /// <summary>
        /// On the native path any exception from the call or the copy is logged and the method
        /// returns "". The Bridge path returns the reply text.
        /// </summary>
        public string getAuthCode()
        {
            TraceLog("clcGetAuthCode called");
            string strResult= "";

            if( is64bit )
            {
                socketcomm( "clcGetAuthCode", null, null, null );                
                return stringdata;
            }            
            try
            {
                IntPtr tmp = clcGetAuthCode( hObj );
                if ( tmp != null )
                {
                    strResult = Marshal.PtrToStringAnsi(tmp);
                }
            }
            catch( Exception e )
            {
                DebugLog("getAuthCode: Exception=" + e );
            }
            return strResult;
        }
        
        /// <summary>
        /// On the native path an exception becomes the returned text itself, through e.Message, so
        /// the caller still gets a message to show.
        /// </summary>
        public string getErrText()
        {
            TraceLog("clcGetErrText called");
            string strResult = "";

            if( is64bit )
            {
                socketcomm( "clcGetErrText", null, null, null );
                return stringdata;
            }            
            try
            {
                IntPtr pTmp = clcGetErrText( hObj );
                if ( pTmp != null )
                {
                    strResult = Marshal.PtrToStringAnsi(pTmp);
                }
            }
            catch( Exception e )
            {
                DebugLog("getErrText: Exception=" + e );
                strResult = e.Message;
            }
            return strResult;
        }
        
        /// <summary>
        /// On the native path any exception gives "" after logging; the Bridge path returns the
        /// reply text.
        /// </summary>
        public string getPartialPAN()
        {
            TraceLog("clcGetPartialPAN called");
            string strResult = "";

            if( is64bit )
            {
                socketcomm( "clcGetPartialPAN", null, null, null );
                return stringdata;
            }            
            try
            {
                IntPtr tmp = clcGetPartialPAN(hObj);
                if(tmp != null)
                {
                    strResult = Marshal.PtrToStringAnsi(tmp);
                }
            }
            catch( Exception e )
            {
                DebugLog("getPartialPAN: Exception=" + e );
                strResult = "";
            }
            return strResult;
        }
        
        /// <summary>
        /// Signed 16-bit stage, so a reply '-1' gives -1. An empty reply gives 0.
        /// </summary>
        public short getErrStage()
        {
            TraceLog("clcGetErrStage called");

            if( is64bit )
            {
                socketcomm( "clcGetErrStage", null, null, null );
                return parseInt16(stringdata);
            }            
            return clcGetErrStage(hObj);
        }
        
        /// <summary>
        /// Text result from the library's pointer on the native path.
        /// </summary>
        public string getAVSMessage()
        {
            TraceLog("clcGetAVSMessage called");

            if( is64bit )
            {
                socketcomm( "clcGetAVSMessage", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetAVSMessage(hObj));
        }

        /// <summary>
        /// Signed int balance; '-75' gives -75.
        /// </summary>
        public int  getBalanceAmount()
        {
            TraceLog("clcGetBalanceAmount called");

            if( is64bit )
            {
                socketcomm( "clcGetBalanceAmount", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetBalanceAmount(hObj);
        }
        
        /// <summary>
        /// uint total; a negative reply gives 0.
        /// </summary>
        public uint getTotalBenefit()
        {
            TraceLog("clcGetTotalBenefit called");

            if( is64bit )
            {
                socketcomm( "clcGetTotalBenefit", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcGetTotalBenefit(hObj);
        }

        /// <summary>
        /// Card type in param1 and batch number in param2, both as decimal text; 3 and 41 give
        /// '|clcSetBatchNum|3|41||'.
        /// </summary>
        public void setBatchNum(ushort BatchCardType, ushort BatchNum )
        {
            TraceLog("clcSetBatchNum called");

            if( is64bit )
            {
                socketcomm( "clcSetBatchNum", BatchCardType.ToString(), BatchNum.ToString(), null );
                return;
            }            
            clcSetBatchNum(hObj, BatchCardType, BatchNum);
        }
        
        /// <summary>
        /// ushort batch number, 0 on an empty reply.
        /// </summary>
        public ushort getBatchNum()
        {
            TraceLog("clcGetBatchNum called");

            if( is64bit )
            {
                socketcomm( "clcGetBatchNum", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetBatchNum(hObj);
        }
        
        /// <summary>
        /// The batch number comes back in batchID.
        /// </summary>
        public void getLastBatchNumByCardType(ushort cardType, ref string batchID)
        {
            // On the Bridge path the incoming batchID is sent as param2 and replaced by the reply.
            // On the native path the incoming value is ignored and replaced by the text the
            // library wrote into m_strBuffer.
            TraceLog("clcGetLastBatchNumByCardType called");

            if( is64bit )
            {
                socketcomm( "clcGetLastBatchNumByCardType", cardType.ToString(), batchID, null );
                batchID = stringdata;
                return;
            }            
            clcGetLastBatchNumByCardType(hObj, cardType, m_strBuffer);
            batchID = m_strBuffer.ToString();
        }
        
        /// <summary>
        /// ushort sequence number, 0 on an empty reply.
        /// </summary>
        public ushort getSeqNum()
        {
            TraceLog("clcGetSeqNum called");

            if( is64bit )
            {
                socketcomm( "clcGetSeqNum", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetSeqNum(hObj);
        }
        
        /// <summary>
        /// The key goes as param1 and the value comes back as text. The native path copies from the
        /// returned pointer.
        /// </summary>
        public string getParam(string paramKey)
        {
            TraceLog("clcGetParam called");

            if( is64bit )
            {
                socketcomm( "clcGetParam", paramKey, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetParam(hObj, paramKey));
        }
        
        /// <summary>
        /// parseBool of the reply; a failed request reads as false.
        /// </summary>
        public bool getCanRetry()
        {
            TraceLog("clcGetCanRetry called");

            if( is64bit )
            {
                socketcomm( "clcGetCanRetry", null, null, null );
                return parseBool(stringdata);
            }            
            return clcGetCanRetry(hObj);
        }
        
        /// <summary>
        /// parseBool; false when the request failed.
        /// </summary>
        public bool getIsTestMode()
        {
            TraceLog("clcGetIsTestMode called");

            if( is64bit )
            {
                socketcomm( "clcGetIsTestMode", null, null, null );
                return parseBool(stringdata);
            }            
            return clcGetIsTestMode(hObj);
        }
        
        /// <summary>
        /// parseBool; false when the request failed.
        /// </summary>
        public bool getIsTestAccount()
        {
            TraceLog("clcGetIsTestAccount called");

            if( is64bit )
            {
                socketcomm( "clcGetIsTestAccount", null, null, null );
                return parseBool(stringdata);
            }            
            return clcGetIsTestAccount(hObj);
        }
        
        /// <summary>
        /// ushort transaction type.
        /// </summary>
        public ushort getTransType()
        {
            TraceLog("clcGetTransType called");

            if( is64bit )
            {
                socketcomm( "clcGetTransType", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetTransType(hObj);
        }
        
        /// <summary>
        /// The uint result is parsed from the reply; an empty reply gives 0.
        /// </summary>
        public uint download()
        {
            TraceLog("clcDownload called");

            if( is64bit )
            {
                socketcomm( "clcDownload", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcDownload(hObj);
        }
        
        /// <summary>
        /// uint result; 0 on a failed Bridge request.
        /// </summary>
        public uint dial()
        {
            TraceLog("clcDial called");
            
            if( is64bit )
            {
                socketcomm( "clcDial", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcDial(hObj);
        }
        
        /// <summary>
        /// Sends only the name; the amount, card and other fields must be set beforehand by the
        /// setters. The uint result comes from the reply.
        /// </summary>
        public uint auth()
        {
            TraceLog("clcAuth called");            

            if( is64bit )
            {
                socketcomm( "clcAuth", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcAuth(hObj);
        }
        
        /// <summary>
        /// Like auth, it works on the values already set on this instance and returns the parsed
        /// uint result.
        /// </summary>
        public uint sale()
        {
            TraceLog("clcSale called");

            if( is64bit )
            {
                socketcomm( "clcSale", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcSale(hObj);
        }
        
        /// <summary>
        /// parseBool of the reply; the native bool passes through unchanged.
        /// </summary>
        public bool batch()
        {
            TraceLog("clcBatch called");

            if( is64bit )
            {
                socketcomm( "clcBatch", null, null, null );
                return parseBool(stringdata);
            }            
            return clcBatch(hObj);
        }

        /// <summary>
        /// Card type as decimal text in param1 and selectedOnly as True or False in param2.
        /// </summary>
        public bool batch2(ushort cardType, bool selectedOnly)
        {
            TraceLog("clcBatch2 called");

            if( is64bit )
            {
                socketcomm("clcBatch2", cardType.ToString(), selectedOnly.ToString(), null );
                return parseBool(stringdata);
            }            
            return clcBatch2(hObj, cardType, selectedOnly);
        }
        
        /// <summary>
        /// Card type as decimal text; the bool result is parsed from the reply.
        /// </summary>
        public bool BatchByCardTypeOnly(ushort cardType)
        {
            TraceLog("clcBatchByCardTypeOnly called");

            if( is64bit )
            {
                socketcomm("clcBatchByCardTypeOnly", cardType.ToString(), null, null );
                return parseBool(stringdata);
            }            
            return clcBatchByCardTypeOnly(hObj, cardType);
        }
        
        /// <summary>
        /// The count bounds the index argument of getBatchCardType. A count of 3 means indexes 0 to
        /// 2 if the library counts from 0.
        /// </summary>
        public ushort getBatchCardTypeCount()
        {
            TraceLog("clcGetBatchCardTypeCount called");

            if( is64bit )
            {
                socketcomm( "clcGetBatchCardTypeCount", null, null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetBatchCardTypeCount(hObj);
        }

        /// <summary>
        /// Signed int total for the given card type; '-1500' gives -1500.
        /// </summary>
        public int getBatchTotal(ushort cardType)
        {
            TraceLog("clcGetBatchTotal called");

            if( is64bit )
            {
                socketcomm("clcGetBatchTotal", cardType.ToString(), null, null );
                return parseInt32(stringdata);
            }            
            return clcGetBatchTotal(hObj, cardType);
        }

        /// <summary>
        /// Same as getBatchTotal for the previous batch.
        /// </summary>
        public int getPreviousBatchTotal(ushort cardType)
        {
            TraceLog("clcGetPreviousBatchTotal called");

            if( is64bit )
            {
                socketcomm("clcGetPreviousBatchTotal", cardType.ToString(), null, null );
                return parseInt32(stringdata);
            }            
            return clcGetPreviousBatchTotal(hObj, cardType);
        }

        /// <summary>
        /// The index goes as decimal text and the card type comes back as ushort.
        /// </summary>
        public ushort getBatchCardType(ushort index)
        {
            TraceLog("clcGetBatchCardType called");

            if( is64bit )
            {
                socketcomm( "clcGetBatchCardType", index.ToString(), null, null );
                return parseUInt16(stringdata);
            }            
            return clcGetBatchCardType(hObj, index);
        }
        
        /// <summary>
        /// uint result of the inquiry, 0 on a failed request.
        /// </summary>
        public uint inquire()
        {
            TraceLog("clcInquire called");

            if( is64bit )
            {
                socketcomm( "clcInquire", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcInquire(hObj);
        }
        
        /// <summary>
        /// bool result, false on a failed Bridge request.
        /// </summary>
        public bool preAuth()
        {
            TraceLog("clcPreAuth called");

            if( is64bit )
            {
                socketcomm( "clcPreAuth", null, null, null );
                return parseBool(stringdata);
            }            
            return clcPreAuth(hObj);
        }
        
		/// <summary>
		/// transId then newAmount, both as decimal text; 105 and 2000 give '|clcReAuth|105|2000||'.
		/// </summary>
		public bool reAuth(uint transId,int newAmount)
        {
            TraceLog("clcReAuth called");

            if( is64bit )
            {
                socketcomm("clcReAuth", transId.ToString(), newAmount.ToString(), null );
                return parseBool(stringdata);
            }            
            return clcReAuth(hObj, transId, newAmount);
        }
        
        /// <summary>
        /// uint result; the values used come from the setters called before.
        /// </summary>
        public uint force()
        {
            TraceLog("clcForce called");

            if( is64bit )
            {
                socketcomm( "clcForce", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcForce(hObj);
        }
        
        /// <summary>
        /// uint result, 0 on a failed request.
        /// </summary>
        public uint credit()
        {
            TraceLog("clcCredit called");

            if( is64bit )
            {
                socketcomm( "clcCredit", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcCredit(hObj);
        }
        
        /// <summary>
        /// Uses all three fields: id, new tip and new base amount, in that order.
        /// </summary>
        public bool edit(uint transId, int newTip,int newBase)
        {
            TraceLog("clcEdit called");

            if( is64bit )
            {
                socketcomm("clcEdit", transId.ToString(), newTip.ToString(), newBase.ToString() );
                return parseBool(stringdata);
            }            
            return clcEdit(hObj, transId, newTip, newBase);
        }
        
        /// <summary>
        /// The id and the new tip go in the first two fields, and the third stays empty.
        /// </summary>
        public bool addTip(uint transId,int newTip)
        {
            TraceLog("clcAddTip called");

            if( is64bit )
            {
                socketcomm("clcAddTip", transId.ToString(), newTip.ToString(), null );
                return parseBool(stringdata);
            }            
            return clcAddTip(hObj, transId, newTip);
        }

        /// <summary>
        /// As addTip, with the new base amount in the third field.
        /// </summary>
        public bool addTip2(uint transId ,int newTip,int newBase)
        {
            TraceLog("clcAddTip2 called");

            if( is64bit )
            {
                socketcomm("clcAddTip2", transId.ToString(), newTip.ToString(), newBase.ToString());
                return parseBool(stringdata);
            }            
            return clcAddTip2(hObj, transId, newTip,newBase);
        }

		/// <summary>
		/// The id goes as decimal text; the bool reply is parsed.
		/// </summary>
		public bool voidTransaction(uint transId)
		{
		  TraceLog("clcVoid called");

            if( is64bit )
            {
                socketcomm( "clcVoid", transId.ToString(), null, null );
                return parseBool(stringdata);
            }            
		  return clcVoid(hObj, transId);
		}

		/// <summary>
		/// Id, tip and base fill the three fields in the order the native call takes them.
		/// </summary>
		public bool finalizeTransaction(uint transId ,int newTip,int newBase)
		{
		  TraceLog("clcFinalize called");

            if( is64bit )
            {
                socketcomm("clcFinalize", transId.ToString(), newTip.ToString(), newBase.ToString() );
                return parseBool(stringdata);
            }            
		  return clcFinalize(hObj, transId ,newTip,newBase);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool getTransactionResult()
		{
			TraceLog("clcGetTransactionResult called");

            if( is64bit )
            {
                socketcomm( "clcGetTransactionResult", null, null, null );
                return parseBool(stringdata);
            }            
			return clcGetTransactionResult(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool  getAVSResult()
		{
			TraceLog("clcGetAVSResult called");

            if( is64bit )
            {
                socketcomm( "clcGetAVSResult", null, null, null );
                return parseBool(stringdata);
            }            
			return clcGetAVSResult(hObj);
		}

		/// <summary>
		/// Card type as decimal text; true only when the reply reads True.
		/// </summary>
		public bool isCardAccepted(ushort cardType)
		{
		  TraceLog("clcIsCardAccepted called");

            if( is64bit )
            {
                socketcomm("clcIsCardAccepted", cardType.ToString(), null, null );
                return parseBool(stringdata);
            }            
		  return clcIsCardAccepted(hObj, cardType);
		}

		/// <summary>
		/// parseBool; a failed request reads as false.
		/// </summary>
		public bool isLastTransactionSuccessful()
		{
		  TraceLog("clcIsLastTransactionSuccessful called");

            if( is64bit )
            {
                socketcomm( "clcIsLastTransactionSuccessful", null, null, null );
                return parseBool(stringdata);
            }            
		  return clcIsLastTransactionSuccessful(hObj);
		}

		/// <summary>
		/// On the Bridge path false can mean either that the server is offline or that the request
		/// never reached the Bridge.
		/// </summary>
		public bool isServerOnline()
		{
		  TraceLog("clcIsServerOnline called");

            if( is64bit )
            {
                socketcomm( "clcIsServerOnline", null, null, null );
                return parseBool(stringdata);
            }            
		  return clcIsServerOnline(hObj);
		}

        /// <summary>
        /// parseBool of the reply.
        /// </summary>
        public bool  ensureServerOnline()
        {
            TraceLog("clcEnsureServerOnline called");

            if( is64bit )
            {
                socketcomm( "clcEnsureServerOnline", null, null, null );
                return parseBool(stringdata);
            }            
            return clcEnsureServerOnline(hObj);
        }

		/// <summary>
		/// The bool result of clcRetrieveInfo is dropped on both paths.
		/// </summary>
		public void retrieveInfo()
		{
		  TraceLog("clcRetrieveInfo called");

            if( is64bit )
            {
                socketcomm( "clcRetrieveInfo", null, null, null );
                return;
            }            
		  clcRetrieveInfo(hObj);
		}

		/// <summary>
		/// The id as decimal text and the flag as True or False.
		/// </summary>
		public bool loadTransactionByTransId(uint transId, bool isCurrentJor)
		{
		  TraceLog("clcLoadTransactionByTransId called");

            if( is64bit )
            {
                socketcomm("clcLoadTransactionByTransId", transId.ToString(), isCurrentJor.ToString(), null );
                return parseBool(stringdata);
            }            
		  return clcLoadTransactionByTransId(hObj, transId, isCurrentJor);
		}

		/// <summary>
		/// The id and the selection flag are sent as text; the reply is parsed as bool.
		/// </summary>
		public bool markSelected(uint transId, bool selected)
		{
		  TraceLog("clcMarkSelected called");

            if( is64bit )
            {
                socketcomm("clcMarkSelected", transId.ToString(), selected.ToString(), null );
                return parseBool(stringdata);
            }            
		  return clcMarkSelected(hObj, transId, selected);
		}

		/// <summary>
		/// The flag goes as True or False in the only field.
		/// </summary>
		public bool markAllSelected(bool selected)
		{
		  TraceLog("clcMarkAllSelected called");

            if( is64bit )
            {
                socketcomm( "clcMarkAllSelected", selected.ToString(), null, null );
                return parseBool(stringdata);
            }            
		  return clcMarkAllSelected(hObj, selected);
		}

		/// <summary>
		/// Card type as decimal text, then the flag as True or False.
		/// </summary>
		public  bool  MarkSelectedByCardType(ushort cardType, bool selected)
		{
			TraceLog("clcMarkSelectedByCardType called");

            if( is64bit )
            {
                socketcomm("clcMarkSelectedByCardType", cardType.ToString(), selected.ToString(), null );
                return parseBool(stringdata);
            }            
			return clcMarkSelectedByCardType(hObj, cardType, selected);
		}

		/// <summary>
		/// bStartFromTop is passed as the native's third argument and sent to the Bridge as True or
		/// False. The id found comes back as uint, 0 when the reply is empty.
		/// </summary>
		public uint findTransIdByInvoiceId(uint invoiceId, bool bStartFromTop)
		{
			TraceLog("clcFindTransIdByInvoiceId called");

            if( is64bit )
            {
                socketcomm("clcFindTransIdByInvoiceId", invoiceId.ToString(), bStartFromTop.ToString(), null );
                return parseUInt32(stringdata);
            }            
			return clcFindTransIdByInvoiceId(hObj, invoiceId, bStartFromTop);
		}
        
        /// <summary>
        /// uint result, 0 on a failed request.
        /// </summary>
        public uint activate()
        {
            TraceLog("clcActivate called");

            if( is64bit )
            {
                socketcomm( "clcActivate", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcActivate(hObj);
        }
        
        /// <summary>
        /// uint result, 0 on a failed request.
        /// </summary>
        public uint deactivate()
        {
            TraceLog("clcDeactivate called");

            if( is64bit )
            {
                socketcomm( "clcDeactivate", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcDeactivate(hObj);
        }
        
        /// <summary>
        /// uint result, 0 on a failed request.
        /// </summary>
        public uint adjustBalance()
        {
            TraceLog("clcAdjustBalance called");

            if( is64bit )
            {
                socketcomm( "clcAdjustBalance", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcAdjustBalance(hObj);
        }
        
        /// <summary>
        /// uint result, 0 on a failed request.
        /// </summary>
        public uint redeem()
        {
            TraceLog("clcRedeem called");

            if( is64bit )
            {
                socketcomm( "clcRedeem", null, null, null );
                return parseUInt32(stringdata);
            }            
            return clcRedeem(hObj);
        }

        /// <summary>
        /// parseBool of the reply.
        /// </summary>
        public bool inquireAccountActivity()
        {
            TraceLog("clcInquireAccountActivity called");

            if( is64bit )
            {
                socketcomm( "clcInquireAccountActivity", null, null, null );
                return parseBool(stringdata);
            }            
            return clcInquireAccountActivity(hObj);
        }
        
        /// <summary>
        /// parseBool of the reply.
        /// </summary>
        public bool inquireMerchantActivity()
        {
            TraceLog("clcInquireMerchantActivity called");

            if( is64bit )
            {
                socketcomm( "clcInquireMerchantActivity", null, null, null );
                return parseBool(stringdata);
            }            
            return clcInquireMerchantActivity(hObj);
        }


		/// <summary>
		/// The request text goes as param1. getTestResponse reads back what the library produced.
		/// </summary>
		public void setTestRequest( string testRequest )
		{
			TraceLog("clcSetTestRequest called");

            if( is64bit )
            {
                socketcomm("clcSetTestRequest", testRequest, null, null );
                return;
            }            
			clcSetTestRequest( hObj, testRequest );
			return;
		}

		/// <summary>
		/// Returns the reply text unchanged apart from the character filtering.
		/// </summary>
		public string getTestResponse()
		{
			TraceLog("clcGetTestResponse called");

            if( is64bit )
            {
                socketcomm( "clcGetTestResponse", null, null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcGetTestResponse( hObj ));
		}
        
        /// <summary>
        /// Key in param1 and value in param2; a null value reaches the Bridge as an empty field.
        /// </summary>
        public void sesSetValue(string key, string value)
        {
            TraceLog("clcSesSetValue called");

            if( is64bit )
            {
                socketcomm( "clcSesSetValue", key, value, null );
                return;
            }            
            clcSesSetValue(hObj, key, value);
        }
        
        /// <summary>
        /// Same fields as sesSetValue.
        /// </summary>
        public void sesSetStringValue(string key, string value)
        {
            TraceLog("clcSesSetStringValue called");

            if( is64bit )
            {
                socketcomm("clcSesSetStringValue", key, value, null );
                return;
            }            
            clcSesSetStringValue(hObj, key, value);
        }

        /// <summary>
        /// The key goes as param1 and the stored text comes back.
        /// </summary>
        public string sesGetStringValue(string key)
        {
          TraceLog("clcSesGetStringValue called");
          
            if( is64bit )
            {
                socketcomm( "clcSesGetStringValue", key, null, null );                
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcSesGetStringValue(hObj, key));
        }

        /// <summary>
        /// The int value goes as decimal text in param2.
        /// </summary>
        public void sesSetIntegerValue(string key, int value)
        {
          TraceLog("clcSesSetIntegerValue called");

            if( is64bit )
            {
                socketcomm("clcSesSetIntegerValue", key, value.ToString(), null );
                return;
            }            
          clcSesSetIntegerValue(hObj, key, value);
        }

        /// <summary>
        /// parseInt32 of the reply, 0 when the key's value is missing or the request failed.
        /// </summary>
        public int sesGetIntegerValue(string key)
        {
          TraceLog("clcSesGetIntegerValue called");

            if( is64bit )
            {
                socketcomm( "clcSesGetIntegerValue", key, null, null );
                return parseInt32(stringdata);
            }            
          return clcSesGetIntegerValue(hObj, key);
        }

        /// <summary>
        /// The value goes as True or False in param2.
        /// </summary>
        public void sesSetBooleanValue(string key, bool value)
        {
          TraceLog("clcSesSetBooleanValue called");

            if( is64bit )
            {
                socketcomm("clcSesSetBooleanValue", key, value.ToString(), null );
                return;
            }            
          clcSesSetBooleanValue(hObj, key, value);
        }

        /// <summary>
        /// parseBool of the reply.
        /// </summary>
        public bool sesGetBooleanValue(string key)
        {
          TraceLog("clcSesGetBooleanValue called");

            if( is64bit )
            {
                socketcomm( "clcSesGetBooleanValue", key, null, null );
                return parseBool(stringdata);
            }            
          return clcSesGetBooleanValue(hObj, key);
        }

        /// <summary>
        /// The uint value goes as decimal text in param2.
        /// </summary>
        public void sesSetDateValue(string key, uint value)
        {
          TraceLog("clcSesSetDateValue called");

            if( is64bit )
            {
                socketcomm("clcSesSetDateValue", key, value.ToString(), null );
                return;
            }            
          clcSesSetDateValue(hObj, key, value);
        }

        /// <summary>
        /// parseUInt32 of the reply.
        /// </summary>
        public uint sesGetDateValue(string key)
        {
          TraceLog("clcSesGetDateValue called");

            if( is64bit )
            {
                socketcomm( "clcSesGetDateValue", key, null, null );
                return parseUInt32(stringdata);
            }            
          return clcSesGetDateValue(hObj, key);
        }

		/// <summary>
		/// The tag goes as param1. loadCard and deleteCard use the same tag.
		/// </summary>
		public bool  storeCard(string tag)
		{
			TraceLog("clcStoreCard called");

            if( is64bit )
            {
                socketcomm( "clcStoreCard", tag, null, null );
                return parseBool(stringdata);
            }            
			return clcStoreCard( hObj, tag );
		}

		/// <summary>
		/// The tag goes as param1; the bool reply is parsed.
		/// </summary>
		public bool loadCard(string tag)
		{
			TraceLog("clcLoadCard called");

            if( is64bit )
            {
                socketcomm( "clcLoadCard", tag, null, null );
                return parseBool(stringdata);
            }            
			return clcLoadCard( hObj, tag );
		}

		/// <summary>
		/// The tag goes as param1; the bool reply is parsed.
		/// </summary>
		public bool deleteCard(string tag)
		{
			TraceLog("clcDeleteCard called");

            if( is64bit )
            {
                socketcomm("clcDeleteCard", tag, null, null );
                return parseBool(stringdata);
            }            
			return clcDeleteCard( hObj, tag );
		}

		/// <summary>
		/// Tag text passed through unchanged.
		/// </summary>
		public void setTag(string tag)
		{
			TraceLog("clcSetTag called");

            if( is64bit )
            {
                socketcomm( "clcSetTag", tag, null, null );
                return;
            }            
			clcSetTag( hObj, tag );
		}

		/// <summary>
		/// Text result; null on the native path for a zero pointer.
		/// </summary>
		public string getTag()
		{
			TraceLog("clcGetTag called");

            if( is64bit )
            {
                socketcomm( "clcGetTag", null, null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcGetTag(hObj));
		}

        /// <summary>
        /// Account number, amount and refund flag fill the three fields; 'X', 990 and false give
        /// '|clcPinpadRequestEntry|X|990|False|'.
        /// </summary>
        public bool pinpadRequestEntry(string accountNum, int amount, bool isRefund)
		{
			TraceLog("clcPinpadRequestEntry called");

            if( is64bit )
            {
               socketcomm("clcPinpadRequestEntry", accountNum, amount.ToString(), isRefund.ToString() );
               return parseBool(stringdata);
            }            
			return clcPinpadRequestEntry(hObj, accountNum, amount, isRefund);
		}

		/// <summary>
		/// Text result read after a pinpad entry.
		/// </summary>
		public string pinpadGetPINBlock()
		{
			TraceLog("clcPinpadGetPINBlock called");

            if( is64bit )
            {
                socketcomm( "clcPinpadGetPINBlock", null, null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcPinpadGetPINBlock(hObj));
		}

		/// <summary>
		/// Text result read after a pinpad entry.
		/// </summary>
		public string pinpadGetDUKPTValue()
		{
			TraceLog("clcPinpadGetDUKPTValue called");

            if( is64bit )
            {
                socketcomm( "clcPinpadGetDUKPTValue", null, null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcPinpadGetDUKPTValue(hObj));
		}

		/// <summary>
		/// Text result read after a pinpad entry.
		/// </summary>
		public string pinpadGetKeyPointer()
		{
			TraceLog("clcPinpadGetKeyPointer called");

            if( is64bit )
            {
                socketcomm( "clcPinpadGetKeyPointer", null, null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcPinpadGetKeyPointer(hObj));
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool pinpadShowDone()
		{
			TraceLog("clcPinpadShowDone called");

            if( is64bit )
            {
                socketcomm( "clcPinpadShowDone", null, null, null );
                return parseBool(stringdata);
            }            
			return clcPinpadShowDone(hObj);
		}

		/// <summary>
		/// ushort count; getMerchantListData takes indexes below it.
		/// </summary>
		public ushort getMerchantListCount()
		{
			TraceLog("clcGetMerchantListCount called");

            if( is64bit )
            {
                socketcomm( "clcGetMerchantListCount", null, null, null );
                return parseUInt16(stringdata);
            }            
			return clcGetMerchantListCount(hObj);
			
		}


		/// <summary>
		/// The index goes as decimal text and the value comes back as ushort.
		/// </summary>
		public ushort getMerchantListData(ushort index)
		{
			TraceLog("clcGetMerchantListData called");

            if( is64bit )
            {
                socketcomm( "clcGetMerchantListData", index.ToString(), null, null );
                return parseUInt16(stringdata);
            }            
			return clcGetMerchantListData(hObj, index);
		}

		/// <summary>
		/// The native path passes m_strBuffer and copies from the returned pointer; the Bridge path
		/// returns the reply text.
		/// </summary>
		public string getMerchantInfo(ushort merchantIndex)
		{
			TraceLog("clcGetMerchantInfo called");

            if( is64bit )
            {
                socketcomm( "clcGetMerchantInfo", merchantIndex.ToString(), null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcGetMerchantInfo(hObj, merchantIndex, m_strBuffer));
		}

		/// <summary>
		/// The native path passes m_strBuffer as the buffer and copies the text behind the returned
		/// pointer.
		/// </summary>
		public string getRushApprovalTransIdString()
		{
			TraceLog("clcGetRushApprovalTransIdString called");

            if( is64bit )
            {
                socketcomm( "clcGetRushApprovalTransIdString", null, null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcGetRushApprovalTransIdString(hObj ,  m_strBuffer));
		}

		/// <summary>
		/// The native path calls the library twice: first with a null buffer to get the length,
		/// then with a buffer of that capacity. A length of 12 gives a builder of capacity 12, and
		/// a length of 0 or less returns "" without the second call.
		/// </summary>
		public string copyRushApprovalTransIdString()
		{
			TraceLog("clcCopyRushApprovalTransIdString called");

            if( is64bit )
            {
                socketcomm( "clcCopyRushApprovalTransIdString", null, null, null );
                return stringdata;
            }            
			int nLen = clcCopyRushApprovalTransIdString( hObj, null );
			if ( nLen > 0 )
			{
				StringBuilder transIdString = new StringBuilder( nLen );
				clcCopyRushApprovalTransIdString(hObj,transIdString);
				return transIdString.ToString();
			}else
			{
				return "";
			}
		}

		/// <summary>
		/// Card type as decimal text; the processor name comes back as text.
		/// </summary>
		public string getProcessorName(ushort cardType)
		{
			TraceLog("clcGetProcessorName called");

            if( is64bit )
            {
                socketcomm( "clcGetProcessorName", cardType.ToString(), null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcGetProcessorName(hObj, cardType,m_strBuffer));
		}

		/// <summary>
		/// The id goes as decimal text; the bool reply is parsed.
		/// </summary>
		public bool  realAuth(uint transId)
		{
			TraceLog("clcRealAuth called");

            if( is64bit )
            {
                socketcomm( "clcRealAuth", transId.ToString(), null, null );
                return parseBool(stringdata);
            }            
			return clcRealAuth(hObj, transId);
		}


		/// <summary>
		/// The native path ignores the bool return and returns whatever clcEncryptData left in
		/// m_strBuffer, so a failed call can return the text of an earlier buffer use.
		/// </summary>
		public string encryptData(string sKey, string sInput )
		{
         	TraceLog("clcEncryptData called");

            if( is64bit )
            {
                socketcomm( "clcEncryptData", sKey, sInput, null );
                return stringdata;
            }            
			clcEncryptData(hObj, sKey, sInput , m_strBuffer);
			return m_strBuffer.ToString();
		}


		/// <summary>
		/// Same shape as encryptData, reading the output from m_strBuffer.
		/// </summary>
		public  string decryptData(string sKey, string sInput )
		{
			TraceLog("clcDecryptData called");

            if( is64bit )
            {
                socketcomm( "clcDecryptData", sKey, sInput, null );
                return stringdata;
            }            
			clcDecryptData(hObj, sKey, sInput ,m_strBuffer);
			return 	m_strBuffer.ToString();
		}


		/// <summary>
		/// uint amount as decimal text.
		/// </summary>
		public void setMoneyAmount( uint MoneyAmount  )
		{
			TraceLog("clcSetMoneyAmount called");

            if( is64bit )
            {
                socketcomm( "clcSetMoneyAmount", MoneyAmount.ToString(), null, null );
                return;
            }            
			clcSetMoneyAmount( hObj, MoneyAmount );
            return;
		}
		
		/// <summary>
		/// SKU text passed through unchanged.
		/// </summary>
		public void  setSKU( string  SKU  )
		{
			TraceLog("clcSetSKU called");

            if( is64bit )
            {
                socketcomm( "clcSetSKU", SKU, null, null );
                return;
            }            
			clcSetSKU( hObj, SKU );
		}

		/// <summary>
		/// uint units as decimal text.
		/// </summary>
		public void  setUnits( uint  Units  )
		{
			TraceLog("clcSetUnits called");

            if( is64bit )
            {
                socketcomm( "clcSetUnits", Units.ToString(), null, null );
                return;
            }            
			clcSetUnits( hObj, Units );
		}

		/// <summary>
		/// uint promo code as decimal text.
		/// </summary>
		public void  setPromoCode( uint  PromoCode  )
		{
			TraceLog("clcSetPromoCode called");

            if( is64bit )
            {
                socketcomm( "clcSetPromoCode", PromoCode.ToString(), null, null );
                return;
            }            
			clcSetPromoCode( hObj, PromoCode );
		}
		
		/// <summary>
		/// uint result, 0 on a failed request.
		/// </summary>
		public uint redemption( )
		{
			TraceLog("clcRedemption called");

            if( is64bit )
            {
                socketcomm( "clcRedemption", null, null, null );
                return parseUInt32(stringdata);
            }            
			return clcRedemption( hObj );
		}

		/// <summary>
		/// uint result, 0 on a failed request.
		/// </summary>
		public uint  issuance( )
		{
			TraceLog("clcIssuance called");

            if( is64bit )
            {

                socketcomm( "clcIssuance", null, null, null );
                return parseUInt32(stringdata);
            }            
			return clcIssuance( hObj );
		}


		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool getServerInitResult()
		{
			TraceLog("clcGetServerInitResult called");

            if( is64bit )
            {
                socketcomm( "clcGetServerInitResult", null, null, null );
                return parseBool(stringdata);
            }            
			return clcGetServerInitResult(hObj);
		}

		/// <summary>
		/// parseInt64, so the full long range survives the Bridge path; an empty reply gives 0.
		/// </summary>
		public long getServerInitErrorCode()
		{
			TraceLog("clcGetServerInitErrorCode called");

            if( is64bit )
            {
                socketcomm( "clcGetServerInitErrorCode", null, null, null );
                return parseInt64(stringdata);
            }            
			return clcGetServerInitErrorCode(hObj);
		}

		/// <summary>
		/// The hobj argument is sent to the Bridge as decimal text. The native path ignores it and
		/// uses the instance's own hObj.
		/// </summary>
		public string getServerInitErrorMessage(int hobj)
		{
			TraceLog("clcGetServerInitErrorMessage called");

            if( is64bit )
            {
                socketcomm( "clcGetServerInitErrorMessage", hobj.ToString(), null, null );
                return stringdata;
            }            
			return Marshal.PtrToStringAnsi(clcGetServerInitErrorMessage(hObj));
		}

        /// <summary>
        /// parseBool of the reply. The journal totals, counts and id strings have their own
        /// wrappers below.
        /// </summary>
        public bool getJournalInfo()
        {
            TraceLog("clcGetJournalInfo called");

            if( is64bit )
            {
                socketcomm( "clcGetJournalInfo", null, null, null );
                return parseBool(stringdata);
            }            
            return clcGetJournalInfo(hObj);
        }

        /// <summary>
        /// Signed int total, parsed like the other amounts.
        /// </summary>
        public int getUnFinalizedTotal()
        {
            TraceLog("clcGetUnFinalizedTotal called");

            if( is64bit )
            {
                socketcomm( "clcGetUnFinalizedTotal", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetUnFinalizedTotal(hObj);
        }

        /// <summary>
        /// Signed int total.
        /// </summary>
        public int getFinalizedTotal()
        {
            TraceLog("clcGetFinalizedTotal called");

            if( is64bit )
            {
                socketcomm( "clcGetFinalizedTotal", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetFinalizedTotal(hObj);
        }

        /// <summary>
        /// Signed int count.
        /// </summary>
        public int getUnFinalizedCount()
        {
            TraceLog("clcGetUnFinalizedCount called");

            if( is64bit )
            {
                socketcomm( "clcGetUnFinalizedCount", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetUnFinalizedCount(hObj);
        }

        /// <summary>
        /// Signed int count.
        /// </summary>
        public int getFinalizedCount()
        {
            TraceLog("clcGetFinalizedCount called");

            if( is64bit )
            {
                socketcomm( "clcGetFinalizedCount", null, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetFinalizedCount(hObj);
        }

        /// <summary>
        /// Returned as one string; the wrapper does not split it into ids.
        /// </summary>
        public string getUnFinalizedTransIdString()
        {
            TraceLog("clcGetUnFinalizedTransIdString called");

            if( is64bit )
            {
                socketcomm( "clcGetUnFinalizedTransIdString", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetUnFinalizedTransIdString(hObj));
        }

        /// <summary>
        /// Returned as one string; the wrapper does not split it into ids.
        /// </summary>
        public string getFinalizedTransIdString()
        {
            TraceLog("clcGetFinalizedTransIdString called");

            if( is64bit )
            {
                socketcomm( "clcGetFinalizedTransIdString", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetFinalizedTransIdString(hObj));
        }

        /// <summary>
        /// The operator name goes as text, beside the numeric setOperatorId.
        /// </summary>
        public void setOperatorName(string operatorName)
        {
            TraceLog("clcSetOperatorName called");

            if( is64bit )
            {
                socketcomm("clcSetOperatorName", operatorName, null, null);
                return;
            }
            clcSetOperatorName(hObj, operatorName);
        }

        /// <summary>
        /// The string form of setTableNum.
        /// </summary>
        public void setTableNumString(string tableNumString)
        {
            TraceLog("clcSetTableNumString called");

            if( is64bit )
            {
                socketcomm("clcSetTableNumString", tableNumString, null, null);
                return;
            }
            clcSetTableNumString(hObj, tableNumString);
        }

        /// <summary>
        /// The string form of setStationId, sent under the name clcSetStationIdString.
        /// </summary>
        public void setStaionIdString(string stationIdString)
        {
            TraceLog("clcSetStationIdString called");

            if( is64bit )
            {
                socketcomm("clcSetStationIdString", stationIdString, null, null);
                return;
            }
            clcSetStationIdString(hObj, stationIdString);
        }


        /// <summary>
        /// The string form of setInvoiceId.
        /// </summary>
        public void setInvoiceNum(string invoiceNum)
        {
            TraceLog("clcSetInvoiceNum called");

            if( is64bit )
            {
                socketcomm("clcSetInvoiceNum", invoiceNum, null, null);
                return;
            }
            clcSetInvoiceNum(hObj, invoiceNum);
        }

        /// <summary>
        /// The flag goes as True or False.
        /// </summary>
        public void setStoreCardAfterTrans(bool bStoreCard)
        {
            TraceLog("clcSetStoreCardAfterTrans called");

            if( is64bit )
            {
                socketcomm("clcSetStoreCardAfterTrans", bStoreCard.ToString(), null, null);
                return;
            }
            clcSetStoreCardAfterTrans(hObj, bStoreCard);
        }

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool getCanForce( )
		{
			TraceLog("clcGetCanForce called");

            if( is64bit )
            {
                socketcomm( "clcGetCanForce", null, null, null );
                return parseBool(stringdata);
            }            
			return clcGetCanForce( hObj );
		}


        /// <summary>
        /// parseBool of the reply.
        /// </summary>
        public bool getIsPrepaid()
        {
            TraceLog("clcGetIsPrepaid called");

            if( is64bit )
            {
                socketcomm( "clcGetIsPrepaid", null, null, null );
                return parseBool(stringdata);
            }            
            return clcGetIsPrepaid(hObj);
        }

        /// <summary>
        /// parseBool; false also when the request failed.
        /// </summary>
        public bool uiStoreCard()
        {
            TraceLog("clcUIStoreCard called");

            if( is64bit )
            {
                socketcomm( "clcUIStoreCard", null, null, null );
                return parseBool(stringdata);
            }            
            return clcUIStoreCard(hObj);
        }

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiAuth()
		{
			TraceLog("clcUIAuth called");

            if( is64bit )
            {
                socketcomm( "clcUIAuth", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUIAuth(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiSale()
		{
			TraceLog("clcUISale called");

            if( is64bit )
            {
                socketcomm( "clcUISale", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUISale(hObj);
		}	   

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiCredit()
		{
			TraceLog("clcUICredit called");

            if( is64bit )
            {
                socketcomm( "clcUICredit", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUICredit(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiAddTip()
		{
			TraceLog("clcUIAddTip called");

            if( is64bit )
            {
                socketcomm( "clcUIAddTip", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUIAddTip(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiVoid()
		{
			TraceLog("clcUIVoid called");

            if( is64bit )
            {
                socketcomm( "clcUIVoid", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUIVoid(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiActivate()
		{
			TraceLog("clcUIActivate called");

            if( is64bit )
            {
                socketcomm( "clcUIActivate", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUIActivate(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiDeactivate()
		{
			TraceLog("clcUIDeactivate called");

            if( is64bit )
            {
                socketcomm( "clcUIDeactivate", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUIDeactivate(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiAdjustBalance()
		{
			TraceLog("clcUIAdjustBalance called");

            if( is64bit )
            {
                socketcomm( "clcUIAdjustBalance", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUIAdjustBalance(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiInquire()
		{
			TraceLog("clcUIInquire called");

            if( is64bit )
            {
                socketcomm( "clcUIInquire", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUIInquire(hObj);
		}

		/// <summary>
		/// parseBool of the reply.
		/// </summary>
		public bool uiAccountActivity()
		{
			TraceLog("clcUIAccountActivity called");

            if( is64bit )
            {
                socketcomm( "clcUIAccountActivity", null, null, null );
                return parseBool(stringdata);
            }            
			return clcUIAccountActivity(hObj);
		}

		/// <summary>
		/// The flag goes as True or False.
		/// </summary>
		public void setNonTaxable(bool bNonTaxable)
		{
			TraceLog("clcSetNonTaxable called");

            if( is64bit )
            {
                socketcomm("clcSetNonTaxable", bNonTaxable.ToString(), null, null );
                return;
            }            
			clcSetNonTaxable(hObj, bNonTaxable);
		}

        /// <summary>
        /// The trace number goes as text; getPosTraceNum reads it back.
        /// </summary>
        public void setPosTraceNum(string TraceNum)
        {
            TraceLog("clcSetPosTraceNum called");

            if( is64bit )
            {
                socketcomm("clcSetPosTraceNum", TraceNum, null, null);
                return;
            }
            clcSetPosTraceNum(hObj, TraceNum);
        }
        
        /// <summary>
        /// Text result; the counterpart of setPosTraceNum.
        /// </summary>
        public string getPosTraceNum()
        {
            TraceLog("clcGetPosTraceNum called");

            if( is64bit )
            {
                socketcomm( "clcGetPosTraceNum", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetPosTraceNum(hObj));
        }

        /// <summary>
        /// Text result copied from the library's pointer on the native path.
        /// </summary>
        public string getHolderName()
        {
            TraceLog("clcGetHolderName called");

            if( is64bit )
            {
                socketcomm( "clcGetHolderName", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetHolderName(hObj));
        }
        
		/// <summary>
		/// The native path always returns "". The Bridge path returns the reply text, which may be
		/// non-empty.
		/// </summary>
		public string resetTransData()
		{
			TraceLog("clcResetTransData called");

            if( is64bit )
            {
                socketcomm( "clcResetTransData", null, null, null );
                return stringdata;
            }            
			string strResult="";
			clcResetTransData(hObj);
			return strResult;
		}


		/// <summary>
		/// Same return rule as resetTransData: "" on the native path and the reply text on the
		/// Bridge path. The key goes in param1 and the flag as True or False in param2.
		/// </summary>
		public string UISetIniField(string lpszKey, bool bValue)
		{
			TraceLog("clcUISetIniField called");

            if( is64bit )
            {
                socketcomm("clcUISetIniField", lpszKey, bValue.ToString(), null );
                return stringdata;
            }            
			string strResult="";
			clcUISetIniField(hObj, lpszKey, bValue);
			return strResult;
		}

		/// <summary>
		/// The key goes as param1; the bool reply is parsed.
		/// </summary>
		public bool UIGetIniField(string lpszkey)
		{
			TraceLog("clcUIGetIniField called");

            if( is64bit )
            {
                socketcomm( "clcUIGetIniField", lpszkey, null, null );
                return parseBool(stringdata);
            }            
			return clcUIGetIniField(hObj, lpszkey);
		}


        /// <summary>
        /// Result code text passed through unchanged.
        /// </summary>
        public void setAVSResultCode(string szResultCode)
        {
            TraceLog("clcSetAVSResultCode called");

            if( is64bit )
            {
                socketcomm( "clcSetAVSResultCode", szResultCode, null, null );
                return;
            }            
            clcSetAVSResultCode(hObj, szResultCode);
        }
        
        /// <summary>
        /// Text result; the counterpart of setAVSResultCode.
        /// </summary>
        public string getAVSResultCode()
        {
            TraceLog("clcGetAVSResultCode called");

            if( is64bit )
            {
                socketcomm( "clcGetAVSResultCode", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcGetAVSResultCode(hObj));
        }

        /// <summary>
        /// The native ushort is widened to int. The Bridge reply is parsed with parseInt32, so
        /// '70000' passes here though the native type could not hold it.
        /// </summary>
        public int getPreviousBatchCardClassTypeCount(ushort CardClassType)
        {
            TraceLog("clcGetPreviousBatchCardClassTypeCount called");

            if( is64bit )
            {
                socketcomm( "clcGetPreviousBatchCardClassTypeCount", CardClassType.ToString(), null, null );
                return parseInt32(stringdata);
            }            
            return clcGetPreviousBatchCardClassTypeCount(hObj, CardClassType);
        }

        /// <summary>
        /// The card number goes as param1 and the result comes back as text.
        /// </summary>
        public string searchCard(string CardNumber)
        {
            TraceLog("clcSearchCard called");

            if( is64bit )
            {
                socketcomm( "clcSearchCard", CardNumber, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcSearchCard(hObj, CardNumber));
        }

        /// <summary>
        /// Text result; null on the native path for a zero pointer.
        /// </summary>
        public string UISearchCard()
        {
            TraceLog("clcUISearchCard called");

            if( is64bit )
            {
                socketcomm( "clcUISearchCard", null, null, null );
                return stringdata;
            }            
            return Marshal.PtrToStringAnsi(clcUISearchCard(hObj));
        }

        /// <summary>
        /// The native ushort is widened to int; the Bridge reply goes through parseInt32.
        /// </summary>
        public int  getSecurityExpDays(string User)
        {
            TraceLog("clcGetSecurityExpDays called");

            if( is64bit )
            {
                socketcomm( "clcGetSecurityExpDays", User, null, null );
                return parseInt32(stringdata);
            }            
            return clcGetSecurityExpDays(hObj, User);
        }

        /// <summary>
        /// Lane id text passed through unchanged.
        /// </summary>
        public void setLaneID(string LaneID)
        {
            TraceLog("clcSetLaneID called");

            if( is64bit )
            {
                socketcomm("clcSetLaneID", LaneID, null, null );
                return;
            }            
            clcSetLaneID(hObj, LaneID);
        }

        /// <summary>
        /// parseBool of the reply.
        /// </summary>
        public bool  pinpadRequestSwipe()
        {
            TraceLog("clcPinpadRequestSwipe called");

            if( is64bit )
            {
                socketcomm( "clcPinpadRequestSwipe", null, null, null );
                return parseBool(stringdata);
            }            
            return clcPinpadRequestSwipe(hObj);
        }

        /// <summary>
        /// The flag goes as True or False.
        /// </summary>
        public void setIsContactless(bool isContactless)
        {
            TraceLog("clcSetIsContactless called");
            if( is64bit )
            {
                socketcomm( "clcSetIsContactless", isContactless.ToString(), null, null );
                return;
            }            
            clcSetIsContactless(hObj, isContactless);
        }

        /// <summary>
        /// The flag goes as True or False on the Bridge path. The native call passes hObj as well.
        /// </summary>
        public void OTIUseEncryption(bool useEncryption)
        {
            TraceLog("clcOTIUseEncryption called");
            if( is64bit )
            {
                socketcomm( "clcOTIUseEncryption", useEncryption.ToString(), null, null );
                return;
            }
            clcOTIUseEncryption(hObj, useEncryption);
        }

        /// <summary>
        /// The native import takes no handle, so this call does not depend on init.
        /// </summary>
        public void OTIPinpadCancelTransaction()
        {
            TraceLog("clcOTIPinpadCancelTransaction called");
            if (is64bit)
            {
                socketcomm("clcOTIPinpadCancelTransaction", null, null, null);
                return;
            }
            clcOTIPinpadCancelTransaction();
        }
        
        /// <summary>
        /// No handle on the native path; parseBool of the reply on the Bridge path.
        /// </summary>
        public bool OTIIsProcessing()
        {
            TraceLog("clcOTIIsProcessing called");
            if (is64bit)
            {
                socketcomm("clcOTIIsProcessing", null, null, null);
                return parseBool(stringdata);
            }
            return clcOTIIsProcessing();
        }
        
        /// <summary>
        /// No handle on the native path; parseBool of the reply on the Bridge path.
        /// </summary>
        public bool GetHasTimedOut()
        {
            TraceLog("clcGetHasTimedOut called");
            if (is64bit)
            {
                socketcomm("clcGetHasTimedOut", null, null, null);
                return parseBool(stringdata);
            }
            return clcGetHasTimedOut();
        }

        /// <summary>
        /// Uses hObj on the native path, unlike the three methods above; parseBool of the reply on
        /// the Bridge path.
        /// </summary>
        public bool CancelTrans()
        {
            TraceLog("clcCancelTrans called");
            if (is64bit)
            {
                socketcomm("clcCancelTrans", null, null, null);
                return parseBool(stringdata);
            }
            return clcCancelTrans(hObj);
        }


    }
}
