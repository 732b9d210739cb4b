// Stand-in for the LSS master library: its commands act on the boards that the bridge stand-in
// holds for the connected bridge's bus.
namespace Zygo.Metrology.Can.Lss
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zygo.Metrology.Can.DS301;
    using Zygo.Metrology.Can.ZygoCan.Bridge;

    /// <summary>
    /// LSS modes; the program only takes boards back to operation.
    /// </summary>
    public enum LssMode
    {
        Operational = 0,
    }

    /// <summary>
    /// The LSS master on the connected bridge.
    /// </summary>
    public class LssMaster
    {
        private static readonly LssMaster instance = new LssMaster();

        private LssMaster()
        {
        }

        /// <summary>
        /// The one LSS master of the program.
        /// </summary>
        public static LssMaster Instance { get { return instance; } }

        /// <summary>
        /// True between StartService and ShutdownService.
        /// </summary>
        public bool IsServiceActive { get; private set; }

        /// <summary>
        /// Starts the LSS service; starting it again while it runs just goes on.
        /// </summary>
        public void StartService()
        {
            this.IsServiceActive = true;
        }

        /// <summary>
        /// Stops the LSS service.
        /// </summary>
        public void ShutdownService()
        {
            this.IsServiceActive = false;
        }

        /// <summary>
        /// Puts each board whose identity matches into configuration mode.
        /// </summary>
        /// <exception cref="LssCommandNotAcknowledgedException">No board matches, or the service is not active.</exception>
        public void SwitchModeSelective(IdentityObject identity)
        {
            List<Board> selected = ZygoCanBridge.Instance.Bus.Where(board => identity.Matches(board.Identity)).ToList();
            if (!this.IsServiceActive || selected.Count == 0)
            {
                throw new LssCommandNotAcknowledgedException("No board acknowledged the switch mode selective command.");
            }

            selected.ForEach(board => board.Configuring = true);
        }

        /// <summary>
        /// Gives the board in configuration mode the node id.
        /// </summary>
        public void ConfigureNodeId(byte nodeId)
        {
            this.Configuring().ForEach(board => board.NodeId = nodeId);
        }

        /// <summary>
        /// Stores the node id of the board in configuration mode in the board's own memory.
        /// </summary>
        public void StoreConfiguration()
        {
            this.Configuring().ForEach(ZygoCanBridge.Instance.Store);
        }

        /// <summary>
        /// Takes every board out of configuration mode.
        /// </summary>
        public void SwitchModeGlobal(LssMode mode)
        {
            foreach (Board board in ZygoCanBridge.Instance.Bus)
            {
                board.Configuring = false;
            }
        }

        private List<Board> Configuring()
        {
            List<Board> boards = ZygoCanBridge.Instance.Bus.Where(board => board.Configuring).ToList();
            if (boards.Count == 0)
            {
                throw new LssCommandNotAcknowledgedException("No board is in configuration mode.");
            }

            return boards;
        }
    }

    /// <summary>
    /// Thrown when no board answers an LSS command.
    /// </summary>
    public class LssCommandNotAcknowledgedException : Exception
    {
        internal LssCommandNotAcknowledgedException(string message)
            : base(message)
        {
        }
    }
}
