/*
 * Computer.ComputerStatus: 1 once the computer's software was inventoried, 2 when it was only
 * found on the network. The member names are the keys of the ComputerStatus resources.
 */
namespace rentaDor.Data.Enumerators
{
    public enum ComputerStatus
    {
        Inventoried = 1,
        NotInventoried = 2
    }
}
