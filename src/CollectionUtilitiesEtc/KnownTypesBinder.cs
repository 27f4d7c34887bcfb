using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace CollectionUtilitiesEtc
{
    // Lets a BinaryFormatter make only the types it is given; any other type in the stream stops it.
    public class KnownTypesBinder : SerializationBinder
    {
        private Type[] m_types;

        public KnownTypesBinder(params Type[] types)
        {
            m_types = types;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only the simple name is compared, so version, culture and key token in the stream
            // are ignored; another build of the same assembly still binds.
            string assembly = new AssemblyName(assemblyName).Name;
            foreach (Type type in m_types)
            {
                if (type.FullName == typeName && type.Assembly.GetName().Name == assembly)
                    return type;
            }
            // Throws instead of returning null, since a null answer lets the formatter load the
            // named type itself.
            throw new SerializationException("Unexpected type " + typeName + " in " + assembly);
        }
    }
}
