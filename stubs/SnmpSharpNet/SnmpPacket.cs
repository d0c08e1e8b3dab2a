// Stand-in for the SnmpSharpNet package, which no registry here serves: only what network.cs calls.
using System;
using System.Text;

namespace SnmpSharpNet
{
    /// <summary>
    /// Reads the BER encoding of an SNMP message: a SEQUENCE that starts with the version.
    /// </summary>
    public class SnmpPacket
    {
        protected const byte TagSequence = 0x30;
        protected const byte TagInteger = 0x02;
        protected const byte TagOctetString = 0x04;
        protected const byte TagNull = 0x05;
        protected const byte TagObjectId = 0x06;
        protected const byte TagIpAddress = 0x40;
        protected const byte TagTimeTicks = 0x43;

        /// <summary>
        /// Returns the version number of the message in the first length bytes of buffer; throws
        /// when they hold no SNMP message.
        /// </summary>
        public static int GetProtocolVersion(byte[] buffer, int length)
        {
            int pos = 0;
            int end = ReadHeader(buffer, ref pos, length, TagSequence);
            return (int)ReadInteger(buffer, ref pos, end);
        }

        /// <summary>
        /// Reads the tag and length of the element at pos, checks the tag and that the contents end
        /// within end, and leaves pos at the contents. Returns where they end.
        /// </summary>
        protected static int ReadHeader(byte[] buffer, ref int pos, int end, byte tag)
        {
            if (pos + 2 > end || buffer[pos] != tag)
            {
                throw new FormatException("BER: tag " + tag.ToString("X2") + " expected at " + pos);
            }
            int length = buffer[pos + 1];
            pos += 2;
            if (length > 0x80 && length <= 0x84)
            {
                int count = length - 0x80;
                if (pos + count > end)
                {
                    throw new FormatException("BER: length cut off at " + pos);
                }
                length = 0;
                for (int i = 0; i < count; i++)
                {
                    length = (length << 8) | buffer[pos++];
                }
            }
            else if (length >= 0x80)
            {
                throw new FormatException("BER: unsupported length form at " + pos);
            }
            if (length < 0 || pos + length > end)
            {
                throw new FormatException("BER: contents run past the message at " + pos);
            }
            return pos + length;
        }

        /// <summary>
        /// Reads an INTEGER, two's complement, of up to eight bytes.
        /// </summary>
        protected static long ReadInteger(byte[] buffer, ref int pos, int end)
        {
            int contentEnd = ReadHeader(buffer, ref pos, end, TagInteger);
            return ReadSigned(buffer, ref pos, contentEnd - pos);
        }

        /// <summary>
        /// Reads any element at pos and returns its value as Vb.Value holds it.
        /// </summary>
        protected static object ReadValue(byte[] buffer, ref int pos, int end)
        {
            byte tag = pos < end ? buffer[pos] : (byte)0;
            int start = pos;
            pos = ReadHeader(buffer, ref start, end, tag);
            int length = pos - start;
            switch (tag)
            {
                case TagInteger:
                    int at = start;
                    return ReadSigned(buffer, ref at, length);
                case 0x41: // Counter32
                case 0x42: // Gauge32
                case TagTimeTicks:
                case 0x46: // Counter64
                    if (length < 1 || length > 9)
                    {
                        throw new FormatException("BER: unsigned number of " + length + " bytes");
                    }
                    ulong number = 0;
                    for (int i = start; i < start + length; i++)
                    {
                        number = (number << 8) | buffer[i];
                    }
                    return number;
                case TagOctetString:
                    return Encoding.UTF8.GetString(buffer, start, length);
                case TagNull:
                    return null;
                default:
                    return BitConverter.ToString(buffer, start, length);
            }
        }

        private static long ReadSigned(byte[] buffer, ref int pos, int length)
        {
            if (length < 1 || length > 8)
            {
                throw new FormatException("BER: INTEGER of " + length + " bytes");
            }
            long value = (sbyte)buffer[pos];
            for (int i = 1; i < length; i++)
            {
                value = (value << 8) | buffer[pos + i];
            }
            pos += length;
            return value;
        }
    }
}
