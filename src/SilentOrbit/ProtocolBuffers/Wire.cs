/*
 * Lists protocol-buffer wire types with their fixed on-wire numbers.
 */
namespace SilentOrbit.ProtocolBuffers
{
    public enum Wire
    {
        Varint = 0,
        Fixed64 = 1,
        LengthDelimited = 2,
        /// <summary>
        /// Values follow the protobuf encoding, where a field key is fieldNumber &lt;&lt; 3 | wire
        /// type. Field 1 as LengthDelimited gives 8 | 2 = 10, or 0x0A. The numbers 3 and 4 have no
        /// member here.
        /// </summary>
        Fixed32 = 5,
    }
}
