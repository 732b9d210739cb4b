// Stand-in for the CANopen types library: the NMT commands and the identity object by which LSS
// selects a board.
namespace Zygo.Metrology.Can.DS301
{
    using System;

    /// <summary>
    /// NMT commands, with their CANopen command values.
    /// </summary>
    public enum NmtCommand : byte
    {
        EnterOperational = 0x01,
        EnterPreOperational = 0x80,
    }

    /// <summary>
    /// The fields of an identity object that take part in a selection; bit i stands for field i of
    /// vendor id, product code, revision number and serial number.
    /// </summary>
    [Flags]
    public enum IdentityObjectFeatures
    {
        FeatureVendorId = 0x01,
        FeatureProductCode = 0x02,
        FeatureSerialNumber = 0x08,
    }

    /// <summary>
    /// A board's identity: vendor id, product code, revision number and serial number.
    /// </summary>
    public class IdentityObject
    {
        private readonly IdentityObjectFeatures features;
        private readonly uint[] fields;

        public IdentityObject(IdentityObjectFeatures features, uint vendorId, uint productCode, uint revisionNumber, uint serialNumber)
        {
            this.features = features;
            this.fields = new[] { vendorId, productCode, revisionNumber, serialNumber };
        }

        /// <summary>
        /// True when each field that the features name equals that field of the identity given.
        /// </summary>
        internal bool Matches(uint[] identity)
        {
            for (int i = 0; i < this.fields.Length; i++)
            {
                if (((int)this.features & (1 << i)) != 0 && this.fields[i] != identity[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
