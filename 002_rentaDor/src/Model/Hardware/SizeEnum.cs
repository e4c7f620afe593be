/*
 * The unit HardwareWmiClass.GetSize rescales a byte count to.
 */
namespace rentaDor.Model.Hardware
{
    public enum SizeEnum
    {
        Bytes,
        KiloBytes,
        MegaBytes,
        GigaBytes,
        TeraBytes
    }
}
