/*
 * A device shown in a hardware list.
 */
namespace rentaDor.Abstractions
{
    public interface IHardware
    {
        string Name { get; set; }
        string Manufacturer { get; set; }
        string Description { get; set; }
    }
}
