/*
 * Maps product key names to a group enum through a single shared instance. Its table is filled
 * once in the constructor and only read afterward. Callers get the instance through Instance(),
 * then either filter a list of key types down to the names whose group matches, or count how many
 * table entries belong to a group. Lookups strip " v2" first, so a versioned name shares its base
 * name's group.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Aladdin.VendorCenter.FactoryDB; 


namespace Aladdin.HaspSrm.FactorySrm.Managers
{
    internal class KeysNamesMapper
    {
        #region private members

        /// <summary>
        /// Created on the first call to Instance and returned by every later call.
        /// </summary>
        private static KeysNamesMapper _donglesNamesMapperInstace = null;

        /// <summary>
        /// Keys are exact, case-sensitive names and values are boxed KeysGroupType; several names
        /// can share one group.
        /// </summary>
        private readonly Hashtable _hashTable = null;

        #endregion


        #region ctor
        /// <summary>
        /// This ctor creates the map of key names into its groups
        /// </summary>
        protected KeysNamesMapper()
        {
            _hashTable = new Hashtable();

            // Hashtable.Add throws on a duplicate key, so each name may appear only once in this
            // list.
            _hashTable.Add("HASP HL Basic", KeysGroupType.Basic);
            _hashTable.Add("HASP HL Master", KeysGroupType.Master);
            _hashTable.Add("HASP HL Max", KeysGroupType.Max);
            // These three names all map to Net, so GetKeysCountInGroup(Net) returns 3.
            _hashTable.Add("HASP HL Net 10", KeysGroupType.Net);
            _hashTable.Add("HASP HL Net 250+", KeysGroupType.Net);
            _hashTable.Add("HASP HL Net 50", KeysGroupType.Net);
            _hashTable.Add("HASP HL NetTime 10", KeysGroupType.NetTime);
            _hashTable.Add("HASP HL NetTime 250+", KeysGroupType.NetTime);
            _hashTable.Add("HASP HL NetTime 50", KeysGroupType.NetTime);
            _hashTable.Add("HASP HL Pro", KeysGroupType.Pro);
            _hashTable.Add("HASP HL Time", KeysGroupType.Time);

            _hashTable.Add("HASP SL", KeysGroupType.SL);
            _hashTable.Add("HASP Drive", KeysGroupType.Drive);
        }
        #endregion

        #region public methods

        /// <summary>
        /// Singleton pattern
        /// </summary>
        /// <returns></returns>
        public static KeysNamesMapper Instance()
        {
            if (_donglesNamesMapperInstace == null)
            {
                _donglesNamesMapperInstace = new KeysNamesMapper(); 
            }
            return _donglesNamesMapperInstace;
        }

        /// <summary>
        /// This method returns the list of all key names that are belong to a specific group-type
        /// </summary>
        /// <param name="inKeyGroupType"></param>
        /// <param name="inDeviceTypeList"></param>
        /// <returns></returns>
        public List<string> GetKeyNamesByGroupType(KeysGroupType inKeyGroupType, List<KeyType> inDeviceTypeList)
        {
            List<string> rValue = new List<string>();

            // specific device type only
            if (inDeviceTypeList != null && inKeyGroupType != KeysGroupType.Unknown)
            {
                // A null list or an Unknown group yields an empty list, so names with no table
                // entry are never returned. The original name is added, not the stripped one: with
                // "HASP HL Pro v2" and "HASP SL" and group Pro, the result is ["HASP HL Pro v2"].
                foreach (KeyType keyTypeItem in inDeviceTypeList)
                {
                    KeysGroupType keyGroup = GetKeyGroup(keyTypeItem.Name);
                    if (keyGroup == inKeyGroupType)
                    {
                        rValue.Add(keyTypeItem.Name);
                    }
                }
            }
            return rValue;
        }

        /// <summary>
        /// Counts table entries rather than device types, e.g. NetTime gives 3 and Unknown gives 0
        /// because no entry maps to it.
        /// </summary>
        public int GetKeysCountInGroup(KeysGroupType inKeysGroupType)
        {
            int rValue = 0;

            if (_hashTable != null)
            {
                ICollection hashItems = _hashTable.Values;
                if (hashItems != null)
                {
                    foreach (Object valueItem in hashItems)
                    {
                        // Unboxes each value, and CompareTo returning 0 means the groups are
                        // equal.
                        if (((KeysGroupType)valueItem).CompareTo(inKeysGroupType) == 0)
                        {
                            rValue++;
                        }
                    }
                }
            }
       
            return rValue;
        }

        #endregion
            
        #region private methods
        /// <summary>
        /// This method passing all key group types and returns the group type that contains the input key name
        /// </summary>
        /// <param name="inKeyName"></param>
        /// <returns></returns>
        private KeysGroupType GetKeyGroup(string inKeyName)
        {
            // Replace removes every occurrence of " v2", so "HASP HL Max v2" is looked up as "HASP
            // HL Max".
            inKeyName = inKeyName.Replace(" v2", string.Empty); // remove v2 from the name

            KeysGroupType rValue = KeysGroupType.Unknown;
            if (inKeyName.Length > 0)
            {
                Object foundObject = _hashTable[inKeyName];
                // The Hashtable indexer returns null for a missing key, which leaves the result as
                // Unknown.
                if (foundObject != null)
                {
                    rValue = (KeysGroupType)foundObject;
                }
            }
            return rValue;
        }
        #endregion


        #region public enums

        public enum KeysGroupType
        {
            /// <summary>
            /// Unknown is 0, the enum's default, and stands for any name not in the table.
            /// </summary>
            Unknown = 0,
            Basic,
            Master,
            Max,
            Net,
            Time,
            NetTime,
            Pro,
            Drive,
            SL
        }
        #endregion
    }

}
