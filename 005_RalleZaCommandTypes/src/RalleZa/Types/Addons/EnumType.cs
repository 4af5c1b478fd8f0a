using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RalleZa.Types.Addons
{
    /// <summary>
    /// Base of the id-keyed enumerations the server and the agent exchange as plain integers
    /// (add-on types and add-on command types). Each subclass declares its values as static
    /// readonly instances; every instance registers itself under its own class and id.
    /// </summary>
    public abstract class EnumType
    {
        private static readonly Dictionary<Type, Dictionary<int, EnumType>> Registry = new Dictionary<Type, Dictionary<int, EnumType>>();

        protected EnumType(int id, string name)
        {
            Id = id;
            Name = name;
            lock (Registry)
            {
                if (!Registry.TryGetValue(GetType(), out var byId))
                {
                    byId = new Dictionary<int, EnumType>();
                    Registry.Add(GetType(), byId);
                }

                byId[id] = this;
            }
        }

        public int Id { get; }

        public string Name { get; }

        /// <summary>
        /// Returns the value of <typeparamref name="T"/> with the given id, or null when the id is
        /// not one of its values.
        /// </summary>
        public static T Parse<T>(int id) where T : EnumType
        {
            // The values are static fields of T; make sure they have registered before the lookup.
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
            lock (Registry)
            {
                return Registry.TryGetValue(typeof(T), out var byId) && byId.TryGetValue(id, out var value) ? (T)value : null;
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
