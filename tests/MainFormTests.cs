// The bridge and the LSS master are singletons, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace _6450_0112_Configurator.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;
    using Zygo.Metrology.Can.Lss;
    using Zygo.Metrology.Can.ZygoCan.Bridge;

    /// <summary>
    /// Drives MainForm as the technician does, on network and cal files written beside the tests.
    /// </summary>
    public sealed class MainFormTests : IDisposable
    {
        private const string Bridge = "00:50:C2:12:34:56 127.0.0.2";
        /// <summary>
        /// The leading newline lets this follow the bridge line, and appending a serial and node id
        /// makes a five-field board line, such as 1869052250 645011201 0 6301001 255, read as
        /// identity fields plus node id 255.
        /// </summary>
        private const string Board = "\n1869052250 645011201 0 ";
        private const string Boards = Board + "6301001 255" + Board + "296022123 255" + Board + "582903042 255";
        private const string MpxCal = "CanBridgeMacAddress = 00:50:C2:12:34:56";
        private const string InvalidFormat = "Error, zygo serial number format is invalid.";
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Complete = "Configuration complete." + Environment.NewLine;
        private MainForm form;

        public void Dispose()
        {
            if (this.form != null && !this.form.IsDisposed)
            {
                this.form.Close();
            }
        }

        [Fact]
        public void StartNeedsTheNetworkFileAndOpensWithConfigureEnabled()
        {
            Write("network.txt", null);
            Assert.Contains("network.txt", Assert.ThrowsAny<Exception>(() => new MainForm()).Message);

            this.Open(Bridge + Boards, MpxCal, null);
            Assert.True(this.form.Controls["btnConfigure"].Enabled);
        }

        [Theory]
        [InlineData("CanBridgeMacAddress = 00:50:C2:00:00:02", "CanBridgeMacAddress = 00:50:C2:00:00:01", "IP: 127.0.0.3 MAC: 0050C2000002")]
        [InlineData(null, "CanBridgeMacAddress = 00:50:C2:00:00:01", "IP: 127.0.0.2 MAC: 0050C2000001")]
        public void ConfigureConnectsToTheBridgeOfTheMpxElseTheMp8CalFile(string mpx, string mp8, string bridge)
        {
            this.Open("00:50:C2:00:00:01 127.0.0.2\n00:50:C2:00:00:02 127.0.0.3" + Boards, mpx, mp8);
            Assert.StartsWith("Connected to bridge - " + bridge + "\r\n", this.Configure(string.Empty, "CD2245123", string.Empty, false));
        }

        [Fact]
        public void ConfigureWithoutCalFileSaysOnlyThat()
        {
            this.Open(Bridge + Boards, null, null);
            string status = this.Configure(string.Empty, "CD2245123", string.Empty, false);
            Assert.Equal("Error, unable to determine bridge address from MetroPro configuration." + Environment.NewLine, status);
        }

        [Theory]
        [InlineData(Bridge + Boards, "CanBridgeMacAddress = 00:50:C2:AB:CD:EF", "Bridge not found on local network.")]
        [InlineData("# no bridge", MpxCal, "Error scanning for bridges, none found.")]
        public void ConfigureSaysWhyNoBridgeWasConnected(string network, string mpx, string error)
        {
            // The first case names a MAC absent from network.txt; the second has only a comment
            // line, which Initialize strips at '#', so no bridge is found at all.
            this.Open(network, mpx, null);
            Assert.Equal(error, this.Configure(string.Empty, "CD2245123", string.Empty, false));
            Assert.False(ZygoCanBridge.Instance.IsConnected);
        }

        [Fact]
        public void ConfigureStoresEachNodeIdAndLocksConfigure()
        {
            this.Open(Bridge + Boards, MpxCal, null);
            Assert.EndsWith(Complete, this.Configure("AB0110001", "CD2245123", "EF0352042", true));
            Assert.Equal(new[] { "70", "64", "68" }, NodeIds());
            Assert.False(this.form.Controls["btnConfigure"].Enabled);
            Assert.Equal("&Exit", this.form.Controls["btnCancel"].Text);
        }

        [Fact]
        public void ConfigureWithoutGpiAtAndBlankDiffuserZoomDoesOnlyFocusLlc()
        {
            this.Open(Bridge + Boards, MpxCal, null);
            Assert.EndsWith(Complete, this.Configure(string.Empty, "CD2245123", "EF0352042", false));
            // Only the second board line changes; the first and third keep 255.
            Assert.Equal(new[] { "255", "64", "255" }, NodeIds());
        }

        [Theory]
        [InlineData("AB0153001", InvalidFormat)]
        [InlineData("A10110001", InvalidFormat)]
        [InlineData("AB011000", InvalidFormat)]
        [InlineData("AB0110002", "Error, switch mode selective command not acknowledged.")]
        public void ConfigureStopsOnABadSerialWithNothingStored(string focus, string error)
        {
            // The first three serials fail the format check, while the last is well formed but
            // matches no board's identity, so SwitchModeSelective throws; either way every node id
            // stays 255.
            this.Open(Bridge + Boards, MpxCal, null);
            Assert.EndsWith(error, this.Configure(string.Empty, focus, string.Empty, false));
            Assert.Equal(new[] { "255", "255", "255" }, NodeIds());
        }

        [Fact]
        public void ConfigureAgainAfterAnErrorGoesOnOnTheSameBridge()
        {
            this.Open(Bridge + Boards, MpxCal, null);
            this.Configure(string.Empty, "AB0110002", string.Empty, false);
            string status = this.Configure(string.Empty, "CD2245123", string.Empty, false);
            Assert.StartsWith("Connected to bridge", status);
            Assert.EndsWith(Complete, status);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CancelOrClosingAfterAnErrorShutsLssDownAndDisconnects(bool cancel)
        {
            this.Open(Bridge + Boards, MpxCal, null);
            this.Configure(string.Empty, "AB0110002", string.Empty, false);
            Assert.True(LssMaster.Instance.IsServiceActive && ZygoCanBridge.Instance.IsConnected);

            if (cancel)
            {
                ((Button)this.form.Controls["btnCancel"]).PerformClick();
            }
            else
            {
                this.form.Close();
            }

            // Both ways must end with the form disposed, LSS stopped and no bridge connected.
            Assert.True(this.form.IsDisposed);
            Assert.False(LssMaster.Instance.IsServiceActive);
            Assert.False(ZygoCanBridge.Instance.IsConnected);
        }

        private static void Write(string name, string text)
        {
            string path = Path.Combine(Folder, name);
            // A null text removes the file, so a test can leave a cal file or network.txt absent;
            // File.Delete does not fail on a missing file.
            if (text == null)
            {
                File.Delete(path);
            }
            else
            {
                File.WriteAllText(path, text);
            }
        }

        /// <summary>
        /// The node ids of the board lines of network.txt, in their order.
        /// </summary>
        private static string[] NodeIds()
        {
            // Board lines are the only ones with five space-separated fields; the bridge line has
            // two.
            return File.ReadAllLines(Path.Combine(Folder, "network.txt")).Select(line => line.Split(' ')).Where(fields => fields.Length == 5).Select(fields => fields[4]).ToArray();
        }

        private void Open(string network, string mpx, string mp8)
        {
            Write("network.txt", network);
            Write("mpx.cal", mpx);
            Write("mp8.cal", mp8);
            this.form = new MainForm();
            this.form.Show();
        }

        private string Configure(string diffuserZoom, string focusLlc, string ringSpot, bool gpiAt)
        {
            this.form.Controls["txtSerialNumberDiffZoom"].Text = diffuserZoom;
            this.form.Controls["txtSerialNumberFocusLlc"].Text = focusLlc;
            this.form.Controls["txtSerialNumberDdRingSpot"].Text = ringSpot;
            ((CheckBox)this.form.Controls["chkGpiAt"]).Checked = gpiAt;
            ((Button)this.form.Controls["btnConfigure"]).PerformClick();
            // The whole status text is returned, and the tests match its start or end.
            return this.form.Controls["txtStatus"].Text;
        }
    }
}
