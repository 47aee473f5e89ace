/*
 * Declares the COM-identified contract for a transaction client as a flat list of methods with no
 * properties, so every value crosses the interop boundary through method calls using strings, bool
 * and fixed-width integers. By signature, the members fall into three groups. Void setters stage
 * input values. Operation methods such as auth, sale, batch or activate take few or no arguments
 * and return a UInt32 or bool. Parameterless getters read values back. Nothing in the interface
 * itself enforces an order among these groups; that rests with the implementing class.
 */
using System;
using System.Runtime.InteropServices;
using System.Management;
using System.Configuration.Assemblies;
using System.Windows.Forms;
using System.Net.NetworkInformation;


namespace ClcCs
{
    /// <summary>
    /// The fixed GUID is the interface identity that COM clients bind to, so changing it, or
    /// reordering, removing or retyping members, changes the interface's vtable layout and breaks
    /// already-compiled early-bound callers; add new members at the end instead.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A47185CF-F094-4a3a-90E1-56630932E135")]
    public interface IClcApi
    {
        /// <summary>
        /// Variants such as init2, setExpDate2, batch2 and addTip2 use distinct names rather than
        /// overloads; COM export gives overloaded .NET methods decorated names, so new variants
        /// should keep to this naming pattern.
        /// </summary>
        void init(string clientName, string serverName);
        void init2(string clientName, string serverName, Boolean isDistributional);
        void term();
        void reload();
        int getVersion();
        void setLogLevel(UInt16 level);
        UInt16 getLogLevel();
        void setClientName(string clientName);
        void setServerName(string serverName);
        void setJournalDir(string journalDir);
        void setMessageDir(string messageDir);
        void setStationId(UInt16 stationId);
        void setTimeout(UInt32 timeout);
        String getClientName();
        String getServerName();
        String getJournalDir();
        String getMessageDir();
        String getMerchantId();
        UInt32 getScanType();
        UInt16 getStationId();
        UInt32 getTimeout();
        UInt32 getInstanceId();
        void setLogDir(string dir);
        String getLogDir();
        void setMerchantIndex(UInt16 merchantIndex);
        void setInvoiceId(UInt32 invoiceId);
        void setOperatorId(UInt16 operatorId);
        void setTableNum(UInt16 tableNum);
        void setAccountNum(string accountNum);
        /// <summary>
        /// There are two ways to supply the expiry here: one UInt16 through this method, or
        /// separate year and month values through setExpDate2 or through setExpYear and
        /// setExpMonth.
        /// </summary>
        void setExpDate(UInt16 expDate);
        void setExpDate2(UInt16 expYear, UInt16 expMonth);
        void setTrackData(string trackData);
        void setExpYear(UInt16 expYear);
        void setExpMonth(UInt16 expMonth);
        void setCardNotPresent(bool cardNotPresent);
        void setCVCNum(UInt16 cvcNum);
        void setAVSData(string avsData);
        void setAVSZip(string avsZip);
        void setAccountType(UInt16 accountType);
        void setPINBlock(string pinBlock);
        void setDUKPTValue(string dukptValue);
        void setKeyPointer(string keyPointer);
        void setMACData(string macData);
        void setCheckInDate(UInt32 checkInDate);
        void setCheckOutDate(UInt32 checkOutDate);
        void setRoomRate(Int32 roomRate);
        void setProgramIndicator(UInt16 programIndicator);
        void setExtraCharges(string extraCharges);
        /// <summary>
        /// Money inputs in this group are signed Int32, while setMoneyAmount further down takes
        /// UInt32; callers must convert to the exact declared type, since COM marshalling does not
        /// widen or reinterpret sign.
        /// </summary>
        void setAmount(Int32 amount);
        void setTip(Int32 tip);
        void setTaxAmount(Int32 taxAmount);
        void setCashBackAmount(Int32 amount);
        void setSurchargeAmount(Int32 amount);
        void setRefundOrgTransDate(UInt32 nDate);
        void setRefundOrgTransTime(UInt32 timeWithSS);
        void setRefundOrgTransTraceNum(string traceNum);
        void addProductId(UInt16 format, UInt16 quantity, string productId);
        void setProductIds(string productIds);
        void setPaymentType(UInt16 paymentType);
        void setGuestCount(UInt16 guestCount);

        UInt16 getMerchantIndex();
        UInt32 getInvoiceId();
        UInt16 getOperatorId();
        UInt16 getTableNum();
        String getAccountNum();
        String getTrackData();
        UInt16 getExpDate();
        UInt16 getExpYear();
        UInt16 getExpMonth();
        UInt16 getCVCNum();
        String getAVSData();
        String getAVSZip();
        UInt16 getAccountType();
        String getPINBlock();
        String getMACData();
        String getMACFieldData();
        String getMACKey();
        String getFieldKey();
        String getPINKey();
        Int32 getAmount();
        Int32 getTotalAmount();
        Int32 getTip();
        Int32 getTaxAmount();
        UInt32 getAuthDate();
        UInt32 getAuthTime();
        String getTraceNumber();
        String getCardCode();
        String getProductIds();
        UInt16 getPaymentType();
        UInt16 getGuestCount();
        UInt16 getCardType();

        bool getConfigBoolean(UInt16 configType);
        UInt16 getConfigInteger(UInt16 configType);
        string getConfigString(UInt16 configType);

        /// <summary>
        /// Unlike the other setters, the four flag setters below take no argument, so this
        /// interface only offers a way to raise them; getOfflineFlag is the only reader among them.
        /// </summary>
        bool getOfflineFlag();
        void setOfflineFlag();
        void setIsPrevaluedFlag();
        void setIsCommercialCardFlag();
        void setIsReturnFlag();

        void setCustomerLastName(string lastName);
        void setCustomerFirstName(string firstName);
        void setCustomerAddress(string address);
        void setCustomerCity(string city);
        void setCustomerState(string state);
        void setCustomerCountry(string country);
        void setCustomerZipCode(string zipCode);
        void setCustomerPhoneNumber(string phoneNumber);

        String getCustomerLastName();
        String getCustomerFirstName();
        String getCustomerAddress();
        String getCustomerCity();
        String getCustomerState();
        String getCustomerCountry();
        String getCustomerZipCode();
        String getCustomerPhoneNumber();
        UInt32 getCustomerPoints();
        UInt32 getCustomerLifetimePoints();

        void setAuthCode(string authCode);
        String getAuthCode();
        UInt32 getTransId();
        String getErrText();
        Int16 getErrStage();
        String getAVSMessage();
        Int32 getBalanceAmount();
        UInt32 getTotalBenefit();

        /// <summary>
        /// The batch number is set per card type but read back through a parameterless getter, so
        /// the value returned depends on whichever card type the implementation last used.
        /// </summary>
        void setBatchNum(UInt16 BatchCardType, UInt16 BatchNum);
        UInt16 getBatchNum();
        /// <summary>
        /// The result comes back through a ref string, marshalled as an in/out string; callers
        /// should pass an initialised variable, and the return value carries nothing.
        /// </summary>
        void getLastBatchNumByCardType(UInt16 cardType, ref string batchID);
        UInt16 getSeqNum();
        String getParam(string paramKey);

        bool getCanRetry();
        bool getIsTestMode();
        bool getIsTestAccount();

        UInt16 getTransType();

        /// <summary>
        /// Operations here return either UInt32 or bool; the interface does not say how the UInt32
        /// results relate to the transaction ids taken by reAuth, edit, voidTransaction and similar
        /// calls, so check the implementation before treating them as interchangeable.
        /// </summary>
        UInt32 download();
        UInt32 dial();
        UInt32 auth();
        UInt32 sale();
        bool batch();
        bool batch2(UInt16 cardType, bool selectedOnly);
        bool BatchByCardTypeOnly(UInt16 cardType);
        UInt16 getBatchCardTypeCount();
        Int32 getBatchTotal(UInt16 cardType);
        Int32 getPreviousBatchTotal(UInt16 cardType);
        UInt16 getBatchCardType(UInt16 index);
        UInt32 inquire();
        bool preAuth();
        bool reAuth(UInt32 transId, Int32 newAmount);
        UInt32 force();
        UInt32 credit();
        /// <summary>
        /// edit, addTip2 and finalizeTransaction share the same shape of id, new tip and new base
        /// amount, while addTip leaves out the base.
        /// </summary>
        bool edit(UInt32 transId, Int32 newTip, Int32 newBase);
        bool addTip(UInt32 transId, Int32 newTip);
        bool addTip2(UInt32 transId, Int32 newTip, Int32 newBase);
        bool voidTransaction(UInt32 transId);
        bool finalizeTransaction(UInt32 transId, Int32 newTip, Int32 newBase);

        bool getTransactionResult();
        bool getAVSResult();
        bool isCardAccepted(UInt16 cardType);
        bool isLastTransactionSuccessful();
        bool isServerOnline();
        bool ensureServerOnline();

        void retrieveInfo();
        /// <summary>
        /// Parameter types differ from edit above: here transId is Int32 and newTip is UInt32, so
        /// an id held as UInt32 needs an explicit conversion before this call.
        /// </summary>
        bool editTransaction(Int32 transId, UInt32 newTip, Int32 newBase);
        bool loadTransactionByTransId(UInt32 transId, bool isCurrentJor);
        bool markSelected(UInt32 transId, bool selected);
        bool markAllSelected(bool selected);
        bool MarkSelectedByCardType(UInt16 cardType, bool selected);

        /// <summary>
        /// The bool argument selects where the search begins, so repeated calls can depend on a
        /// position held by the implementation.
        /// </summary>
        UInt32 findTransIdByInvoiceId(UInt32 invoiceId, bool bStartFromTop);

        UInt32 activate();
        UInt32 deactivate();
        UInt32 adjustBalance();
        UInt32 redeem();
        bool inquireAccountActivity();
        bool inquireMerchantActivity();

        void setTestRequest(string testRequest);
        string getTestResponse();
        /// <summary>
        /// The ses accessors form a typed key-value store, with strings, Int32, bool and dates as
        /// UInt32; there are both sesSetValue and sesSetStringValue for strings, but only
        /// sesGetStringValue to read them.
        /// </summary>
        void sesSetValue(String key, string value);
        void sesSetStringValue(String key, String value);
        String sesGetStringValue(String key);
        void sesSetIntegerValue(String key, Int32 value);
        Int32 sesGetIntegerValue(String key);
        void sesSetBooleanValue(String key, bool value);
        bool sesGetBooleanValue(String key);
        void sesSetDateValue(String key, UInt32 value);
        UInt32 sesGetDateValue(String key);
        /// <summary>
        /// storeCard, loadCard and deleteCard each take a string tag and report success as bool;
        /// setTag and getTag hold a tag separately through their own pair.
        /// </summary>
        bool storeCard(String tag);
        bool loadCard(String tag);
        bool deleteCard(String tag);
        void setTag(String tag);
        String getTag();

        /// <summary>
        /// The pinpad getters below take no arguments, so they read values held after
        /// pinpadRequestEntry rather than values returned by that call.
        /// </summary>
        bool pinpadRequestEntry(String accountNum, Int32 amount, bool isRefund);
        String pinpadGetPINBlock();
        String pinpadGetDUKPTValue();
        String pinpadGetKeyPointer();
        bool pinpadShowDone();

        UInt16 getMerchantListCount();
        UInt16 getMerchantListData(UInt16 index);
        String getMerchantInfo(UInt16 merchantIndex);

        String getRushApprovalTransIdString();
        String copyRushApprovalTransIdString();
        String getProcessorName(UInt16 cardType);

        bool realAuth(UInt32 transId);
        /// <summary>
        /// Both directions take a string key and string input and return a string, so any binary
        /// data must be carried in a text form on both sides.
        /// </summary>
        String encryptData(String sKey, String sInput);
        String decryptData(String sKey, String sInput);

        void setMoneyAmount(UInt32 MoneyAmount);
        void setSKU(string SKU);
        void setUnits(UInt32 Units);
        void setPromoCode(UInt32 PromoCode);
        UInt32 redemption();
        UInt32 issuance();

        /// <summary>
        /// The server init error message is looked up per card type, while the error code is a
        /// single Int64.
        /// </summary>
        bool getServerInitResult();
        Int64 getServerInitErrorCode();
        string getServerInitErrorMessage(UInt16 cardType);

        /// <summary>
        /// The counts and totals below take no arguments and are read after getJournalInfo, which
        /// itself returns only a bool.
        /// </summary>
        bool getJournalInfo();
        Int32 getUnFinalizedTotal();
        Int32 getFinalizedTotal();
        Int32 getUnFinalizedCount();
        Int32 getFinalizedCount();
        String getUnFinalizedTransIdString();
        String getFinalizedTransIdString();
        
        void setOperatorName(string operatorName);
        void setTableNumString(string tableNumString);
        /// <summary>
        /// This is the string counterpart of setStationId, which takes a UInt16; setTableNumString
        /// likewise pairs with setTableNum.
        /// </summary>
        void setStaionIdString(string stationIdString);
        void setInvoiceNum(string invoiceNum);
        void setStoreCardAfterTrans(bool bStoreCard);

        bool getCanForce();
        bool getIsPrepaid();

        /// <summary>
        /// The ui methods take no arguments and return bool, so whatever input they need must come
        /// from state staged through the setters or gathered by the implementation.
        /// </summary>
        bool uiStoreCard();
        bool uiAuth();
        bool uiSale();
        bool uiCredit();
        bool uiAddTip();
        bool uiVoid();
        bool uiActivate();
        bool uiDeactivate();
        bool uiAdjustBalance();
        bool uiInquire();
        bool uiAccountActivity();

        void setNonTaxable(Boolean bNonTaxable);
        void setPosTraceNum(string TraceNum);
        String getPosTraceNum();
        String getHolderName();
        /// <summary>
        /// This is the only reset in the interface, and unlike the setters it returns a string.
        /// </summary>
        string resetTransData();

        //sets and returns config values
        string UISetIniField(string lpszKey, Boolean bValue);
        /// <summary>
        /// This getter returns Boolean, while UISetIniField returns a string, so the two calls do
        /// not round-trip the same type.
        /// </summary>
        Boolean UIGetIniField(string lpszkey);
          
        void setAVSResultCode(string szResultCode);
        string getAVSResultCode();

        /// <summary>
        /// This returns a plain int, unlike the UInt16 counts used elsewhere, such as
        /// getBatchCardTypeCount and getMerchantListCount.
        /// </summary>
        int getPreviousBatchCardClassTypeCount(UInt16 CardClassType);
        string searchCard(string CardNumber);
        string UISearchCard();
        int getSecurityExpDays(string User);
        void setLaneID(string LaneID);

    }
}
