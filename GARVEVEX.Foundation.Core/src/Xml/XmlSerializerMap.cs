/*
 * Hands out XmlSerializer instances and caches only the ones built with attribute overrides or
 * extra types, keyed by a hash of the type and of those argument objects. A plain request gets a
 * new serializer on every call. Cached lookups and insertions run under a lock on the map, and a
 * construction failure is logged rather than thrown.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GARVEVEX.Foundation.Core.Xml
{
    internal class XmlSerializerMap
    {         
        private Dictionary<int, XmlSerializer> serializerMap = new Dictionary<int, XmlSerializer>();

        private ILoggerService Logger => Resolver.Resolve<ILoggerService>();

        internal XmlSerializer GetSerializer(Type type, 
                                             XmlAttributeOverrides attrOverrides,
                                             List<Type> otherTypes = null)
        {
            // KLUDGE: Added optional params to allow for generating unique serializers per type.
            // This bypasses the platform caching which
            // appears to fail when serializing to xml.

            if (attrOverrides == null &&
                otherTypes == null)
            {
                // Only the plain-type constructor is used here, and nothing is stored in the map.
                return new XmlSerializer(type);
            }

            // Locking the dictionary makes the lookup, construction and insertion one step for
            // concurrent callers.
            lock (serializerMap)
            {
                XmlSerializer serializer = null;

                try
                {
                    // XmlAttributeOverrides and List<Type> keep the default reference-based hash,
                    // so a cache hit needs the same overrides and list instances as an earlier
                    // call.
                    int typeKey = BuildKey(type, attrOverrides, otherTypes);
                    if (serializerMap.ContainsKey(typeKey))
                    {
                        Logger.Debug($"Found cached XmlSerializer -- type: {type.Name}  key: {typeKey}");
                        return serializerMap[typeKey];
                    }

                    else if (otherTypes == null)
                    {
                        Logger.Information($"Add XmlSerializer for attrOverrides -- type: {type}  key: {typeKey}");
                        serializer = new XmlSerializer(type, attrOverrides);
                    }

                    else
                    {
                        Logger.Information($"Add XmlSerializer for otherTypes -- type: {type}  key: {typeKey}");
                        attrOverrides = attrOverrides ?? new XmlAttributeOverrides();
                        // This constructor needs an overrides object, so an empty one is supplied
                        // when only extra types were passed; the default namespace is empty.
                        serializer = new XmlSerializer(type, attrOverrides, otherTypes.ToArray(), null, "");
                    }

                    serializerMap[typeKey] = serializer;
                    return serializer;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "XmlSerializerMap exception");
                }
                // Reached only after an exception; it returns whatever was built before the
                // exception, which is null if the constructor itself threw.
                return serializer;
            }
        }

        private int BuildKey(Type type, XmlAttributeOverrides attrOverrides, List<Type> typeHashSet = null)
        {
            // Combines the hashes by multiplying by 397 and XORing, using 0 for an absent
            // argument. With overrides but no type list, the key is (typeHash * 397 ^
            // overridesHash) * 397.
            int attrHash = (type.GetHashCode() * 397) ^
                           (attrOverrides != null ? attrOverrides.GetHashCode() : 0);
            int retVal = (attrHash * 397) ^ (typeHashSet != null ? typeHashSet.GetHashCode() : 0);

            return retVal;
        }
    }
}
