using System.Collections.Generic;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Transform
{
    /// <summary>
    /// A table that maps keys to values and values back to keys. Each subclass fills its one
    /// instance, <see cref="Map"/>, once through <see cref="Fill"/>.
    /// </summary>
    /// <typeparam name="TSelf">The subclass.</typeparam>
    /// <typeparam name="TKey">The type of the keys.</typeparam>
    /// <typeparam name="TValue">The type of the values.</typeparam>
    public abstract class MappingTable<TSelf, TKey, TValue> where TSelf : MappingTable<TSelf, TKey, TValue>, new()
    {
        private readonly Dictionary<TKey, TValue> _keyToValue = new Dictionary<TKey, TValue>();
        private readonly Dictionary<TValue, TKey> _valueToKey = new Dictionary<TValue, TKey>();

        /// <summary>
        /// The filled table.
        /// </summary>
        public static TSelf Map { get; } = Create();

        private static TSelf Create()
        {
            var table = new TSelf();
            table.Fill();
            return table;
        }

        /// <summary>
        /// Adds the table's entries through <see cref="Add"/>.
        /// </summary>
        protected abstract void Fill();

        /// <summary>
        /// Adds an entry.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value of the key.</param>
        protected void Add(TKey key, TValue value)
        {
            _keyToValue.Add(key, value);
            _valueToKey.Add(value, key);
        }

        /// <summary>
        /// Whether the table has a value for the key.
        /// </summary>
        /// <param name="key">The key.</param>
        public bool HasValueForKey(TKey key)
        {
            return _keyToValue.ContainsKey(key);
        }

        /// <summary>
        /// Gets the value of a key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <exception cref="KeyNotFoundException">The table has no entry for the key.</exception>
        public TValue MapKeyToValue(TKey key)
        {
            return _keyToValue[key];
        }

        /// <summary>
        /// Gets the key of a value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <exception cref="KeyNotFoundException">The table has no entry with the value.</exception>
        public TKey MapValueToKey(TValue value)
        {
            return _valueToKey[value];
        }
    }
}
