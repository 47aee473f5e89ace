/*
 * Runs Driver.exe under Mono as a child process, with each command's input on standard input, and
 * checks the labelled values it prints. DriverFolder gives each test class instance its own
 * temporary folder. Run starts Driver there and returns all it printed, Value pulls one labelled
 * value from that output, and WithApi runs ClcCs's ClcApi in-process with the folder as current
 * directory to set or read state between runs. Each Run is a new process, so anything one command
 * leaves for the next must outlast the process. Parallel runs are off because WithApi changes the
 * process-wide current directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DriverTests
{
    /// <summary>
    /// Runs Driver.exe under mono as a child process, in a fresh working folder of its own, where the
    /// payment-library stand-in keeps its journal, balances and stored cards.
    /// </summary>
    public class DriverFolder
    {
        /// <summary>
        /// The test's own output folder, where Driver.exe is looked up and which BridgeTests puts
        /// on PATH for Bridge.exe.
        /// </summary>
        public static readonly string OutputDir = AppDomain.CurrentDomain.BaseDirectory;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "driver-" + Guid.NewGuid().ToString("N"));

        public DriverFolder()
        {
            Directory.CreateDirectory(Dir);
        }

        /// <summary>
        /// An inherited PINPAD_PIN is removed first, so pin, when given, is the only PIN the child
        /// sees. path is placed in front of PATH.
        /// </summary>
        public string Run(string arg, string stdin = "", string pin = null, string path = null)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(OutputDir, "Driver.exe") + "\" " + arg);
            psi.WorkingDirectory = Dir;
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables.Remove("PINPAD_PIN");
            if (pin != null)
                psi.EnvironmentVariables["PINPAD_PIN"] = pin;
            if (path != null)
                psi.EnvironmentVariables["PATH"] = path + Path.PathSeparator + psi.EnvironmentVariables["PATH"];
            using (Process p = Process.Start(psi))
            {
                // Closing stdin ends Driver's input after the supplied lines. Reading all output
                // before WaitForExit keeps a full pipe from stalling the child. The test fails if
                // Driver runs past 60 seconds.
                p.StandardInput.Write(stdin);
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                return output;
            }
        }

        /// <summary>
        /// Matches the label at the start of any line, then an optional space, and returns the rest
        /// of that line without a trailing \r. For the line "ID: 12" and label "ID:" it returns
        /// "12". A missing label fails the test and shows the whole output.
        /// </summary>
        public static string Value(string output, string label)
        {
            Match m = Regex.Match(output, "^" + Regex.Escape(label) + " ?(.*?)\\r?$", RegexOptions.Multiline);
            Assert.True(m.Success, "no \"" + label + "\" in:\n" + output);
            return m.Groups[1].Value;
        }

        /// <summary>Runs an in-process ClcApi (ClcCs's, the one Driver uses) in this folder.</summary>
        public T WithApi<T>(Func<ClcCs.ClcApi, T> use)
        {
            // ClcApi works in the current directory, so Dir is made current for the call and the
            // old directory is restored in finally, even if use throws.
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Dir;
            try
            {
                return use(new ClcCs.ClcApi());
            }
            finally
            {
                Environment.CurrentDirectory = old;
            }
        }
    }

    public class DriverTests
    {
        private readonly DriverFolder f = new DriverFolder();

        [Fact]
        public void NoArgumentPrintsUsageAndOneLetterIsRefused()
        {
            // An empty argument prints the usage text, and a one-letter argument is refused.
            string usage = f.Run("");
            Assert.Contains("Arguments:", usage);
            Assert.Contains("is: get testmode and testaccount", usage);
            Assert.Contains("Arguments must contains at least two words", f.Run("g"));
        }

        [Fact]
        public void GiftSaleLowersTheBalanceThatInquiryShows()
        {
            // The balance is read before and after, and one gs takes 100 off.
            long before = long.Parse(DriverFolder.Value(f.Run("gi"), "Balance:"));
            string sale = f.Run("gs");
            Assert.Matches("OK:\\d{6}", sale);
            Assert.Equal(before - 100, long.Parse(DriverFolder.Value(f.Run("gi"), "Balance:")));
        }

        [Fact]
        public void ManualAuthIsLoadedBackByTransactionId()
        {
            // cm prints the approval code under OK: and the id under ID:. tl reads a type and an
            // id from stdin, one per line, and prints the stored fields.
            string auth = f.Run("cm");
            string code = DriverFolder.Value(auth, "OK:");
            string id = DriverFolder.Value(auth, "ID:");
            Assert.Equal("100", DriverFolder.Value(auth, "Amount:"));
            Assert.Equal("2", DriverFolder.Value(auth, "TaxAmount:"));

            string load = f.Run("tl", "1\n" + id + "\n");
            Assert.Equal("4111111111111111", DriverFolder.Value(load, "Account Number:"));
            Assert.Equal("1215", DriverFolder.Value(load, "ExpDate:"));
            Assert.Equal("100", DriverFolder.Value(load, "Amount:"));
            Assert.Equal(code, DriverFolder.Value(load, "Approval code:"));
        }

        [Fact]
        public void TransactionLoadChecksTypeAndBatch()
        {
            string id = DriverFolder.Value(f.Run("cm"), "ID:");
            // Type 3 is refused as wrong. Type 2 does not find the auth, and type 1 does not find
            // an unknown id. A sale made in-process with invoice 77 shows that invoice when tl
            // loads it.
            Assert.Contains("You have entered a wrong type!!", f.Run("tl", "3\n" + id + "\n"));
            Assert.Contains("Can not find transaction!", f.Run("tl", "2\n" + id + "\n"));
            Assert.Contains("Can not find transaction!", f.Run("tl", "1\n999999\n"));
            uint invoiced = f.WithApi(api =>
            {
                api.setInvoiceId(77);
                api.setAccountNum("4111111111111111");
                api.setAmount(100);
                Assert.Equal(0u, api.sale());
                return api.getTransId();
            });
            Assert.Equal("77", DriverFolder.Value(f.Run("tl", "1\n" + invoiced + "\n"), "Invoice Number:"));
        }

        [Fact]
        public void SwipedAuthWaitsForRushApprovalUntilRealAuthAll()
        {
            // A swiped auth (ca) comes back offline with a provisional code. ra approves every
            // pending auth, printing status0 for the first with a new six-digit code; no status1
            // appears because only one was pending.
            string auth = f.Run("ca");
            Assert.Equal("1", DriverFolder.Value(auth, "TransType:"));
            Assert.Equal("True", DriverFolder.Value(auth, "OfflineFlag:"));
            string code = DriverFolder.Value(auth, "OK:");

            string real = f.Run("ra");
            string approved = DriverFolder.Value(real, "Rush Approval status0:OK");
            Assert.Matches("^\\d{6}$", approved);
            Assert.NotEqual(code, approved);
            Assert.DoesNotContain("status1", real);
            // none pending: nothing is left to approve, and nothing fails to parse
            Assert.DoesNotContain("Input string was not in a correct format.", f.Run("ra"));
        }

        [Fact]
        public void RealAuthOneTakesAZeroBasedIndex()
        {
            // With two pending auths, ro's index is zero-based: 2 is out of range and 1 approves
            // the second. One id is left, so the list has no comma.
            f.Run("ca");
            f.Run("ca");
            Assert.Contains("The TransIdIndex is overfolw!", f.Run("ro", "2\n"));
            Assert.Matches("Rush Approval status:\\d{6}", f.Run("ro", "1\n"));
            Assert.DoesNotContain(",", f.WithApi(api => api.getRushApprovalTransIdString()));
        }

        [Fact]
        public void AuthThenAddTip()
        {
            // ct auths and then adds a tip, printing the same code for both. The unfinalized list
            // then holds only that auth, which tl shows with amount 350 and tip 300.
            string tip = f.Run("ct");
            string code = DriverFolder.Value(tip, "OK:");
            Assert.Equal(code, DriverFolder.Value(tip, "AddTip Ok:"));
            string id = f.WithApi(api => api.getUnFinalizedTransIdString());
            string load = f.Run("tl", "1\n" + id + "\n");
            Assert.Equal("350", DriverFolder.Value(load, "Amount:"));
            Assert.Equal("300", DriverFolder.Value(load, "Tip:"));
        }

        [Fact]
        public void ForceKeepsThePresetAuthCode()
        {
            // cf forces with the code 123456 set beforehand, and the same code comes back as
            // approved.
            string force = f.Run("cf");
            Assert.Equal("123456", DriverFolder.Value(force, "AuthCode:"));
            Assert.Equal("123456", DriverFolder.Value(force, "OK:"));
        }

        [Fact]
        public void StoreLoadAndDeleteACardByTag()
        {
            // ss stores a card under the tag read from stdin, and sl loads it back with its
            // session fields. After sd deletes the tag, sl fails.
            Assert.Equal("42", DriverFolder.Value(f.Run("ss", "42\n"), "TagNum:"));
            string load = f.Run("sl", "42\n");
            Assert.Equal("4111111111111111", DriverFolder.Value(load, "Account Number:"));
            Assert.Equal("1206", DriverFolder.Value(load, "ExpDate:"));
            Assert.Equal("Test10", DriverFolder.Value(load, "Name:"));
            Assert.Equal("1231", DriverFolder.Value(load, "Number:"));
            Assert.Equal("PO BOX 888", DriverFolder.Value(load, "Address:"));
            Assert.Equal("33482", DriverFolder.Value(load, "zipCode:"));
            Assert.Equal("42", DriverFolder.Value(f.Run("sd", "42\n"), "TagNum:"));
            Assert.Contains("Load Card failed", f.Run("sl", "42\n"));
        }

        [Fact]
        public void CardStoreRefusesEmptyAndUnknownTags()
        {
            // An empty tag stores nothing and loads nothing, and deleting a tag never stored
            // fails.
            Assert.DoesNotContain("TagNum", f.Run("ss", "\n"));
            Assert.Contains("Load Card failed", f.Run("sl", "\n"));
            Assert.Contains("Delete Card failed", f.Run("sd", "7\n"));
        }

        [Fact]
        public void PinpadEntryGivesTheFormat0BlockAndARisingKeySerialNumber()
        {
            string first = f.Run("dp", "", "1234");
            // 041234FFFFFFFFFF xor 0000111111111111 (the twelve digits before the check digit)
            Assert.Equal("041225EEEEEEEEEE", DriverFolder.Value(first, "PINBlock:"));
            Assert.Equal("1", DriverFolder.Value(first, "KeyPointer:"));
            string ksn1 = DriverFolder.Value(first, "DUKPTValue:");
            string ksn2 = DriverFolder.Value(f.Run("dp", "", "1234"), "DUKPTValue:");
            // The DUKPT value is 20 hex digits. Its last six, from index 14, rise by one from one
            // entry to the next.
            Assert.Equal(Convert.ToInt64(ksn1.Substring(14), 16) + 1, Convert.ToInt64(ksn2.Substring(14), 16));
        }

        private const string DebitTrack = "%B5454545454545454^TEST/CARD^30121010000000000000?;5454545454545454=30121010000000000000?";

        [Fact]
        public void DebitSaleAndRefundNeedThePin()
        {
            // The PIN reaches Driver through PINPAD_PIN, passed to Run. Without it the pinpad step
            // fails and no debit sale is printed.
            string sale = f.Run("ds", DebitTrack + "\n", "98765");
            // 0598765FFFFFFFFF xor 0000454545454545
            Assert.Equal("0598331ABABABABA", DriverFolder.Value(sale, "PINBlock is:"));
            Assert.Contains("--Debit sale--", sale);
            Assert.Matches("OK:\\d{6}", sale);
            string refund = f.Run("dr", DebitTrack + "\n", "98765");
            Assert.Contains("--Debit refund--", refund);
            Assert.Matches("OK:\\d{6}", refund);
            string noPin = f.Run("ds", DebitTrack + "\n");
            Assert.Contains("Pinpad request entry failed!", noPin);
            Assert.DoesNotContain("--Debit sale--", noPin);
        }

        [Fact]
        public void BatchCardTypesAndTotalsMatchTheJournal()
        {
            // One manual auth of 100 and two gift sales of 100 each give card type 1 a total of
            // 1.00 and card type 8 a total of 2.00, printed as amounts divided by 100. After
            // api.batch() those totals appear as the previous batch and the current type 8 total
            // reads 0.00.
            f.Run("cm");
            f.Run("gs");
            f.Run("gs");
            string types = f.Run("bt");
            Assert.Equal("7", DriverFolder.Value(types, "Batch CardType Count:"));
            Assert.Equal("8", DriverFolder.Value(types, "Batch CardType6:"));
            string current = f.Run("bc");
            Assert.Contains("1 : Batch Total 1.00", current);
            Assert.Contains("8 : Batch Total 2.00", current);
            Assert.Contains("2 : Batch Total 0.00", current);
            Assert.Contains("8 : Batch Total 0.00", f.Run("bp"));

            Assert.True(f.WithApi(api => api.batch()));
            Assert.Contains("8 : Batch Total 0.00", f.Run("bc"));
            string previous = f.Run("bp");
            Assert.Contains("1 : Batch Total 1.00", previous);
            Assert.Contains("8 : Batch Total 2.00", previous);
        }

        [Fact]
        public void SetBatchNumber()
        {
            // bn sets batch number 123, which reads back in-process both as the batch number and
            // as the last batch number for card type 0.
            Assert.Contains("Set batch number : 123", f.Run("bn"));
            Assert.Equal(123, f.WithApi(api => api.getBatchNum()));
            Assert.Equal("123", f.WithApi(api =>
            {
                string batchID = "";
                api.getLastBatchNumByCardType(0, ref batchID);
                return batchID;
            }));
        }

        [Fact]
        public void HostSetUp()
        {
            // Processor names are printed by index, and index 14 prints an empty name.
            string merchants = f.Run("ml");
            Assert.Equal("2", DriverFolder.Value(merchants, "Merchant List Count:"));
            Assert.Contains("Merchant 1", merchants);
            Assert.Contains("Merchant 2", merchants);
            string processors = f.Run("pn");
            Assert.Contains("1 : processor name TestHost Credit", processors);
            Assert.Contains("8 : processor name TestHost Gift", processors);
            Assert.Contains("14 : processor name ", processors);
            string test = f.Run("is");
            Assert.Contains("TestMode is true", test);
            Assert.Contains("TestAccount is false", test);
        }

        [Fact]
        public void LoyaltyIssuanceAndRedemptionMoveTheBalance()
        {
            // The balance is read in-process from the loyalty account. li adds its 60 to it, and
            // lr then leaves start − 40.
            Func<ClcCs.ClcApi, int> balance = api =>
            {
                api.setAccountNum("60362814355219632285");
                Assert.Equal(0u, api.inquire());
                return api.getBalanceAmount();
            };
            int start = f.WithApi(balance);
            string issued = f.Run("li");
            Assert.Equal("60", DriverFolder.Value(issued, "Amount:"));
            Assert.Equal(start + 60, f.WithApi(balance));
            Assert.Matches("OK: \\d{6}", f.Run("lr"));
            Assert.Equal(start - 40, f.WithApi(balance));
        }
    }
}
