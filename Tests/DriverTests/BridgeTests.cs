/*
 * Checks that Driver.exe, given a ClcCs.ini that turns on Is64BitPlatform, runs its commands
 * through Bridge.exe over a socket. It also checks that ClcCs's own ClcApi has the members
 * ClcCs.Com lacks. Each test class instance gets a fresh DriverFolder. BridgeTests records the
 * Bridge process ids that exist before the test, and Dispose kills only the newer ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace DriverTests
{
    /// <summary>
    /// With ClcCs.ini saying Is64BitPlatform=YES, Driver's ClcApi starts Bridge.exe (looked up on PATH
    /// by Mono) and talks to it over 127.0.0.1:911. The Bridge processes this test started are ended
    /// by their ids.
    /// </summary>
    public class BridgeTests : IDisposable
    {
        private readonly DriverFolder f = new DriverFolder();
        /// <summary>
        /// Taken when the object is built, before this test starts any Bridge, so Dispose leaves
        /// Bridges from other runs alone.
        /// </summary>
        private readonly HashSet<int> before = new HashSet<int>(Process.GetProcessesByName("Bridge").Select(p => p.Id));

        public void Dispose()
        {
            foreach (Process p in Process.GetProcessesByName("Bridge"))
                if (!before.Contains(p.Id))
                    p.Kill();
        }

        /// <summary>
        /// Passing OutputDir as the PATH prefix lets Mono find Bridge.exe there. The socketcomm
        /// line must be in every command's output, so each one is shown to have gone over the
        /// socket.
        /// </summary>
        private string Run(string arg, string stdin = "")
        {
            string output = f.Run(arg, stdin, null, DriverFolder.OutputDir);
            Assert.Contains("socketcomm: data received", output);
            return output;
        }

        [Fact]
        public void DriverCommandsRunThroughBridge()
        {
            // The ini is written before the first Run, which must already report
            // Is64BitPlatform=True.
            File.WriteAllText(Path.Combine(f.Dir, "ClcCs.ini"), "[SetUp]\r\nIs64BitPlatform=YES\r\n");
            // the first run starts Bridge and waits until it listens
            Assert.Contains("ClcApi: Is64BitPlatform=True", Run("is"));

            // Each Run is a separate Driver process, so tl can find the cm auth only because it
            // lasts between processes.
            string auth = Run("cm");
            string id = DriverFolder.Value(auth, "ID:");
            string load = Run("tl", "1\n" + id + "\n");
            Assert.Equal("4111111111111111", DriverFolder.Value(load, "Account Number:"));
            Assert.Equal("100", DriverFolder.Value(load, "Amount:"));
            Assert.Equal(DriverFolder.Value(auth, "OK:"), DriverFolder.Value(load, "Approval code:"));

            Assert.Equal("42", DriverFolder.Value(Run("ss", "42\n"), "TagNum:"));
            Assert.Equal("PO BOX 888", DriverFolder.Value(Run("sl", "42\n"), "Address:"));

            // One gift sale takes 100 off the balance that gi prints.
            long balance = long.Parse(DriverFolder.Value(Run("gi"), "Balance:"));
            Assert.Matches("OK:\\d{6}", Run("gs"));
            Assert.Equal(balance - 100, long.Parse(DriverFolder.Value(Run("gi"), "Balance:")));

            // The second ra finds nothing pending and must print no parse error.
            Assert.Equal("True", DriverFolder.Value(Run("ca"), "OfflineFlag:"));
            Assert.Contains("Rush Approval status0:OK", Run("ra"));
            Assert.DoesNotContain("Input string was not in a correct format.", Run("ra"));
            // the native path was not taken: its journal would be in the working folder
            Assert.False(File.Exists(Path.Combine(f.Dir, "clcapi.dat")));

            // a reply longer than the 1024-byte receive buffer arrives whole, and the next one is its own
            string note = new string('n', 1500);
            // The three values are joined with pipes, so one assert checks the 1500-character
            // note, the client name and batch number 7 read after it.
            Assert.Equal(note + "|CLI0001|7", f.WithApi(api =>
            {
                api.sesSetValue("Note", note);
                string batchID = "";
                api.setBatchNum(2, 7);
                api.getLastBatchNumByCardType(2, ref batchID);
                return api.sesGetStringValue("Note") + "|" + api.getClientName() + "|" + batchID;
            }));
        }
    }

    /// <summary>The members of ClcCs that ClcCs.Com does not have, through its ClcApi as Driver uses it.</summary>
    public class ExtrasTests
    {
        private readonly DriverFolder f = new DriverFolder();

        [Fact]
        public void SwipeContactlessOtiCancelAndPartialPan()
        {
            // PINPAD_TRACK supplies the swiped track: expiry field 3012 reads as 1230, and the
            // partial PAN masks all but the last four digits. Without the variable, the swipe
            // fails and GetHasTimedOut turns true.
            Assert.True(f.WithApi(api =>
            {
                try
                {
                    Environment.SetEnvironmentVariable("PINPAD_TRACK", ";5454545454545454=30121010000000000000?");
                    api.setIsContactless(true);
                    Assert.True(api.pinpadRequestSwipe());
                    Assert.Equal("5454545454545454", api.getAccountNum());
                    Assert.Equal("************5454", api.getPartialPAN());
                    Assert.Equal(1230, api.getExpDate());
                    Assert.False(api.GetHasTimedOut());
                    Environment.SetEnvironmentVariable("PINPAD_TRACK", null);
                    Assert.False(api.pinpadRequestSwipe());
                    Assert.True(api.GetHasTimedOut());

                    // Each cancel makes only the next PIN entry fail. After
                    // OTIPinpadCancelTransaction one entry fails with "PIN entry cancelled" and
                    // the next succeeds; CancelTrans then makes the following entry fail.
                    Environment.SetEnvironmentVariable("PINPAD_PIN", "1234");
                    api.OTIUseEncryption(true);
                    Assert.False(api.OTIIsProcessing());
                    api.OTIPinpadCancelTransaction();
                    Assert.False(api.pinpadRequestEntry("5454545454545454", 100, false));
                    Assert.Equal("PIN entry cancelled", api.getErrText());
                    Assert.True(api.pinpadRequestEntry("5454545454545454", 100, false));
                    Assert.True(api.CancelTrans());
                    Assert.False(api.pinpadRequestEntry("5454545454545454", 100, false));
                    Assert.False(api.set64BitCreditline(false));
                    return true;
                }
                finally
                {
                    // Both variables are process-wide, so they are cleared even when an assert
                    // throws.
                    Environment.SetEnvironmentVariable("PINPAD_TRACK", null);
                    Environment.SetEnvironmentVariable("PINPAD_PIN", null);
                }
            }));
        }
    }
}
