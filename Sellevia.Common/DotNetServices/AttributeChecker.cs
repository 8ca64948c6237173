/*
 * Reports whether a member carries an attribute of the given type or of a subclass of it,
 * including attributes inherited from base members.
 */
using System;
using System.Reflection;

namespace Sellevia.Common.DotNetServices {
    public class AttributeChecker {
        public static bool MemberHasAttributeInherited(MemberInfo memberInfo, Type attributeType) {
            foreach (var singleAttribute in memberInfo.GetCustomAttributes(true)) {
                if (attributeType.IsAssignableFrom(singleAttribute.GetType())) {
                    return true;
                }
            }

            return false;
        }
    }
}
