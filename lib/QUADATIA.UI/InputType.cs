/*
 * Defines six byte-backed input kinds, Text through Int, numbered 0 to 5 in declaration order, and
 * maps many other spellings onto them as aliases.
 */
using System.Windows.Forms;

namespace QUADATIA.UI
{
    public enum InputType : byte
    {
        /// <summary>
        /// Text is 0, so an unset InputType field reads as Text.
        /// </summary>
        Text,
        Angle,
        Latitude,
        Longitude,
        Numeric,
        Int,

        // Other spellings that callers use for the same six kinds.
        String = Text, None = Text, NormalInput = Text, NoCheck = Text, InputString = Text, Text_ANSI = Text,
        /// <summary>
        /// Each alias shares its target's value, so InputType.Double == InputType.Numeric holds, a
        /// switch cannot list both as case labels, and ToString on such a value may print any name
        /// sharing it.
        /// </summary>
        STR = Text, Normal = Text, Any = Text, TextOrNumber = Text, Charactor = Text, IdentityCard = Text,
        ActiveCode = Text, ASCII = Text, Point = Text, LatLon_Point = Text, Triple = Text,
        /// <summary>
        /// These Angle aliases all evaluate to 1.
        /// </summary>
        DMSAngle = Angle, DMS = Angle, Dms = Angle, Degree = Angle, Netangle = Angle, DDR = Angle, Lj = Angle, Bj = Angle,
        Lat = Latitude, LAT = Latitude,
        Lon = Longitude, LON = Longitude,
        /// <summary>
        /// For example, parsing "Float" with Enum.Parse yields 4, the same value as Numeric.
        /// </summary>
        Double = Numeric, Decimal = Numeric, Float = Numeric, Number = Numeric, FloatNumber = Numeric,
        DecimalInput = Numeric, OrdDouble = Numeric, PositiveDouble = Numeric, Real = Numeric, NumberDecimal = Numeric,
        Distance = Numeric, GeneralNumber = Numeric, Coord = Numeric, BLH = Numeric, SignedDouble = Numeric, NormalDouble = Numeric,
        DOUBLE = Numeric, UnsignedDouble = Numeric, InputDoubleOrNull = Numeric, Hight = Numeric, DoubleSign = Numeric,
        Coordinate_H = Numeric, Coordinate_X = Numeric, Coordinate_Y = Numeric, NumberSign = Numeric, DoubleInput = Numeric,
        LinearUint = Numeric, Positive = Numeric,
        Digit = Numeric,
        /// <summary>
        /// Names such as NEGATIVEINTEGER still map to Int, value 5; the enum itself enforces no
        /// sign rule.
        /// </summary>
        Integer = Int, UInt = Int, UnsignedInteger = Int, POSITIVEINTEGER = Int, NEGATIVEINTEGER = Int,
    }
}
