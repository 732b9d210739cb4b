// Stand-in for the instrument software's cal-file readers: a cal file here is plain key = value
// lines beside the program, mpx.cal or mp8.cal, and the bridge is on its CanBridgeMacAddress line.
namespace TestApps.MetroPro
{
    using System;
    using System.IO;
    using System.Linq;
    using Zygo.Metrology.Can.ZygoCan.Bridge;

    /// <summary>
    /// Reads the MPx cal file, mpx.cal.
    /// </summary>
    public static class MpxSystemInfo
    {
        /// <summary>
        /// The bridge's MAC address, or null when the file or its line is missing.
        /// </summary>
        public static BridgeMacAddress ParseCalFileMacAddress()
        {
            return CalFile.ReadBridgeMacAddress("mpx.cal");
        }
    }

    /// <summary>
    /// Reads the MP8 cal file, mp8.cal.
    /// </summary>
    public static class Mp8SystemInfo
    {
        /// <summary>
        /// The bridge's MAC address, or null when the file or its line is missing.
        /// </summary>
        public static BridgeMacAddress ParseCalFileMacAddress()
        {
            return CalFile.ReadBridgeMacAddress("mp8.cal");
        }
    }

    internal static class CalFile
    {
        /// <summary>
        /// The CanBridgeMacAddress value of the named file in the program's folder, or null.
        /// </summary>
        internal static BridgeMacAddress ReadBridgeMacAddress(string name)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            if (!File.Exists(path))
            {
                return null;
            }

            string[] pair = File.ReadAllLines(path)
                .Select(line => line.Split(new[] { '=' }, 2))
                .FirstOrDefault(parts => parts.Length == 2 && parts[0].Trim() == "CanBridgeMacAddress");
            return pair == null ? null : BridgeMacAddress.Parse(pair[1]);
        }
    }
}
