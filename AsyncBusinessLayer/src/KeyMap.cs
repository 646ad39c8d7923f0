/*
 * Keeps a two-way map between original key strings and the strings produced by formatting them
 * with an IFormatProvider. Several originals can format to the same text, so the formatted side
 * keeps a list of entries while the original side keeps one. Add and Build fill both dictionaries
 * together; Clear empties both.
 */
namespace AsyncBusinessLayer
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;

    public class KeyMap
    {
        private IFormatProvider _formatter;
        /// <summary>
        /// Maps each original string to its single KeyValue entry.
        /// </summary>
        private HybridDictionary _mapOrig = new HybridDictionary();
        /// <summary>
        /// Maps each formatted string to an ArrayList of every KeyValue entry that formatted to it.
        /// </summary>
        private HybridDictionary _mapFormat = new HybridDictionary();
        
        public KeyMap(IFormatProvider formatter)
        {
            _formatter = formatter;
        }
        
        /// <summary>
        /// Fills the map at once from originalKeys; a null array fails when Build reads its Length.
        /// </summary>
        public KeyMap( string[] originalKeys, IFormatProvider formatter)
        {
            _formatter = formatter;
            this.Build( originalKeys);
        }
        
        /// <summary>
        /// Returns every original that formatted to the given text, in the order they were added,
        /// or null when the text is unknown.
        /// </summary>
        public string[] GetOriginalValue(string formattedValue)
        {
            string[] retval = null;
            ArrayList originalValues = (ArrayList)_mapFormat[formattedValue];
            if( originalValues != null )
            {
                retval = new string[originalValues.Count];
                int i = 0;
                foreach( KeyValue kv in originalValues )
                {
                    retval[i++] = kv.original;
                }
            }
           return retval;
        }
        
        /// <summary>
        /// Returns null for an original that was never added.
        /// </summary>
        public string GetFormattedValue(string originalValue)
        {
            KeyValue kv = (KeyValue)_mapOrig[originalValue];
            if( kv != null )
            {
                return kv.formatted;
            }
            return null;
        }
        
        /// <summary>
        /// Returns the formatted value; bNewFormattedKey is true only when that formatted text is
        /// seen for the first time. Example: if the formatter turns both "a1" and "A1" into "A1",
        /// adding "a1" reports true, adding "A1" then reports false, and GetOriginalValue("A1")
        /// returns both.
        /// </summary>
        public string Add(string originalValue, out bool bNewFormattedKey)
        {
            bNewFormattedKey = false;
            
            // Adding an original twice creates no new entry and leaves bNewFormattedKey false.
            KeyValue kv = (KeyValue)_mapOrig[originalValue];
            if( kv != null )
            {
                // already exists; nothing to do on this entry
                return kv.formatted;
            }
            
            // With a null formatter the text comes back unchanged, so each original maps to
            // itself.
            string newFormattedValue = System.String.Format( _formatter, "{0}", originalValue);
            kv = new KeyValue( originalValue, newFormattedValue);

            _mapOrig.Add( originalValue, kv);
            
            ArrayList values = (ArrayList) _mapFormat[newFormattedValue];
            if( values != null )
            {
                values.Add( kv);
            }
            else
            {
                values = new ArrayList();
                values.Add( kv);
                
                _mapFormat.Add( newFormattedValue, values);
                
                // new value in the map
                bNewFormattedKey = true;
            }
            
            return newFormattedValue;
        }
        
        public void Clear()
        {
            _mapFormat.Clear();
            _mapOrig.Clear();
        }
        
        /// <summary>
        /// Hands out the live dictionary, so changes made through it alter the map itself.
        /// </summary>
        public IDictionary MapByOriginal
        {
            get { return _mapOrig;}
        }
        
        public IDictionary MapByFormatted
        {
            get { return _mapFormat; }
        }
        /// <summary>
        /// Replaces both dictionaries with new ones sized to the key count, discarding earlier
        /// entries, then adds each key in order.
        /// </summary>
        public void Build( string[] originalKeys )
        {
            _mapOrig = new HybridDictionary(originalKeys.Length);
            _mapFormat = new HybridDictionary(originalKeys.Length);
            
            foreach( string key in originalKeys)
            {
                bool bTemp;
                this.Add( key, out bTemp);
            }
        }
        
        /// <summary>
        /// One original value paired with its formatted text; the same instance sits in both
        /// dictionaries.
        /// </summary>
        public class KeyValue
        {
            public string original;
            public string formatted;
            
            public KeyValue(string origVal, string formattedVal)
            {
                original = origVal;
                formatted = formattedVal;
            }
        }
    }
}
