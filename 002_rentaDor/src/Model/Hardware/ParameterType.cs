/*
 * How a WMI property's value is read and turned into text: scalars, dates, string arrays, and codes
 * looked up in the property's Values (and ValueMap) qualifiers.
 */
namespace rentaDor.Model.Hardware
{
    public enum ParameterType
    {
        WmiUInt8,
        WmiUInt16,
        WmiUInt32,
        WmiUInt64,
        WmiString,
        WmiBoolean,
        WmiDateTime,
        WmiArrayString,
        WmiUInt16Values,
        WmiUInt32Values,
        WmiUInt16ValueMapAndValues,
        WmiUInt32ValueMapAndValues,
        WmiArrayUInt16Values,
        WmiArrayUInt16ValueMapAndValues
    }
}
