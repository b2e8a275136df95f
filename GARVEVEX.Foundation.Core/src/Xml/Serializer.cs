/*
 * Static XML helpers built on XmlSerializer. They get serializers from an XmlSerializerMap, which
 * caches the ones built with attribute overrides or extra types. Serialize writes through a
 * Utf8StringWriter with the default namespace declarations removed. Deserialize rewrites
 * capitalized boolean values before parsing and then calls the result's IXmlValidator hook if it
 * has one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using GARVEVEX.Foundation.Core.Utils;

namespace GARVEVEX.Foundation.Core.Xml
{
    public static class Serializer
    {         
        // separate caching for generated serializers
        private static XmlSerializerMap xmlSerializerMap = new XmlSerializerMap();

        public static string Serialize<T>(T objectToSerialize)
        {
            return Serialize(typeof(T), objectToSerialize);
        }

        public static string Serialize(Type type, object objectToSerialize, XmlAttributeOverrides attrOverrides = null)
        {
            var xmlSerializerNamespaces = new XmlSerializerNamespaces();
            try
            {
                XmlSerializer mySerializer = GetSerializer(type, attrOverrides);
                // Mapping an empty prefix to an empty namespace stops XmlSerializer from adding
                // the xsi and xsd declarations to the root element.
                xmlSerializerNamespaces.Add(string.Empty, string.Empty);

                using StringWriter strWriter = new Utf8StringWriter();
                mySerializer.Serialize(strWriter, objectToSerialize, xmlSerializerNamespaces);
                return strWriter.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static T Deserialize<T>(string text, XmlAttributeOverrides attrOverrides = null)
        {
            T deserializedObject = default(T);
            try
            {
                XmlSerializer mySerializer = GetSerializer(typeof(T), attrOverrides);
                // Null or empty text skips parsing and yields default(T), which then reaches the
                // validator check below as a null value.
                if (!string.IsNullOrEmpty(text))
                {
                    text = FixText(text);
                    using TextReader reader = new StringReader(text);
                    deserializedObject = (T)mySerializer.Deserialize(reader);
                }

                // An object that implements IXmlValidator gets OnXmlDeserialized after parsing, so
                // it can check or complete its state before the caller receives it.
                IXmlValidator validator = deserializedObject as IXmlValidator;
                if (validator != null)
                {
                    validator.OnXmlDeserialized();
                }
                return deserializedObject;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static XmlSerializer GetSerializer(Type type, 
                                                  XmlAttributeOverrides attrOverrides = null,
                                                  List<Type> otherTypes = null)
        {
            return xmlSerializerMap.GetSerializer(type, attrOverrides, otherTypes);
        } 

        // Fix bool text that results from boolean annotations within serialized objects
        // Bad xml serialization for bool value: "True" vs "true"
        // will result in "System.InvalidOperationException: There is an error in XML document ().---> System.InvalidOperationException: Instance validation error: 'True' is not a valid value for Boolean
        private static string FixText(string text)
        {
            // Every quoted True or False in the text is lowercased, whether it is a boolean
            // attribute or any other attribute value.
            StringBuilder sb = new StringBuilder(text);
            sb.Replace("\"True\"", "\"true\"");
            sb.Replace("\"False\"", "\"false\"");
            return sb.ToString();
        }

        public static T Deserialize<T>(XElement element)
        {
            try
            {
                // Builds a plain serializer on each call instead of using the map, and applies
                // neither the boolean rewrite nor the validator hook.
                XmlSerializer mySerializer = new XmlSerializer(typeof(T));
                var obj = (T)mySerializer.Deserialize(element.CreateReader());
                return obj;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
