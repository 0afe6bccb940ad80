/*
 * Locates a referenced assembly by name prefix, then resolves types inside it by dotted name under
 * a fixed namespace and uses reflection to construct them, call their instance methods and read
 * static field values. The constructor picks the assembly once. GetType builds on that choice, New
 * and GetEnum go through GetType, and Call works from any object's runtime type.
 */
using System;
using System.Reflection;
using System.Security.Policy;

namespace RaltaVik.DirectorySelect
{
    public class Reflector
    {
        #region Members...

        private readonly string m_NameSpace;

        private readonly Assembly m_Assembly;

        #endregion

        #region Construction...

        public Reflector(string nameSpace) : this(nameSpace, nameSpace)
        {
        }

        public Reflector(string assemblyName, string nameSpace)
        {
            m_Assembly = null;
            m_NameSpace = nameSpace;

            AssemblyName[] referencedAssemblies = Assembly.GetExecutingAssembly().GetReferencedAssemblies();
            foreach (AssemblyName anRefName in referencedAssemblies)
            {
                // The match is a prefix of the full display name and the first hit wins, so a
                // prefix of "Foo" also matches "FooBar"; when nothing matches, m_Assembly stays
                // null.
                if (anRefName.FullName.StartsWith(assemblyName))
                {
                    m_Assembly = Assembly.Load(anRefName);
                    break;
                }
            }
        }

        #endregion Construction...

        #region Methods...

        public Type GetType(string typeName)
        {
            Type type = null;
            // "Outer.Inner" resolves the namespace-qualified "Outer" type, then looks up "Inner"
            // as a nested type; at each step only non-public nested types are found.
            string[] names = typeName.Split('.');

            if (names.Length > 0)
            {
                type = m_Assembly.GetType(m_NameSpace + "." + names[0]);
                if (null != type)
                    for (int i = 1; i < names.Length; ++i)
                    {
                        type = type.GetNestedType(names[i], BindingFlags.NonPublic);
                    }
            }
            return type;
        }

        public object New(string name, params object[] parameters)
        {
            Type type = GetType(name);
            ConstructorInfo[] cs = type.GetConstructors();
            // Tries each public constructor in turn and returns the first one that accepts the
            // arguments without throwing; every failure is swallowed, and null means none
            // succeeded.
            foreach (ConstructorInfo ci in cs)
            {
                try
                {
                    return ci.Invoke(parameters);
                }
                catch
                {
                }
            }

            return null;
        }

        public object Call(object obj, string func, params object[] parameters)
        {
            return Call(obj.GetType(), obj, func, parameters);
        }

        public object Call(Type type, object obj, string func, params object[] parameters)
        {
            // Instance methods only, public or not; static methods are not found.
            MethodInfo methInfo = type.GetMethod(func,
               BindingFlags.Instance | BindingFlags.Public |
               BindingFlags.NonPublic);
            return methInfo.Invoke(obj, parameters);
        }

        public UInt32 GetEnum(string typeName, string name)
        {
            Type type = GetType(typeName);
            FieldInfo field = type.GetField(name);
            // Reads a public static field, such as an enum member, with a null target; unboxing to
            // UInt32 needs the field's underlying type to be uint.
            return (UInt32)field.GetValue(null);
        }
        #endregion Methods...
    }
}
