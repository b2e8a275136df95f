/*
 * Copies public property values from one object onto another by reflection, pairing properties
 * that share the same name and exactly the same type.
 */
using System.Reflection;
using System.Runtime;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class ObjectUtil
    {
        public static void CopyProperties(object source, object target)
        {
            try
            {
                // GetProperties with no flags returns public instance and static properties.
                var sourceProps = source.GetType().GetProperties();
                var targetProps = target.GetType().GetProperties();

                foreach (var sourceProp in sourceProps)
                {
                    // The types must match exactly: an int source paired with a long or int?
                    // target is skipped, not converted.
                    var targetProp = FindAssignableTargetProp(sourceProp, targetProps);
                    if (targetProp != null)
                    {
                        // The first failure, for example a target without a setter or an indexer,
                        // ends the whole copy silently; properties copied before it keep their new
                        // values.
                        targetProp.SetValue(target, sourceProp.GetValue(source));
                    }
                }
            }
            catch
            {
                // ignored
            }  
        }

        private static PropertyInfo FindAssignableTargetProp(PropertyInfo sourceProp, PropertyInfo[] targetProps)
        {
            foreach (var targetProp in targetProps)
            {
                if (sourceProp.Name == targetProp.Name && sourceProp.PropertyType == targetProp.PropertyType)
                {
                    return targetProp;
                }
            }

            return null;
        }
    }
}
