using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PERUtility;
using Xunit;

namespace BackEnd.Tests
{
    public class PERWebServicesTests
    {
        [Fact]
        public void EveryDataClassRoundTripsThroughXmlSerializer()
        {
            var spaces = new[] { "GetVin4Ws", "Cs4Ws", "Dc4Ws", "Ppaa4Ws" };
            var types = typeof(WSUtil).Assembly.GetTypes().Where(t => t.IsClass && spaces.Contains(t.Namespace)
                && t.IsDefined(typeof(XmlTypeAttribute), false)).ToList();
            Assert.True(types.Count > 130);
            foreach (var type in types)
            {
                var serializer = new XmlSerializer(type);
                string xml = Write(serializer, Fill(type, 3));
                Assert.Equal(xml, Write(serializer, serializer.Deserialize(new StringReader(xml))));
            }
            // The vehicle class enums of both schemas hold the same vehicle classes.
            Assert.Equal(Enum.GetNames(typeof(Cs4Ws.VehicleClassEnumeratedType)), Enum.GetNames(typeof(GetVin4Ws.VehicleClassContentType)));
        }

        [Fact]
        public void FaultStringIsTaggedAndUrlEncodedAsLatin1()
        {
            Assert.Equal("%3cserverfaultstring%3ea+b%e9%3c%2fserverfaultstring%3e", WSUtil.getFaultString("a b\u00e9"));
        }

        [Fact]
        public void CompactCultureCodesGetTheirHyphen()
        {
            Assert.Equal("en-US", WSUtil.GetLanguageString("enUS"));
            Assert.Equal("en-US", WSUtil.GetLanguageString("enUSX"));
            Assert.Equal("fr-CA", WSUtil.GetLanguageString("fr-CA"));
        }

        static string Write(XmlSerializer serializer, object value)
        {
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            return writer.ToString();
        }

        // Gives every settable member a value (one element per array, nested classes to the given depth).
        static object Fill(Type type, int depth)
        {
            if (type == typeof(string)) return "en";
            if (type == typeof(bool)) return true;
            if (type == typeof(DateTime)) return new DateTime(2020, 1, 2, 3, 4, 5);
            if (type.IsEnum) return Enum.GetValues(type).GetValue(0);
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(1, type);
            if (type.IsArray)
            {
                var array = Array.CreateInstance(type.GetElementType(), 1);
                array.SetValue(Fill(type.GetElementType(), depth), 0);
                return array;
            }
            if (type == typeof(object) || depth == 0) return null;
            object value = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties().Where(p => p.CanWrite))
                property.SetValue(value, Fill(property.PropertyType, depth - 1));
            return value;
        }
    }
}
