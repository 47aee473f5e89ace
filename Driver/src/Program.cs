/*
 * Runs one ClcApi payment operation per process and prints its result to the console. Main splits
 * the first argument into a command letter and a subcommand letter. runTestDriver sets up logging
 * and the message and journal directories, then passes the subcommand to one driver method per
 * card or data area. Every driver works through the single clcApi instance: setters load the
 * request fields, an operation call runs it, and getters read the outcome back from the same
 * object. An unrecognized command letter does nothing, and exceptions that reach Main print only
 * their message.
 */
using System;
using System.Collections.Generic;
using ClcCs;
namespace Driver
{
    class Program
    {
 
        /// <summary>
        /// The one API object that every driver method uses. Each driver sets its request fields
        /// just before the operation call and reads the results right after it from this same
        /// object.
        /// </summary>
        private ClcApi clcApi = new ClcApi();

        /// <summary>
        /// Gift card test. 's' runs a sale of amount 100 and 'i' runs a balance inquiry, both on
        /// the same fixed account and expiry. Any other subcommand leaves uResult at 0, so it
        /// prints an OK line with whatever auth code the API holds.
        /// </summary>
        public void runGiftCardTestDriver(string cSubCmd)
        {
            clcApi.setAccountNum("7018525757980002170");
            clcApi.setExpDate(1209);
            // Only the sale sets an amount. The inquiry reads both balance and amount back from
            // the API after it returns.
            if (cSubCmd == "s")
                clcApi.setAmount(100);

            uint uResult = 0;
            if (cSubCmd == "s")
                uResult = clcApi.sale();
            else
                if (cSubCmd == "i")
                    uResult = clcApi.inquire();

            // A zero return code counts as success. Any other value prints the API's error text
            // instead.
            if (uResult == 0)
            {

                System.Console.WriteLine("OK:" + clcApi.getAuthCode());
                // Balance and amount are printed only for inquiries.
                if (cSubCmd == "i")
                {
                    System.Console.WriteLine("Balance:" + clcApi.getBalanceAmount());
                    System.Console.WriteLine("Amount:" + clcApi.getAmount());
                }
            }
            else
            {
                System.Console.WriteLine("Failed:" + clcApi.getErrText());
            }

        }

        /// <summary>
        /// Credit card tests, all built the same way: load the request fields, call the operation,
        /// and on a zero result print the auth code and details. 'a' authorizes from swiped track
        /// data and 'm' from a keyed account number with CVC. 't' authorizes and then adds a tip to
        /// that transaction, and 'f' forces with a preset auth code.
        /// </summary>
        private void runCreditCardTestDriver(string cSubCmd)
        {
            if (cSubCmd == "a")
            {
                uint uResult;
                System.Console.WriteLine("Test Auth: ");
                // Track data takes the place of the account number and expiry that the manual
                // paths set explicitly. It is passed to the API as one string.
                clcApi.setTrackData("%b4788250000028291^paymentech^09121015432112345678?;4788250000028291=09121015432112345678?");
                clcApi.setAmount(100);
                clcApi.setTaxAmount(2);
                uResult = clcApi.auth();
                if (uResult == 0)
                {
                    uint nID;
                    bool bOfflineFlag;
                    System.Console.WriteLine("OK: " + clcApi.getAuthCode());
                    // The transaction ID names this authorization in later calls, as the tip test
                    // shows.
                    nID = clcApi.getTransId();
                    System.Console.WriteLine("ID: " + nID);
                    System.Console.WriteLine("Amount: " + clcApi.getAmount());
                    System.Console.WriteLine("TaxAmount: " + clcApi.getTaxAmount());
                    System.Console.WriteLine("TransType: " + clcApi.getTransType());
                    // The offline flag is printed only on the swipe path.
                    bOfflineFlag = clcApi.getOfflineFlag();
                    System.Console.WriteLine("OfflineFlag:" + bOfflineFlag);

                }
                else
                {
                    System.Console.WriteLine("Failed: " + clcApi.getErrText());
                }

            }
            if (cSubCmd == "m")
            {
                uint uResult;
                System.Console.WriteLine("Test Auth: ");
                clcApi.setAccountNum("4111111111111111");
                // setExpDate2 takes year and month as separate arguments, unlike setExpDate in the
                // gift card test, which takes one number.
                clcApi.setExpDate2(2015, 12);
                clcApi.setCVCNum(123);
                clcApi.setAmount(100);
                clcApi.setTaxAmount(2);
                uResult = clcApi.auth();
                if (uResult == 0)
                {
                    uint nID;
                    System.Console.WriteLine("OK: " + clcApi.getAuthCode());
                    nID = clcApi.getTransId();
                    System.Console.WriteLine("ID: " + nID);
                    System.Console.WriteLine("Amount: " + clcApi.getAmount());
                    System.Console.WriteLine("TaxAmount: " + clcApi.getTaxAmount());
                }
                else
                {
                    System.Console.WriteLine("Failed: " + clcApi.getErrText());
                }

            }
            if (cSubCmd == "t")
            {
                uint uResult;
                clcApi.setAccountNum("4111111111111111");
                clcApi.setExpDate2(2015, 12);
                clcApi.setAmount(100);
                uResult = clcApi.auth();
                if (uResult == 0)
                {
                    uint nID;
                    bool bResult = false;
                    System.Console.WriteLine("OK: " + clcApi.getAuthCode());
                    // addTip2 targets the ID from the auth just performed, so the tip is attempted
                    // only after that auth returned zero.
                    nID = clcApi.getTransId();

                    // addTip2 reports success as a bool rather than the uint result code used by
                    // auth, sale and force. Its two amounts are passed as literals.
                    bResult = clcApi.addTip2(nID, 300, 350);
                    if (bResult)
                    {
                        System.Console.WriteLine("AddTip Ok: " + clcApi.getAuthCode());
                    }
                    else
                    {
                        System.Console.WriteLine("Add Tip Failed: " + clcApi.getErrText());
                    }
                }
                else
                {
                    System.Console.WriteLine("Failed: " + clcApi.getErrText());
                }
            }
            if (cSubCmd == "f")
            {
                uint uResult;
                clcApi.setAccountNum("4111111111111111");
                clcApi.setExpDate2(2015, 12);
                clcApi.setAmount(100);
                // The auth code is set before force and echoed back to show what the API holds. On
                // success the auth code is printed again from the API's state.
                clcApi.setAuthCode("123456");
                System.Console.WriteLine("AuthCode: " + clcApi.getAuthCode());
                uResult = clcApi.force();
                if (uResult == 0)
                {
                    uint nID;
                    System.Console.WriteLine("OK: " + clcApi.getAuthCode());
                    nID = clcApi.getTransId();
                }
                else
                {
                    System.Console.WriteLine("Failed: " + clcApi.getErrText());
                }

            }

        }

        /// <summary>
        /// Card storage tests. 's' stores a fixed card plus four named session values under a tag
        /// typed at the console. 'l' loads a card by tag and prints the restored account, expiry
        /// and session values, and 'd' deletes by tag. Each call reports success as a bool, and a
        /// failure prints only a fixed message, without the API's error text.
        /// </summary>
        private void runCardStoreTestDriver(string cSubCmd)
        {
            if (cSubCmd == "s")
            {
                System.Console.WriteLine("StoreCard: ");
                System.Console.WriteLine("            ---------------------------");
                System.Console.WriteLine("please enter a Tag number");
                string tag = System.Console.ReadLine();
                // An empty tag skips the store with no message. The load and delete branches pass
                // their tag through unchecked.
                if (!tag.Equals(String.Empty))
                {
                    clcApi.setAccountNum("4111111111111111");
                    clcApi.setExpDate2(2006, 12);
                    // The load branch reads these four keys back with sesGetStringValue, so the
                    // key names must stay identical in both branches.
                    clcApi.sesSetValue("CustomerName", "Test10");
                    clcApi.sesSetValue("CustomerNumber", "1231");
                    clcApi.sesSetValue("CustomerAddress", "PO BOX 888");
                    clcApi.sesSetValue("CustomerZipCode", "33482");

                    if (clcApi.storeCard(tag))
                    {
                        System.Console.WriteLine("TagNum:" + clcApi.getTag());
                        System.Console.WriteLine("---------------------------------------");
                    }
                    else
                    {
                        System.Console.WriteLine("Store Card failed");
                    }


                }

            }
            if (cSubCmd == "l")
            {
                System.Console.WriteLine("LoadCard...");
                System.Console.WriteLine("           -------------------------");
                System.Console.WriteLine("please enter the Tag number of the Card to load");
                string tag = System.Console.ReadLine();

                if (clcApi.loadCard(tag))
                {
                    System.Console.WriteLine("Account Number: " + clcApi.getAccountNum());
                    System.Console.WriteLine("ExpDate: " + clcApi.getExpDate());
                    System.Console.WriteLine("Name: " + clcApi.sesGetStringValue("CustomerName"));
                    System.Console.WriteLine("Number: " + clcApi.sesGetStringValue("CustomerNumber"));
                    System.Console.WriteLine("Address:" + clcApi.sesGetStringValue("CustomerAddress"));
                    System.Console.WriteLine("zipCode: " + clcApi.sesGetStringValue("CustomerZipCode"));
                    System.Console.WriteLine("TagNum: " + clcApi.getTag());
                }
                else
                {
                    System.Console.WriteLine("Load Card failed");
                }
            }
            if (cSubCmd == "d")
            {
                System.Console.WriteLine("Delete Card...");
                System.Console.WriteLine("            --------------------------");
                System.Console.WriteLine("please enter the Tag number of the Card to delete");
                string tag = System.Console.ReadLine();

                if (clcApi.deleteCard(tag))
                {

                    System.Console.WriteLine("TagNum: " + clcApi.getTag());
                    System.Console.WriteLine("---------------------------------------");
                }
                else
                {
                    System.Console.WriteLine("Delete Card failed");
                }
            }

        }

        /// <summary>
        /// Debit tests. 'p' exercises only pinpad PIN entry with a fixed account number and amount.
        /// 's' and 'r' read track data, collect a PIN for that card's account and amount, and copy
        /// the pinpad results into the request. They then run a sale or a refund.
        /// </summary>
        private void runDebitCardTestDriver(string cSubCmd)
        {
            if (cSubCmd == "p") //test pinpad entry
            {
                clcApi.pinpadRequestEntry("41111111111111111", 2222, false);
                System.Console.WriteLine("PINBlock: " + clcApi.pinpadGetPINBlock());
                System.Console.WriteLine("DUKPTValue:" + clcApi.pinpadGetDUKPTValue());
                System.Console.WriteLine("KeyPointer:" + clcApi.pinpadGetKeyPointer());
            }
            else if ((cSubCmd == "s") || (cSubCmd == "r"))
            {
                System.Console.WriteLine("--please swipe the card--");
                string strResult;

                // The swipe is read as one line of console input and handed to the API as track
                // data.
                strResult = System.Console.ReadLine();
                clcApi.setTrackData(strResult);

                // The account number is read back from the API after the track data is set, so the
                // PIN request uses whatever account the API holds at that point.
                string accountNumber = clcApi.getAccountNum();
                clcApi.setAmount(120);
                System.Console.WriteLine("--please input the pin--");
                // The amount is set first and read back with getAmount, so the PIN entry uses the
                // same amount the transaction will.
                if (clcApi.pinpadRequestEntry(accountNumber, clcApi.getAmount(), false))
                {

                    string pinBlock = clcApi.pinpadGetPINBlock();
                    string DUKPTValue = clcApi.pinpadGetDUKPTValue();
                    string KeyPointer = clcApi.pinpadGetKeyPointer();
                    System.Console.WriteLine("PINBlock is: " + pinBlock);
                    System.Console.WriteLine("DUKPTValue is: " + DUKPTValue);
                    System.Console.WriteLine("KeyPointer is: " + KeyPointer);
                    clcApi.pinpadShowDone();
                    // These three setters copy the pinpad output into request fields, which links
                    // the entered PIN to the sale or refund that follows.
                    clcApi.setPINBlock(pinBlock);
                    clcApi.setDUKPTValue(DUKPTValue);
                    clcApi.setKeyPointer(KeyPointer);
                }
                else
                {
                    System.Console.WriteLine("Pinpad request entry failed!");
                    // A failed PIN entry returns before any transaction is attempted.
                    return;
                }

                // Cash back is set to zero for both the sale and the refund.
                clcApi.setCashBackAmount(0);
                uint uResult = 0;
                if (cSubCmd == "s")
                {
                    System.Console.WriteLine("--Debit sale--");
                    uResult = clcApi.sale();
                }
                else
                {
                    System.Console.WriteLine("--Debit refund--");
                    // The refund calls credit() with exactly the same request fields as the sale;
                    // only the operation differs.
                    uResult = clcApi.credit();
                }

                if (uResult == 0)
                {

                    System.Console.WriteLine("OK:" + clcApi.getAuthCode());
                }
                else
                {
                    System.Console.WriteLine("Failed:" + clcApi.getErrText());
                }

            }
        }


        /// <summary>
        /// Loads a stored transaction by ID. Type 1 passes true for current and type 2 passes false
        /// for previous. Any other number prints an error and skips the lookup. On success the
        /// driver prints the fields the API now holds for that transaction.
        /// </summary>
        private void runTransactionTestDriver(string cSubCmd)
        {
         
            if (cSubCmd == "l")
            {
                int nTransType;
                bool bLoadTranscation = true;
                System.Console.WriteLine("Please input a Transaction Type:");
                System.Console.WriteLine("1:current");
                System.Console.WriteLine("2:previous");
                // Non-numeric input, or a negative or too-large transaction number, makes Parse
                // throw. This catch prints the message, so the exception does not reach Main.
                try
                {
                    nTransType = int.Parse(System.Console.ReadLine());
                    System.Console.WriteLine("Please input a Transaction number:");
                    uint uiTransId = uint.Parse(System.Console.ReadLine());
                    System.Console.WriteLine("transId: " + uiTransId);
                    System.Console.WriteLine("type:" + nTransType);

                    if (nTransType == 1)
                        bLoadTranscation = clcApi.loadTransactionByTransId(uiTransId, true);
                    else
                        if (nTransType == 2)
                            bLoadTranscation = clcApi.loadTransactionByTransId(uiTransId, false);
                        else
                        {
                            System.Console.WriteLine("You have entered a wrong type!!");
                            bLoadTranscation = false;
                        }

                    if (bLoadTranscation)
                    {

                        System.Console.WriteLine("Account Number:" + clcApi.getAccountNum());
                        System.Console.WriteLine("Invoice Number:" + clcApi.getInvoiceId());
                        System.Console.WriteLine("ExpDate: " + clcApi.getExpDate());
                        System.Console.WriteLine("Operator Number: " + clcApi.getOperatorId());
                        System.Console.WriteLine("Amount: " + clcApi.getAmount());
                        System.Console.WriteLine("Tip: " + clcApi.getTip());
                        System.Console.WriteLine("Approval code: " + clcApi.getAuthCode());
                    }
                    else
                    {
                        System.Console.WriteLine("Can not find transaction!");
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// Batch queries. Card types are listed by index from 0 up to getBatchCardTypeCount minus
        /// one. 'c' and 'p' then look up the current or previous total by the card type value, not
        /// by the index.
        /// </summary>
        private void runBatchTestDriver(string cSubCmd)
        {
            if (cSubCmd == "t")
            {
                int iCount = clcApi.getBatchCardTypeCount();
                System.Console.WriteLine("Batch CardType Count:" + iCount);
                int iCardType = 0;
                for (int i = 0; i < iCount; i++)
                {
                    // Indices are cast to ushort for the API. The printed position is one-based,
                    // so index 0 prints as CardType1.
                    iCardType = clcApi.getBatchCardType((ushort)i);
                    System.Console.WriteLine("Batch CardType{0}:{1}", (i + 1),
                        iCardType);
                }

            }
            
            if (cSubCmd == "c")
            {
                int iCount = clcApi.getBatchCardTypeCount();
                int iCardType = 0;
                for (int i = 0; i < iCount; i++)
                {
                    iCardType = clcApi.getBatchCardType((ushort)i);
                    // getBatchTotal is keyed by the card type returned above, not by the loop
                    // index.
                    long lBatctTotal = clcApi.getBatchTotal((ushort)iCardType);
                    // The total is divided by 100 and printed with two decimals; for example,
                    // 12345 prints as 123.45. The 100f literal makes this a float division.
                    float fbatctTotal = (lBatctTotal / 100f);
                    System.Console.WriteLine("{0} : Batch Total {1:F2}",
                        iCardType, fbatctTotal);
                }
            }
            if (cSubCmd == "p")
            {
                int iCount = clcApi.getBatchCardTypeCount();
                int iCardType = 0;
                for (int i = 0; i < iCount; i++)
                {
                    iCardType = clcApi.getBatchCardType((ushort)i);
                    // Same loop as the current-batch branch, but totals come from
                    // getPreviousBatchTotal.
                    long lBatctTotal = clcApi.getPreviousBatchTotal((ushort)iCardType);
                    float fbatctTotal = (lBatctTotal / 100f);
                    System.Console.WriteLine("{0} : Batch Total {1:F2}",
                        iCardType, fbatctTotal);
                }
            }
            if (cSubCmd == "n")
            {
                // Assigns batch number 123, with 0 as the first argument. Nothing is read back
                // afterward.
                clcApi.setBatchNum(0,123);
                System.Console.WriteLine("Set batch number : 123");
                             

            }


        }

        /// <summary>
        /// Prints the merchant list count, then each entry read by zero-based index as an integer.
        /// </summary>
        private void runMerchantTestDriver(string cSubCmd)
        {
            if (cSubCmd == "l")
            {
                int iCount = clcApi.getMerchantListCount();
                System.Console.WriteLine("Merchant List Count:" + iCount);
                int iMerchantlist = 0;
                for (int i = 0; i < iCount; i++)
                {
                    iMerchantlist = clcApi.getMerchantListData((ushort)i);
                    System.Console.WriteLine("Merchant {0}",
                        iMerchantlist);
                }

            }
        }

        /// <summary>
        /// 'a' runs real auth for every pending rush-approval ID. 'o' reads a zero-based index from
        /// the console and runs real auth for that one ID. A non-numeric index makes Int32.Parse
        /// throw, and Main's catch prints the message.
        /// </summary>
        private void runRealAuthTestDriver(string cSubCmd)

        {
            if (cSubCmd == "a")
            {
                System.Console.WriteLine("--run real auth all--");
                runRealAuthAllTestDriver();
            }

            if (cSubCmd == "o")
            {
                System.Console.WriteLine("--run real auth one--");
                System.Console.WriteLine("Please input the transaction index(zero-based):");
                int transIdIndex = Int32.Parse(System.Console.ReadLine());
                runRealAuthOneTestDriver(transIdIndex);
            }
   
        }

        /// <summary>
        /// Runs realAuth on each ID in the rush-approval list, in list order. It prints one status
        /// line per ID, tagged with its zero-based position.
        /// </summary>
        private void runRealAuthAllTestDriver()
        {
            String TransIdNumbers = "";
            TransIdNumbers = clcApi.getRushApprovalTransIdString();
            // The pending IDs come as one comma-separated string. Empty elements are dropped, so
            // none pending approves nothing.
            string[] TransIdList = TransIdNumbers.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int listLength = TransIdList.Length;
            uint uTransId = 0;
            for (int i = 0; i < listLength; i++)
            {
                String transIDI = TransIdList[i];
                // UInt32.Parse accepts surrounding spaces, so "12, 34" gives 12 and 34. A
                // non-numeric element throws, which ends the loop before any later IDs and lets
                // Main print the message.
                uTransId = UInt32.Parse(transIDI);
                clcApi.realAuth(uTransId);

                // Success is read from getTransactionResult after realAuth, not from its return
                // value. The auth code or error text comes from the same API state.
                if (clcApi.getTransactionResult())
                {
                    Console.WriteLine("Rush Approval status" + i + ":OK" + clcApi.getAuthCode());
                }
                else
                {
                    Console.WriteLine("Rush approval status" + i + ":" + clcApi.getErrText());
                }
            }
            
   
        }

        /// <summary>
        /// Fetches the rush-approval list again and runs realAuth on the single ID at the given
        /// position. With the string "12,,34" the list is [12, 34], so indices 0 and 1 are
        /// accepted. An index of 2 or -1 prints the range message without calling realAuth.
        /// </summary>
        private void runRealAuthOneTestDriver(int transIdIndex)
        {
            String TransIdNumbers = "";

            TransIdNumbers = clcApi.getRushApprovalTransIdString();
            string[] TransIdList = TransIdNumbers.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            uint uTransId = 0;
            
            if (transIdIndex >= 0 && transIdIndex < TransIdList.Length )
            {
                String transIDI = TransIdList[transIdIndex];
                uTransId = UInt32.Parse(transIDI);
            }
            else
            {
                Console.WriteLine("The TransIdIndex is overfolw!");
                return;
            }
            clcApi.realAuth(uTransId);
            if (clcApi.getTransactionResult())
                Console.WriteLine("Rush Approval status:" + clcApi.getAuthCode());
            else
                Console.WriteLine("Rush approval status:" + clcApi.getErrText());
        }

        /// <summary>
        /// Prints the processor name for indices 0 through 14. The count of 15 is fixed here, not
        /// read from the API.
        /// </summary>
        private void runProcessorTestDriver(string cSubCmd)
        {
            if (cSubCmd == "n")
            {
                string processorName;
                for (int i = 0; i < 15; i++)
                {
                    processorName = clcApi.getProcessorName((ushort)i);
                    System.Console.WriteLine("{0} : processor name {1}",
                        i,processorName);

                }
            }
        }
        /// <summary>
        /// The test-mode and test-account flags are read only after retrieveInfo. The subcommand is
        /// ignored, so any second letter after 'i' gives the same output.
        /// </summary>
        private void runIsTestModeDriver(string cSubCmd)
        {
            clcApi.retrieveInfo();
            if(clcApi.getIsTestMode())
                System.Console.WriteLine("TestMode is true ");
            else
                System.Console.WriteLine("TestMode is false");


            if (clcApi.getIsTestAccount())
                System.Console.WriteLine("TestAccount is true");
            else
                System.Console.WriteLine("TestAccount is false");
        }

        /// <summary>
        /// Loyalty card tests. 'r' redeems amount 100 against a fixed account. 'i' runs an issuance
        /// with money amount, amount, promo code, units and an SKU string. Both print the auth
        /// code, transaction ID and amount on a zero result.
        /// </summary>
        private void runLoyaltyCardTestDriver(string cSubCmd)
        {
            if (cSubCmd == "r")
            {
                uint uResult;
                System.Console.WriteLine("Test Redemption: ");
                clcApi.setAccountNum("60362814355219632285");
                clcApi.setExpDate2(2015, 12);
                clcApi.setAmount(100);
                uResult = clcApi.redemption();
                if (uResult == 0)
                {
                    uint nID;
                    System.Console.WriteLine("OK: " + clcApi.getAuthCode());
                    nID = clcApi.getTransId();
                    System.Console.WriteLine("ID: " + nID);
                    System.Console.WriteLine("Amount: " + clcApi.getAmount());
                }
                else
                {
                    System.Console.WriteLine("Failed: " + clcApi.getErrText());
                }                
            }
            if (cSubCmd == "i")
            {
                uint uResult;
                System.Console.WriteLine("Test Issuance: ");
                clcApi.setAccountNum("60362814355219632285");
                clcApi.setMoneyAmount(30);
                clcApi.setAmount(60);
                clcApi.setPromoCode(1);
                clcApi.setUnits(5);
                // The SKU goes to the API as one comma-separated string.
                clcApi.setSKU("10736,6.00,5");
                uResult = clcApi.issuance();
                if (uResult == 0)
                {
                    uint nID;
                    System.Console.WriteLine("OK: " + clcApi.getAuthCode());
                    nID = clcApi.getTransId();
                    System.Console.WriteLine("ID: " + nID);
                    System.Console.WriteLine("Amount: " + clcApi.getAmount());
                }
                else
                {
                    System.Console.WriteLine("Failed: " + clcApi.getErrText());
                }                
            }  
        }
        /// <summary>
        /// Applies the shared setup on every run before dispatch: log level 1, the message and
        /// journal directories, then the server-online check. Dispatch uses only the first letter,
        /// and each driver interprets the second.
        /// </summary>
        public void runTestDriver(string cCmd, string cSubCmd)
        {

            
            clcApi.setLogLevel(1);
            clcApi.setMessageDir("C:\\dorneLin\\Credit\\911\\MESSAGES");
            clcApi.setJournalDir("C:\\dorneLin\\Credit\\911\\DATA");
            bool serverIsOnline = clcApi.isServerOnline();

            if (cCmd == "l")
            {
                runLoyaltyCardTestDriver(cSubCmd);
            }
            else if (cCmd == "g")
            {
                runGiftCardTestDriver(cSubCmd);
            }
            else if (cCmd == "c")
            {
                runCreditCardTestDriver(cSubCmd);
            }
            else if (cCmd == "s")
            {
                runCardStoreTestDriver(cSubCmd);
            }
            else if (cCmd == "d")
            {

                runDebitCardTestDriver(cSubCmd);
            }
            else if (cCmd == "t")
            {
                runTransactionTestDriver(cSubCmd);
            }
            else if (cCmd == "b")
            {
                runBatchTestDriver(cSubCmd);
            }
            else if (cCmd == "m")
            {
                runMerchantTestDriver(cSubCmd);
            }
            else if (cCmd == "r")
            {
                runRealAuthTestDriver(cSubCmd);
            }
            else if (cCmd == "p")  
            {
                runProcessorTestDriver(cSubCmd);
            }
            else if (cCmd == "i")
            {
                runIsTestModeDriver(cSubCmd);
            }
        }

  

        /// <summary>
        /// Uses only args[0]. Its first character is the command and its second the subcommand;
        /// anything after is ignored, so "gsx" runs the gift card sale. With no arguments it prints
        /// the usage list.
        /// </summary>
        static void Main(string[] args)
        {

            Program program = new Program();
            // This catch turns any exception that escapes a driver into a single printed message
            // line. The parse failures in the real-auth paths are examples.
            try
            {
                if (args.Length > 0)
                {
                    string s = args[0];

                    // A one-character argument is rejected here, because Substring(1, 1) would
                    // throw on it.
                    if (args[0].Length < 2)
                    {
                        System.Console.WriteLine("Arguments must contains at least two words");
                    }
                    else
                    {

                        string cCmd = s.Substring(0, 1);
                        string cSubCmd = s.Substring(1, 1);
                        program.runTestDriver(cCmd, cSubCmd);
                    }

                }
                else
                {

                    System.Console.WriteLine("Arguments:");
                    System.Console.WriteLine("gs: gift card sale");
                    System.Console.WriteLine("gi: gift card inquiry");
                    System.Console.WriteLine("ca: credit card auth (swipe)");
                    System.Console.WriteLine("cm: credit card auth (manual)");
                    System.Console.WriteLine("ct: credit card add tip");
                    System.Console.WriteLine("cf: credit card force");                    
                    System.Console.WriteLine("ss: store card");
                    System.Console.WriteLine("sl: load card");
                    System.Console.WriteLine("sd: delete card");

                    System.Console.WriteLine("dp: debit card pin entry");
                    System.Console.WriteLine("ds: debit card sale");
                    System.Console.WriteLine("dr: debit card refund");

                    System.Console.WriteLine("tl: load transaction");

                    System.Console.WriteLine("bt: get batch cardtype");
                    System.Console.WriteLine("bc: get current batch total");
                    System.Console.WriteLine("bp: get previous batch cardtype");
                    System.Console.WriteLine("bn: set batch number");

                    System.Console.WriteLine("ml: get merchant list");

                    System.Console.WriteLine("ro: real auth one");
                    System.Console.WriteLine("ra: real auth all");

                    System.Console.WriteLine("pn: get processor name");

                    System.Console.WriteLine("is: get testmode and testaccount");

                }

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }

        }
    }

}
