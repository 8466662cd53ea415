using System.Collections.Generic;
using System.Linq;

namespace Alrotra.PlutoUI.Diagnosis
{
    /// <summary>
    /// Diese Klasse sorgt dafür, dass Werte und Schlüssel bidirektional abgefragt werden können.
    /// Das heißt man kann sowohl mit Werten die Schlüssel, als auch mit Schluesseln die Werte
    /// abfragen.
    /// Beide müssen unique sein, da sie sonst nicht umkehrbar sind.
    /// </summary>
    /// <typeparam name="T">Typ der Schlüssel</typeparam>
    /// <typeparam name="U">Typ der Werte</typeparam>
    class BidirectionalMap<T, U>
    {
        /// <summary>
        /// Ein Dictionary, dessen Schlüssel T ist
        /// </summary>
        private Dictionary<T, U> firstDict;

        /// <summary>
        /// Ein Dictionary dessen Schlüssel der Typ U ist
        /// </summary>
        private Dictionary<U, T> secondDict;

        /// <summary>
        /// Schlüssel
        /// </summary>
        public List<T> Keys
        {
            get
            {
                // Returns a new list on each call, so changing it does not change the map.
                return firstDict.Keys.ToList();
            }
        }

        /// <summary>
        /// Werte
        /// </summary>
        public List<U> Values
        {
            get
            {
                return firstDict.Values.ToList();
            }
        }

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public BidirectionalMap()
        {
            // Both dictionaries must always hold the same pairs in mirrored form; every write has
            // to go through both.
            firstDict = new Dictionary<T, U>();
            secondDict = new Dictionary<U, T>();
        }

        /// <summary>
        /// Fügt diese beiden Werte in das Wörterbuch hinzu
        /// </summary>
        /// <param name="firstItem">der erste Wert</param>
        /// <param name="secondItem">der zweite Wert</param>
        public void Add(T firstItem, U secondItem)
        {
            // A duplicate key throws here before the second dictionary is touched, so the map
            // stays consistent.
            firstDict.Add(firstItem, secondItem);
            // A duplicate value throws here after the first dictionary was already written,
            // leaving that pair only in firstDict; keys and values must both be unique.
            secondDict.Add(secondItem, firstItem);
        }

        /// <summary>
        /// Gibt den Wert von Typ U zum Schlüssel key vom Typ T
        /// </summary>
        /// <param name="key">Schlüssel</param>
        /// <returns>Wert</returns>
        public U GetValue(T key)
        {
            // Throws KeyNotFoundException for an unknown key; there is no TryGet variant.
            return firstDict[key];
        }

        /// <summary>
        /// Gibt den Schlüssel vom Typ T zum value vom Typ U
        /// </summary>
        /// <param name="value">Wert</param>
        /// <returns>Schlüssel</returns>
        public T GetKey(U value)
        {
            // Looks up the mirrored dictionary, so it also throws for a value that was never
            // added.
            return secondDict[value];
        }
    }
}
