/*
 * Writes a Color to XML as the decimal text of its packed 32-bit value and reads it back; bad text
 * makes uint.Parse throw.
 */
using Microsoft.Xna.Framework;
using System.Xml;

namespace Ice
{
    public static class ColorHelper
    {
        public static void WriteXml(Color color, XmlWriter writer)
        {
            var value = color.PackedValue;
            writer.WriteString(value.ToString());
        }

        public static Color ReadXml(XmlReader reader)
        {
            var value = uint.Parse(reader.ReadContentAsString());
            return new Color { PackedValue = value };
        }
    }
}
