/*
 * Drives ClcCs.Com's ClcApi through IClcApi against files in a temporary working folder. xUnit
 * builds a new test class instance for each test, so each test gets a new FreshFolder. FreshFolder
 * creates the folder, makes it the process's current directory and only then builds the ClcApi, so
 * the journal, balances and stored cards that ClcApi keeps there start empty for each test. The
 * current directory and environment variables are process-wide, so the assembly attribute turns
 * off parallel runs. Tests chain calls on one instance, so fields set for one transaction carry
 * into the next until resetTransData clears them. BridgeTransportTests instead starts Bridge.exe
 * in its own folder and repeats a few calls over that route.
 */
using System;
using System.Diagnostics;
using System.IO;
using ClcCs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClcCsTests
{
    /// <summary>
    /// Each test runs ClcCs.Com's ClcApi through IClcApi in a fresh working folder, where the payment-library
    /// stand-in keeps its journal, balances and stored cards.
    /// </summary>
    public abstract class FreshFolder : IDisposable
    {
        /// <summary>
        /// Read when the object is built, before the constructor changes the directory, so Dispose
        /// can put back the directory xUnit started in.
        /// </summary>
        private readonly string old = Environment.CurrentDirectory;
        /// <summary>
        /// The GUID in "N" form is 32 hex digits with no hyphens, so every test instance gets a
        /// folder of its own.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "clccs-" + Guid.NewGuid().ToString("N"));
        protected readonly IClcApi api;

        /// <summary>
        /// The order matters: the folder must exist and be current before ClcApi is built, because
        /// the tests expect its files in Dir, as TransportIsNativeWithoutClcCsIni checks for
        /// clcapi.dat.
        /// </summary>
        protected FreshFolder()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            api = new ClcApi("CLI0002", "SVR0002");
        }

        /// <summary>
        /// Restores the directory captured in old so the next test and xUnit itself run from where
        /// they started.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = old;
        }

        /// <summary>
        /// Any other fields already set on api, such as an invoice or operator id, go into this
        /// sale too. The test fails unless sale() returns 0, and the new transaction id is
        /// returned.
        /// </summary>
        protected uint Sale(string account, int amount)
        {
            api.setAccountNum(account);
            api.setAmount(amount);
            Assert.Equal(0u, api.sale());
            return api.getTransId();
        }
    }

    public class ApiTests : FreshFolder
    {
        [Fact]
        public void SetUpAndTeardown()
        {
            // The two constructor arguments come back as client and server name. Each setter below
            // is checked only by reading it back.
            Assert.Equal("CLI0002", api.getClientName());
            Assert.Equal("SVR0002", api.getServerName());
            api.setClientName("CLI0003");
            api.setJournalDir("journal");
            api.setMessageDir("messages");
            api.setLogDir("log");
            api.setLogLevel(2);
            api.setStationId(7);
            api.setTimeout(30);
            Assert.Equal("CLI0003", api.getClientName());
            Assert.Equal("journal", api.getJournalDir());
            Assert.Equal("messages", api.getMessageDir());
            Assert.Equal("log", api.getLogDir());
            Assert.Equal(2, api.getLogLevel());
            Assert.Equal(7, api.getStationId());
            Assert.Equal(30u, api.getTimeout());
            Assert.NotEqual(0, api.getVersion());
            api.reload();

            Assert.NotEqual(0u, api.getInstanceId());
            // term() ends the instance and init2 starts it under new names. The log level set to 2
            // above reads 0 afterwards, so settings are not kept across term and init2.
            api.term();
            api.init2("CLI0004", "SVR0004", true);
            Assert.Equal("CLI0004", api.getClientName());
            Assert.Equal(0, api.getLogLevel());
        }

        [Fact]
        public void TransactionFieldsAndCustomerData()
        {
            // Setting the track fills account, holder name and expiry from it. The track's expiry
            // field 2703 comes back from getExpDate as 327.
            api.setTrackData("%B5454545454545454^DOE/JANE^27031010000000000000?;5454545454545454=27031010000000000000?");
            Assert.Equal("5454545454545454", api.getAccountNum());
            Assert.Equal("DOE/JANE", api.getHolderName());
            Assert.Equal(327, api.getExpDate());
            Assert.Equal(2, api.getCardType());
            Assert.Equal("MC", api.getCardCode());
            // getExpDate is month × 100 + two-digit year. setExpDate2(2015, 12) gives 1215, and
            // setExpDate(1209) splits back into month 12 and year 2009.
            api.setExpDate2(2015, 12);
            Assert.Equal(1215, api.getExpDate());
            Assert.Equal(2015, api.getExpYear());
            api.setExpDate(1209);
            Assert.Equal(12, api.getExpMonth());
            Assert.Equal(2009, api.getExpYear());

            api.setCustomerLastName("Doe");
            api.setCustomerCity("Boca Raton");
            api.setCustomerPhoneNumber("5615550100");
            Assert.Equal("Doe", api.getCustomerLastName());
            Assert.Equal("Boca Raton", api.getCustomerCity());
            Assert.Equal("5615550100", api.getCustomerPhoneNumber());

            // The total adds amount, tip and cash back: 1000 + 150 + 2000 = 3150.
            api.setAmount(1000);
            api.setTip(150);
            api.setCashBackAmount(2000);
            Assert.Equal(3150, api.getTotalAmount());
            // Each product id is listed as its three parts joined by colons, and entries are
            // joined by commas in the order added.
            api.addProductId(1, 2, "SKU1");
            api.addProductId(1, 1, "SKU2");
            Assert.Equal("1:2:SKU1,1:1:SKU2", api.getProductIds());
            // resetTransData clears transaction fields but keeps the client name given to the
            // constructor.
            api.resetTransData();
            Assert.Equal(0, api.getAmount());
            Assert.Equal("", api.getAccountNum());
            Assert.Equal("CLI0002", api.getClientName());
        }

        [Fact]
        public void CreditAndDebitTransactions()
        {
            // Ids rise by one per transaction, so the credit right after this sale gets sale + 1.
            uint sale = Sale("4111111111111111", 500);
            Assert.Equal(2, api.getTransType());
            Assert.Matches("^\\d{6}$", api.getAuthCode());
            Assert.True(api.getTransactionResult());
            Assert.True(api.isLastTransactionSuccessful());
            Assert.False(api.getOfflineFlag());
            Assert.Equal(0u, api.credit());
            Assert.Equal(sale + 1, api.getTransId());
            Assert.True(api.preAuth());

            // With the auth code cleared, force is refused with its own text. Payment type 2 then
            // makes sale need a PIN block; once one is set the sale succeeds and the card type
            // reads 7.
            api.setAuthCode("");
            Assert.NotEqual(0u, api.force());
            Assert.Equal("Force needs an auth code", api.getErrText());
            api.setPaymentType(2);
            Assert.NotEqual(0u, api.sale());
            Assert.Equal("Debit needs a PIN block", api.getErrText());
            Assert.False(api.isLastTransactionSuccessful());
            api.setPINBlock("041225EEEEEEEEEE");
            Assert.Equal(0u, api.sale());
            Assert.Equal(7, api.getCardType());
        }

        [Fact]
        public void DeclinesSayWhy()
        {
            // Each refusal sets its own error text. An auth with no account fails at error stage
            // 1, and the 3566 account is refused as a card type not accepted.
            api.setAmount(100);
            Assert.NotEqual(0u, api.auth());
            Assert.Equal("No account number", api.getErrText());
            Assert.Equal(1, api.getErrStage());
            api.setAccountNum("4111111111111111");
            api.setAmount(0);
            Assert.NotEqual(0u, api.sale());
            Assert.Equal("Amount must be above 0", api.getErrText());
            api.setAccountNum("3566002020360505");
            api.setAmount(100);
            Assert.NotEqual(0u, api.sale());
            Assert.Equal("Card type not accepted", api.getErrText());
        }

        [Fact]
        public void TipsEditsFinalizeVoidAndReAuth()
        {
            // Each tip or edit call replaces the last one. After editTransaction the journal holds
            // tip 250 and amount 1250, and the auth stays unfinalized until finalizeTransaction.
            api.setAccountNum("4111111111111111");
            api.setAmount(1000);
            Assert.Equal(0u, api.auth());
            uint id = api.getTransId();
            string code = api.getAuthCode();

            Assert.True(api.addTip(id, 100));
            Assert.True(api.addTip2(id, 150, 1100));
            Assert.True(api.edit(id, 200, 1200));
            Assert.True(api.editTransaction((int)id, 250, 1250));
            Assert.True(api.loadTransactionByTransId(id, true));
            Assert.Equal(1250, api.getAmount());
            Assert.Equal(250, api.getTip());
            Assert.Equal(1, api.getUnFinalizedCount());
            // Finalizing with tip 300 and amount 1300 gives a finalized total of 1600, so that
            // total adds the tip to the amount.
            Assert.True(api.finalizeTransaction(id, 300, 1300));
            Assert.Equal(0, api.getUnFinalizedCount());
            Assert.Equal(1600, api.getFinalizedTotal());

            // reAuth issues a new code and sets the amount to 1400. Once voided, the transaction
            // can be neither voided again nor tipped. An unknown id sets "Transaction not found".
            Assert.True(api.reAuth(id, 1400));
            Assert.NotEqual(code, api.getAuthCode());
            Assert.Equal(1400, api.getAmount());
            Assert.True(api.voidTransaction(id));
            Assert.False(api.voidTransaction(id));
            Assert.False(api.addTip(id, 5));
            Assert.False(api.voidTransaction(999999));
            Assert.Equal("Transaction not found", api.getErrText());
        }

        [Fact]
        public void GiftCard()
        {
            // Balances are kept per account in the working folder, so the test measures against
            // the opening balance rather than a fixed number.
            api.setAccountNum("7018525757980009999");
            Assert.Equal(0u, api.inquire());
            int opening = api.getBalanceAmount();
            api.setAmount(500);
            Assert.Equal(0u, api.activate());
            Assert.Equal(opening + 500, api.getBalanceAmount());
            // Redeeming 200 and adjusting by −300 take off the 500 activated: opening + 500 − 200
            // − 300 = opening.
            api.setAmount(200);
            Assert.Equal(0u, api.redeem());
            api.setAmount(-300);
            Assert.Equal(0u, api.adjustBalance());
            Assert.Equal(0u, api.inquire());
            Assert.Equal(opening, api.getBalanceAmount());
            Assert.True(api.getIsPrepaid());
            Assert.True(api.inquireAccountActivity());
            Assert.True(api.inquireMerchantActivity());

            // After deactivate the balance is 0, so the redeem of 100 is declined for insufficient
            // balance.
            Assert.Equal(0u, api.deactivate());
            Assert.Equal(0, api.getBalanceAmount());
            api.setAmount(100);
            Assert.NotEqual(0u, api.redeem());
            Assert.Equal("Declined: insufficient balance", api.getErrText());
        }

        [Fact]
        public void Loyalty()
        {
            api.setAccountNum("60362814355219630000");
            Assert.Equal(0u, api.inquire());
            int opening = api.getBalanceAmount();
            // Issuance with money amount 30 and amount 60 gives 30 points and 30 lifetime points,
            // and a total benefit of 60.
            api.setMoneyAmount(30);
            api.setAmount(60);
            api.setUnits(5);
            api.setPromoCode(1);
            api.setSKU("10736,6.00,5");
            Assert.Equal(0u, api.issuance());
            Assert.Equal(30u, api.getCustomerPoints());
            Assert.Equal(30u, api.getCustomerLifetimePoints());
            Assert.Equal(60u, api.getTotalBenefit());
            // Redeeming 100 after issuing 60 leaves opening + 60 − 100 = opening − 40. Redeeming
            // the full opening amount then asks for more than is left and is declined.
            api.setAmount(100);
            Assert.Equal(0u, api.redemption());
            Assert.Equal(opening - 40, api.getBalanceAmount());
            api.setAmount(opening);
            Assert.NotEqual(0u, api.redemption());
            Assert.Equal("Declined: insufficient balance", api.getErrText());
        }

        [Fact]
        public void Batch()
        {
            // Credits count against the batch total. The sales of 100 and 300 minus the credit of
            // 30 leave 370 under card type 1, while the 5454 sale of 250 sits under card type 2.
            uint visa = Sale("4111111111111111", 100);
            Sale("4111111111111111", 300);
            Sale("5454545454545454", 250);
            api.setAccountNum("4111111111111111");
            api.setAmount(30);
            Assert.Equal(0u, api.credit());
            Assert.Equal(370, api.getBatchTotal(1));
            Assert.Equal(250, api.getBatchTotal(2));
            Assert.Equal(7, api.getBatchCardTypeCount());
            Assert.Equal(2, api.getBatchCardType(1));
            Assert.True(api.isCardAccepted(8));
            Assert.False(api.isCardAccepted(6));

            // Only the selected 100 sale is batched by batch2(1, true), so 270 stays current and
            // 100 becomes the previous total. An unknown id can't be selected.
            Assert.True(api.markSelected(visa, true));
            Assert.False(api.markSelected(999999, true));
            Assert.True(api.batch2(1, true));
            Assert.Equal(270, api.getBatchTotal(1));
            Assert.Equal(100, api.getPreviousBatchTotal(1));
            // Batching card type 2, whose number was set to 5, moves its 250 to the previous
            // batch. Afterwards getBatchNum reads 6 with the 5454 account set.
            api.setBatchNum(2, 5);
            string batchID = "";
            api.getLastBatchNumByCardType(2, ref batchID);
            Assert.Equal("5", batchID);
            Assert.True(api.BatchByCardTypeOnly(2));
            Assert.Equal(0, api.getBatchTotal(2));
            Assert.Equal(250, api.getPreviousBatchTotal(2));
            api.setAccountNum("5454545454545454");
            Assert.Equal(6, api.getBatchNum());
            // The plain batch closes the rest of card type 1, so its 270 becomes the previous
            // total.
            Assert.True(api.batch());
            Assert.Equal(0, api.getBatchTotal(1));
            Assert.Equal(270, api.getPreviousBatchTotal(1));
            Assert.Equal(2, api.getPreviousBatchCardClassTypeCount(1));
        }

        [Fact]
        public void Journal()
        {
            // Sale does not clear the invoice or operator id, so both the sale and the later auth
            // carry invoice 77. The lookup returns the auth's id, and an unused invoice gives 0.
            api.setInvoiceId(77);
            api.setOperatorId(3);
            uint id = Sale("4111111111111111", 100);
            api.setAccountNum("4111111111111111");
            api.setAmount(200);
            Assert.Equal(0u, api.auth());
            uint auth = api.getTransId();
            // getJournalInfo fills the counts and id lists: the sale is listed as finalized and
            // the 200 auth as unfinalized.
            Assert.True(api.getJournalInfo());
            Assert.Equal(1, api.getUnFinalizedCount());
            Assert.Equal(200, api.getUnFinalizedTotal());
            Assert.Equal(auth.ToString(), api.getUnFinalizedTransIdString());
            Assert.Equal(id.ToString(), api.getFinalizedTransIdString());
            Assert.Equal(auth, api.findTransIdByInvoiceId(77, true));
            Assert.Equal(0u, api.findTransIdByInvoiceId(78, true));

            // The second argument of loadTransactionByTransId picks where to look. With true the
            // sale is found while it is in the current batch; with false it is found only after
            // batch() has moved it.
            api.resetTransData();
            Assert.True(api.loadTransactionByTransId(id, true));
            Assert.Equal("4111111111111111", api.getAccountNum());
            Assert.Equal(100, api.getAmount());
            Assert.Equal(77u, api.getInvoiceId());
            Assert.Equal(3, api.getOperatorId());
            Assert.False(api.loadTransactionByTransId(id, false));
            // Selecting all and then deselecting card type 1 leaves the sale out of batch2(0,
            // true), so it is still found with true until the full batch.
            Assert.True(api.markAllSelected(true));
            Assert.True(api.MarkSelectedByCardType(1, false));
            Assert.True(api.batch2(0, true));
            Assert.True(api.loadTransactionByTransId(id, true));
            Assert.True(api.batch());
            Assert.True(api.loadTransactionByTransId(id, false));
        }

        [Fact]
        public void SessionValues()
        {
            // Each typed getter reads back what was set under that name. A name never set reads as
            // 0 or false.
            api.sesSetValue("Name", "Test10");
            api.sesSetStringValue("Zip", "33482");
            api.sesSetIntegerValue("Count", -12);
            api.sesSetBooleanValue("Vip", true);
            api.sesSetDateValue("Since", 20261213);
            Assert.Equal("Test10", api.sesGetStringValue("Name"));
            Assert.Equal("33482", api.sesGetStringValue("Zip"));
            Assert.Equal(-12, api.sesGetIntegerValue("Count"));
            Assert.True(api.sesGetBooleanValue("Vip"));
            Assert.Equal(20261213u, api.sesGetDateValue("Since"));
            Assert.Equal(0, api.sesGetIntegerValue("Missing"));
            Assert.False(api.sesGetBooleanValue("Missing"));
        }

        [Fact]
        public void CardStoreAndSearch()
        {
            // A stored card keeps account, expiry and session values under its tag, so a second
            // ClcApi in the same folder can load them. Expiry 1/2030 reads back as 130.
            api.setAccountNum("5454545454545454");
            api.setExpDate2(2030, 1);
            api.sesSetValue("CustomerName", "Jane");
            Assert.True(api.storeCard("T1"));
            Assert.Equal("T1", api.searchCard("5454545454545454"));
            Assert.Equal("", api.searchCard("4111111111111111"));

            IClcApi other = new ClcApi();
            Assert.True(other.loadCard("T1"));
            Assert.Equal("5454545454545454", other.getAccountNum());
            Assert.Equal(130, other.getExpDate());
            Assert.Equal("Jane", other.sesGetStringValue("CustomerName"));
            // Deleting removes the tag, so both the next load and a second delete fail. An empty
            // tag can't be stored.
            Assert.True(other.deleteCard("T1"));
            Assert.False(other.loadCard("T1"));
            Assert.False(other.deleteCard("T1"));
            Assert.False(api.storeCard(""));

            // With store-after-transaction on, the next sale saves its card under the current tag,
            // AUTO.
            api.setStoreCardAfterTrans(true);
            api.setTag("AUTO");
            Sale("4111111111111111", 100);
            Assert.True(other.loadCard("AUTO"));
            Assert.Equal("4111111111111111", other.getAccountNum());
        }

        [Fact]
        public void PinPad()
        {
            // The PIN comes from the PINPAD_PIN environment variable. It is process-wide, so
            // finally clears it for the tests that follow.
            try
            {
                Environment.SetEnvironmentVariable("PINPAD_PIN", "1234");
                Assert.True(api.pinpadRequestEntry("4111111111111111", 100, false));
                Assert.Equal("041225EEEEEEEEEE", api.pinpadGetPINBlock());
                Assert.Equal(20, api.pinpadGetDUKPTValue().Length);
                Assert.Equal("1", api.pinpadGetKeyPointer());
                Assert.True(api.pinpadShowDone());
                // A PIN with a non-digit is refused with its own text. With the variable unset,
                // entry fails and the PIN block reads empty.
                Environment.SetEnvironmentVariable("PINPAD_PIN", "12a4");
                Assert.False(api.pinpadRequestEntry("4111111111111111", 100, false));
                Assert.Equal("PIN must be 4 to 12 digits", api.getErrText());
                Environment.SetEnvironmentVariable("PINPAD_PIN", null);
                Assert.False(api.pinpadRequestEntry("4111111111111111", 100, true));
                Assert.Equal("", api.pinpadGetPINBlock());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PINPAD_PIN", null);
            }
        }

        [Fact]
        public void MerchantsProcessorsConfigAndParams()
        {
            Assert.Equal(2, api.getMerchantListCount());
            Assert.Equal(2, api.getMerchantListData(1));
            Assert.Equal("Test Merchant Two", api.getMerchantInfo(2));
            // Index 2 selects the second merchant, whose id reads 000000000102. Processor 5 and an
            // unknown parameter read as empty strings.
            api.setMerchantIndex(2);
            Assert.Equal(2, api.getMerchantIndex());
            Assert.Equal("000000000102", api.getMerchantId());
            Assert.Equal("TestHost Gift", api.getProcessorName(8));
            Assert.Equal("", api.getProcessorName(5));
            Assert.True(api.getConfigBoolean(1));
            Assert.Equal(30, api.getConfigInteger(2));
            Assert.Equal("USD", api.getConfigString(2));
            Assert.Equal("T0001", api.getParam("TerminalId"));
            Assert.Equal("", api.getParam("Nothing"));
        }

        [Fact]
        public void RushApproval()
        {
            // Each auth here comes back with the offline flag set and a provisional code, and is
            // listed for rush approval. The sale is not listed, so the list holds first and
            // second.
            api.setAccountNum("4111111111111111");
            api.setAmount(100);
            Assert.Equal(0u, api.auth());
            uint first = api.getTransId();
            string offlineCode = api.getAuthCode();
            Assert.True(api.getOfflineFlag());
            Assert.Equal(0u, api.auth());
            uint second = api.getTransId();
            Sale("4111111111111111", 100);
            Assert.Equal(first + "," + second, api.getRushApprovalTransIdString());
            Assert.Equal(first + "," + second, api.copyRushApprovalTransIdString());

            // realAuth replaces the provisional code with a new one, clears the offline flag and
            // drops first from the list. A second realAuth on first fails.
            Assert.True(api.realAuth(first));
            Assert.True(api.getTransactionResult());
            Assert.False(api.getOfflineFlag());
            Assert.NotEqual(offlineCode, api.getAuthCode());
            Assert.Equal(second.ToString(), api.getRushApprovalTransIdString());
            Assert.False(api.realAuth(first));
            Assert.False(api.getTransactionResult());
        }

        [Fact]
        public void EncryptDecrypt()
        {
            // Only the same key gives the text back. An empty key makes encryptData return an
            // empty string.
            string secret = api.encryptData("key1", "4111111111111111");
            Assert.NotEqual("4111111111111111", secret);
            Assert.Equal("4111111111111111", api.decryptData("key1", secret));
            Assert.NotEqual("4111111111111111", api.decryptData("key2", secret));
            Assert.Equal("", api.encryptData("", "4111111111111111"));
        }

        [Fact]
        public void ServerStatusAndInitResult()
        {
            Assert.True(api.isServerOnline());
            Assert.True(api.ensureServerOnline());
            Assert.True(api.getServerInitResult());
            Assert.Equal(0L, api.getServerInitErrorCode());
            Assert.Equal("", api.getServerInitErrorMessage(0));
            // The MAC key stays empty until download() succeeds. After that, the MAC and field
            // keys are 32 uppercase hex digits and the PIN key differs from the MAC key.
            Assert.Equal("", api.getMACKey());
            Assert.Equal(0u, api.download());
            Assert.Matches("^[0-9A-F]{32}$", api.getMACKey());
            Assert.NotEqual(api.getMACKey(), api.getPINKey());
            Assert.Matches("^[0-9A-F]{32}$", api.getFieldKey());
            api.retrieveInfo();
            Assert.True(api.getIsTestMode());
            // The test-account flag follows the account number set: true for 4111111111111111,
            // false for 4000123412341234.
            api.setAccountNum("4111111111111111");
            Assert.True(api.getIsTestAccount());
            api.setAccountNum("4000123412341234");
            Assert.False(api.getIsTestAccount());
        }

        [Fact]
        public void DialogsAndIniFields()
        {
            // Each ui call acts on the fields already set. uiSale records transaction type 2 as
            // sale does, a second uiVoid fails as a second voidTransaction does, and uiSale fails
            // with an empty account.
            api.setAccountNum("4111111111111111");
            api.setAmount(100);
            Assert.True(api.uiSale());
            Assert.Equal(2, api.getTransType());
            Assert.True(api.uiAuth());
            api.setTip(40);
            Assert.True(api.uiAddTip());
            Assert.Equal(40, api.getTip());
            Assert.True(api.uiVoid());
            Assert.False(api.uiVoid());
            Assert.True(api.uiCredit());
            api.setTag("UI1");
            Assert.True(api.uiStoreCard());
            Assert.Equal("UI1", api.UISearchCard());

            api.setAccountNum("7018525757980007777");
            Assert.True(api.uiActivate());
            Assert.True(api.uiInquire());
            Assert.True(api.uiAdjustBalance());
            Assert.True(api.uiAccountActivity());
            Assert.True(api.uiDeactivate());
            api.setAccountNum("");
            Assert.False(api.uiSale());

            // An ini field never set reads as false.
            api.UISetIniField("ShowTip", true);
            Assert.True(api.UIGetIniField("ShowTip"));
            Assert.False(api.UIGetIniField("ShowCashBack"));
        }

        [Fact]
        public void TransportIsNativeWithoutClcCsIni()
        {
            // No ClcCs.ini is in the folder, so the three-argument constructor takes the native
            // route. This second instance reads the journal that api writes, and that journal file
            // lands in Dir.
            IClcApi native = new ClcApi("CLI0001", "SVR0001", false);
            Sale("4111111111111111", 100);
            Assert.True(native.loadTransactionByTransId(api.getTransId(), true));
            Assert.True(File.Exists(Path.Combine(Dir, "clcapi.dat")));
        }
    }

    public class BridgeTransportTests : IDisposable
    {
        /// <summary>
        /// Read before the test changes directory, so Dispose can restore it.
        /// </summary>
        private readonly string old = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "clccs-bridge-" + Guid.NewGuid().ToString("N"));
        private Process bridge;

        /// <summary>
        /// Kills the Bridge only if this test started it and it is still running, so a failed
        /// assert does not leave it listening.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = old;
            if (bridge != null && !bridge.HasExited)
                bridge.Kill();
        }

        [Fact]
        public void ThreeArgumentConstructorTakesBridgeByClcCsIni()
        {
            // The ini with Is64BitPlatform=YES makes the three-argument constructor go through
            // Bridge.exe. The Bridge is started from the test output folder but with dir as its
            // working folder, so its journal clcapi.dat lands in dir.
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "ClcCs.ini"), "[SetUp]\r\nIs64BitPlatform=YES\r\n");
            ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bridge.exe"));
            psi.WorkingDirectory = dir;
            psi.UseShellExecute = false;
            bridge = Process.Start(psi);
            Environment.CurrentDirectory = dir;

            // the constructor connects as soon as the Bridge just started listens

            IClcApi api = new ClcApi("CLI0001", "SVR0001", false);
            Assert.Equal("CLI0001", api.getClientName());
            api.setAccountNum("4111111111111111");
            api.setExpDate2(2030, 12);
            api.setAmount(250);
            Assert.Equal(0u, api.sale());
            uint id = api.getTransId();
            Assert.Matches("^\\d{6}$", api.getAuthCode());
            api.setAmount(0);
            // Amount is set to 0 first, so reading 250 afterwards proves the load and not the
            // earlier setAmount.
            Assert.True(api.loadTransactionByTransId(id, true));
            Assert.Equal(250, api.getAmount());
            Assert.Equal(1230, api.getExpDate());
            Assert.False(api.voidTransaction(id + 1));
            Assert.Equal("Transaction not found", api.getErrText());
            // The transaction id appears between pipes in the journal the Bridge wrote.
            Assert.Contains("|" + id + "|", File.ReadAllText(Path.Combine(dir, "clcapi.dat")));

            // a reply longer than the 1024-byte receive buffer arrives whole, and the next one is its own
            string note = new string('n', 1500);
            api.sesSetValue("Note", note);
            Assert.Equal(note, api.sesGetStringValue("Note"));
            Assert.Equal("CLI0001", api.getClientName());
            string batchID = "";
            api.setBatchNum(2, 7);
            api.getLastBatchNumByCardType(2, ref batchID);
            Assert.Equal("7", batchID);
        }
    }
}
