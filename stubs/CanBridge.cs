// Stand-in for the CAN bridge driver library and for the bridges and boards it reaches: no device
// can be had, so the local network and the boards on each bridge's CAN bus are read from
// network.txt beside the program, and a stored node id is written back into that file.
namespace Zygo.Metrology.Can.ZygoCan.Bridge
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using Zygo.Metrology.Can.DS301;

    /// <summary>
    /// The driver of the CAN bridges on the local network; it talks to one bridge at a time.
    /// </summary>
    public class ZygoCanBridge
    {
        private static readonly ZygoCanBridge instance = new ZygoCanBridge();
        private string networkFile;
        private string[] lines;
        private BridgeAddressCollection bridges;
        private BridgeAddress connected;

        private ZygoCanBridge()
        {
        }

        /// <summary>
        /// The one driver of the program.
        /// </summary>
        public static ZygoCanBridge Instance { get { return instance; } }

        /// <summary>
        /// True while a bridge is connected.
        /// </summary>
        public bool IsConnected { get { return this.connected != null; } }

        /// <summary>
        /// The boards on the connected bridge's CAN bus; none without a connection.
        /// </summary>
        internal IEnumerable<Board> Bus
        {
            get { return this.connected == null ? Enumerable.Empty<Board>() : this.connected.Boards; }
        }

        /// <summary>
        /// Reads the network from network.txt in the program's folder, with no bridge connected.
        /// </summary>
        public void Initialize()
        {
            this.networkFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "network.txt");
            if (!File.Exists(this.networkFile))
            {
                throw new FileNotFoundException("Network file not found: " + this.networkFile, this.networkFile);
            }

            this.lines = File.ReadAllLines(this.networkFile);
            this.bridges = new BridgeAddressCollection();
            this.connected = null;
            for (int i = 0; i < this.lines.Length; i++)
            {
                string[] fields = this.lines[i].Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 2)
                {
                    this.bridges.Items.Add(new BridgeAddress(BridgeMacAddress.Parse(fields[0]), IPAddress.Parse(fields[1])));
                }
                else if (fields.Length == 5 && this.bridges.Count > 0)
                {
                    uint[] identity = fields.Take(4).Select(field => uint.Parse(field, CultureInfo.InvariantCulture)).ToArray();
                    this.bridges.Items.Last().Boards.Add(new Board(i, identity, byte.Parse(fields[4], CultureInfo.InvariantCulture)));
                }
                else if (fields.Length != 0)
                {
                    throw new FormatException(this.networkFile + " line " + (i + 1) + " is neither a bridge nor a board under one.");
                }
            }
        }

        /// <summary>
        /// The bridges on the local network.
        /// </summary>
        public BridgeAddressCollection EnumerateBridges()
        {
            return this.bridges;
        }

        /// <summary>
        /// Connects to the bridge; connecting again to the connected bridge just goes on.
        /// </summary>
        /// <param name="bridge">A bridge that EnumerateBridges returned.</param>
        /// <param name="flag">Passed as false by the program; the stand-in has no use for it.</param>
        public void Connect(BridgeAddress bridge, bool flag)
        {
            if (this.connected != null && this.connected != bridge)
            {
                throw new ZygoCanOpenException("already connected to the bridge " + this.connected.MacAddress.ToString("X") + ".");
            }

            this.connected = bridge;
        }

        /// <summary>
        /// Ends the connection to the bridge.
        /// </summary>
        public void Disconnect()
        {
            this.connected = null;
        }

        /// <summary>
        /// Sends the NMT command to the board with that node id, or with node id 0 to every board,
        /// on the connected bridge's bus.
        /// </summary>
        public void SetNodeState(byte nodeId, NmtCommand command)
        {
            foreach (Board board in this.Bus.Where(board => nodeId == 0 || board.NodeId == nodeId))
            {
                board.State = command;
            }
        }

        /// <summary>
        /// Writes the board's node id into its line of network.txt, the board's own memory.
        /// </summary>
        internal void Store(Board board)
        {
            string[] fields = board.Identity.Select(value => value.ToString(CultureInfo.InvariantCulture)).ToArray();
            this.lines[board.Line] = string.Join(" ", fields) + " " + board.NodeId.ToString(CultureInfo.InvariantCulture);
            File.WriteAllLines(this.networkFile, this.lines);
        }
    }

    /// <summary>
    /// The bridges found on the local network.
    /// </summary>
    public class BridgeAddressCollection
    {
        internal readonly List<BridgeAddress> Items = new List<BridgeAddress>();

        /// <summary>
        /// How many bridges were found.
        /// </summary>
        public int Count { get { return this.Items.Count; } }

        /// <summary>
        /// Goes through the bridges in the order of network.txt.
        /// </summary>
        public IEnumerator<BridgeAddress> GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }
    }

    /// <summary>
    /// A bridge on the local network, with the boards on its CAN bus.
    /// </summary>
    public class BridgeAddress
    {
        internal readonly List<Board> Boards = new List<Board>();

        internal BridgeAddress(BridgeMacAddress macAddress, IPAddress ipAddress)
        {
            this.MacAddress = macAddress;
            this.IPAddress = ipAddress;
        }

        /// <summary>
        /// The bridge's MAC address.
        /// </summary>
        public BridgeMacAddress MacAddress { get; private set; }

        /// <summary>
        /// The bridge's IP address.
        /// </summary>
        public IPAddress IPAddress { get; private set; }
    }

    /// <summary>
    /// The 48-bit MAC address of a bridge.
    /// </summary>
    public class BridgeMacAddress
    {
        private readonly ulong value;

        private BridgeMacAddress(ulong value)
        {
            this.value = value;
        }

        /// <summary>
        /// True when the other is a MAC address of the same value.
        /// </summary>
        public override bool Equals(object obj)
        {
            BridgeMacAddress other = obj as BridgeMacAddress;
            return other != null && other.value == this.value;
        }

        /// <summary>
        /// The hash of the address's value.
        /// </summary>
        public override int GetHashCode()
        {
            return this.value.GetHashCode();
        }

        /// <summary>
        /// The twelve hex digits of the address, with format "X" (or "x" for lower case).
        /// </summary>
        public string ToString(string format)
        {
            return this.value.ToString(format + "12", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads six hex bytes separated by colons, such as 00:50:C2:12:34:56.
        /// </summary>
        internal static BridgeMacAddress Parse(string text)
        {
            string[] bytes = text.Trim().Split(':');
            if (bytes.Length != 6)
            {
                throw new FormatException("Not a MAC address: " + text);
            }

            return new BridgeMacAddress(bytes.Aggregate(0UL, (value, hex) => (value << 8) | Convert.ToByte(hex, 16)));
        }
    }

    /// <summary>
    /// Thrown when a bridge cannot be connected.
    /// </summary>
    public class ZygoCanOpenException : Exception
    {
        internal ZygoCanOpenException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// A board on a bridge's CAN bus, as its line of network.txt describes it.
    /// </summary>
    internal class Board
    {
        internal Board(int line, uint[] identity, byte nodeId)
        {
            this.Line = line;
            this.Identity = identity;
            this.NodeId = nodeId;
        }

        /// <summary>
        /// The board's line in network.txt, counted from 0.
        /// </summary>
        internal int Line { get; private set; }

        /// <summary>
        /// Vendor id, product code, revision number and serial number.
        /// </summary>
        internal uint[] Identity { get; private set; }

        internal byte NodeId { get; set; }

        /// <summary>
        /// The NMT command the board last received.
        /// </summary>
        internal NmtCommand State { get; set; }

        /// <summary>
        /// True while the board is in LSS configuration mode.
        /// </summary>
        internal bool Configuring { get; set; }
    }
}
