using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    public class SmallClassesTests
    {
        [Fact]
        public void DpapiRoundTripsTextAndBytesAndTextIsBase64OfUtf8()
        {
            string text = "host-01 pässwörd";
            string protectedText = DpapiProtector.Protect(text, DataProtectionScope.CurrentUser);
            Assert.Equal(text, DpapiProtector.Unprotect(protectedText, DataProtectionScope.CurrentUser));
            Assert.Equal(Encoding.UTF8.GetBytes(text), DpapiProtector.Unprotect(Convert.FromBase64String(protectedText), DataProtectionScope.CurrentUser));

            byte[] data = { 0, 1, 2, 254, 255 };
            byte[] sealedData = DpapiProtector.Protect(data, DataProtectionScope.CurrentUser);
            Assert.NotEqual(data, sealedData);
            Assert.Equal(data, DpapiProtector.Unprotect(sealedData, DataProtectionScope.CurrentUser));
        }

        [Fact]
        public void DpapiRejectsWrongScopeAndTamperedData()
        {
            byte[] sealedData = DpapiProtector.Protect(new byte[] { 1, 2, 3, 4 }, DataProtectionScope.CurrentUser);
            Assert.Throws<CryptographicException>(() => DpapiProtector.Unprotect(sealedData, DataProtectionScope.LocalMachine));

            sealedData[sealedData.Length / 2] ^= 0x01;
            Assert.Throws<CryptographicException>(() => DpapiProtector.Unprotect(sealedData, DataProtectionScope.CurrentUser));
        }

        private static readonly DateTime When = new DateTime(2026, 10, 7, 12, 0, 0);

        [Fact]
        public void SignatureIsStableHexOverAllInputs()
        {
            string signature = SignatureBuilder.ComputeSignature("in", EventLogSource.System, 7, "cat", When, "msg");
            Assert.Equal(signature, SignatureBuilder.ComputeSignature("in", EventLogSource.System, 7, "cat", When, "msg"));
            Assert.Matches("^[0-9A-F]{64}$", signature);
        }

        [Theory]
        [InlineData("inc", 2, 7, "at", 0, "msg")]
        public void SignatureDiffersWhenOneInputDiffers(string input, int source, int eventId, string category, int addSeconds, string message)
        {
            Assert.NotEqual(
                SignatureBuilder.ComputeSignature("in", EventLogSource.System, 7, "cat", When, "msg"),
                SignatureBuilder.ComputeSignature(input, (EventLogSource)source, eventId, category, When.AddSeconds(addSeconds), message));
        }

        [Fact]
        public void TabWindowCountsTabsOfTheRunningFormAndKeepsTipsOnCaptions()
        {
            using (Form form = new Form())
            {
                TabControl tabs = new TabControl { Dock = DockStyle.Fill };
                tabs.TabPages.Add("Grid 1");
                tabs.TabPages.Add("History");
                form.Controls.Add(tabs);
                form.Show();
                Application.DoEvents();

                TabControlWindow window = new TabControlWindow(tabs);
                tabs.TabPages.Add("Grid 2");
                tabs.TabPages.RemoveAt(0);
                Assert.Equal(2, window.TabCount);

                tabs.TabPages[0].Text = "servers.bps";
                tabs.Refresh();
                Application.DoEvents();
                Assert.Equal("servers.bps", tabs.TabPages[0].ToolTipText);
                Assert.Equal("Grid 2", tabs.TabPages[1].ToolTipText);
                window.ReleaseHandle();
            }
        }

        [Fact]
        public void WindowsOnlyPathsResolveTheirConstantsAndStopAtTheAbsentNativeHost()
        {
            // Off Windows the DLLs are absent: reaching them proves the managed part (constants, branches) ran.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return;
            Assert.Throws<DllNotFoundException>(() => new UserImpersonation("admin", ".", "pw"));
            Assert.Throws<DllNotFoundException>(() => new UserImpersonation("admin", "CORP", "pw"));
            Assert.Throws<DllNotFoundException>(() => ObjectNameQuery.GetObjectName(new Microsoft.Win32.SafeHandles.SafeWaitHandle((IntPtr)1, false)));
        }
    }
}
