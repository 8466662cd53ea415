/*
 * Identifies a field record by a dictionary of named fragments, mainly "ProtSet", "Bank" and
 * "Number". Equals compares fragment values key by key, and CompareTo orders by ProtSet, then
 * Bank, then Number. ToString builds a display text from those fragments, and Name falls back to
 * it when no name is stored. The instance lookups read either the fragment dictionary or the Id
 * parsed as a path. The public setters discard their value, so state only comes from the
 * constructors or from derived classes writing the protected fields.
 */
using System;
using System.Collections.Generic;
using Telnelin.Parameter;

namespace Telnelin.RS6045.FieldEditor
{
    /// <summary>
    /// This class serves as the base for concrete FieldRecordIdents
    /// </summary>
    public class FieldRecordIdentBase : IFieldRecordIdent, IComparable
    {
        public const string ProtSetName = "ProtSet";
        public const string BankName = "Bank";
        public const string NumberName = "Number";
        protected string m_id;
        protected string m_name;
        protected byte[] m_encodedName;
        protected Dictionary<string, Fragment> m_fragmentsDict;

        /// <summary>
        /// Id of FieldRecordIdent.
        /// </summary>
        public virtual string Id
        {
            get { return m_id; }
            // The assigned value is dropped; derived classes must override this or set m_id
            // directly.
            set { }
        }

        /// <summary>
        /// Human readable Identity.
        /// </summary>
        public virtual string Name
        {
            // When m_name is null or empty this calls ToString, so reading Name throws if the
            // fragments are null or incomplete.
            get { return string.IsNullOrEmpty(m_name) ? ToString() : m_name; }
            set { }
        }

        /// <summary>
        /// Binary representation of FieldRecordIdent in the field.
        /// </summary>
        public virtual byte[] EncodedName
        {
            get { return m_encodedName; }
            set { }
        }

        /// <summary>
        /// Dictionary containing information about this FieldRecordIdent.
        /// </summary>
        public Dictionary<string, Fragment> FragmentsDict { get { return m_fragmentsDict; } }

        /// <summary>
        /// Constructor for FieldRecordIdentBase.
        /// </summary>
        /// <param name="fragmentsDict">Dictionary to store information about this FieldRecordIdent</param>
        public FieldRecordIdentBase(Dictionary<string, Fragment> fragmentsDict)
        {
            // The dictionary is stored by reference, so later changes made by the caller show
            // through this instance.
            m_fragmentsDict = fragmentsDict;
        }

        /// <summary>
        /// Copy-Constructor for FieldRecordIdentBase.
        /// </summary>
        /// <param name="fieldRecordIdent">FieldRecordIdent to copy</param>
        public FieldRecordIdentBase(IFieldRecordIdent fieldRecordIdent)
        {
            // A null argument leaves every field null, so ToString and the instance lookups will
            // throw afterwards.
            if (fieldRecordIdent != null)
            {
                m_id = fieldRecordIdent.Id;
                m_name = fieldRecordIdent.Name;
                m_encodedName = fieldRecordIdent.EncodedName;
                // The copy shares the source's dictionary instance rather than cloning it.
                m_fragmentsDict = fieldRecordIdent.FragmentsDict;
            }
        }

        /// <summary>
        /// Parameterless constructor for FieldRecordIdentBase.
        /// </summary>
        public FieldRecordIdentBase()
        { }

        /// <summary>
        /// Method to check equality of two FieldRecordIdents.
        /// Note that the name is not used in this.
        /// </summary>
        /// <param name="other">FieldRecordIdent to check against</param>
        /// <returns>True, if FieldRecordsIdents are equal, false otherwise</returns>
        public virtual bool Equals(IFieldRecordIdent other)
        {
            bool equal = true;
            // Two identities whose dictionaries are both null compare unequal, and so do
            // dictionaries with different counts.
            if ((other != null) && (other.FragmentsDict != null) && (m_fragmentsDict != null)
                && (m_fragmentsDict.Count == other.FragmentsDict.Count))
            {
                foreach (var item in m_fragmentsDict)
                {
                    if (other.FragmentsDict.ContainsKey(item.Key))
                    {
                        // object.Equals on boxed values also compares their types, so a boxed
                        // ushort 1 does not equal a boxed int 1.
                        if (!item.Value.Value.Equals(other.FragmentsDict[item.Key].Value))
                        {
                            equal = false;
                            break;
                        }

                    }
                    else
                    {
                        equal = false;
                        break;
                    }
                }
            }
            else
            {
                equal = false;
            }
            return equal;
        }

        /// <summary>
        /// Method to compare to objects.
        /// The inner values of "m_fragmentsDict" are taken to get an order of preference
        /// with the names "ProtSetName", "BankName" and "NumberName".
        /// </summary>
        /// <param name="obj">Obj to compare</param>
        /// <returns>See IComparable.CompareTo()</returns>
        public virtual int CompareTo(object obj)
        {
            const string exMsg = "FieldRecordIdentBase.cs - CompareTo() - One of the FragmentDicts does not have correct data!";
            // A null or non-identity argument returns 1, which sorts this instance after it.
            IFieldRecordIdent var = obj as IFieldRecordIdent;
            if (var == null)
            {
                return 1;
            }
            try
            {
                // The unboxing casts need an exact boxed ushort; any other type, or a missing key,
                // ends up in the catch below.
                ushort thisProtSet = (ushort)m_fragmentsDict[ProtSetName].Value;
                ushort thatProtSet = (ushort)var.FragmentsDict[ProtSetName].Value;
                if (thisProtSet > thatProtSet)
                {
                    return 1;
                }
                if (thisProtSet == thatProtSet)
                {
                    // Bank is unboxed as byte and then widened, so it must be stored as a byte.
                    ushort thisBank = (byte)m_fragmentsDict[BankName].Value;
                    ushort thatBank = (byte)var.FragmentsDict[BankName].Value;
                    if (thisBank > thatBank)
                    {
                        return 1;
                    }
                    if (thisBank == thatBank)
                    {
                        // The byte difference is promoted to int and lies in -255..255; for
                        // example, Number 5 against 7 gives -2.
                        return (byte)m_fragmentsDict[NumberName].Value - (byte)var.FragmentsDict[NumberName].Value;
                    }
                }
                // Reached when this ProtSet is smaller, or when ProtSet is equal and this Bank is
                // smaller.
                return -1;
            }
            catch
            {
                // Any failed lookup or cast, including a null dictionary on either side, surfaces
                // as this generic Exception carrying exMsg.
                throw new Exception(exMsg);
            }
        }

        /// <summary>
        /// Overriden ToString()-Method.
        /// Creates a readable string from the FragmentsDict, that may also be used for the Name-Property.
        /// </summary>
        /// <returns>FieldRecordIdent as string</returns>
        public override string ToString()
        {
            if (m_fragmentsDict != null)
            {
                try
                {
                    string setProto = m_fragmentsDict[ProtSetName].DisplayValue;
                    string number = m_fragmentsDict[NumberName].DisplayValue;
                    // The text test works for any numeric type; for example, Bank 0 with Number
                    // display "12" yields "F12".
                    if (m_fragmentsDict[BankName].Value.ToString().Equals("0"))
                    {
                        return "F" + number;
                    }
                    // When both display texts are set, the result is their concatenation, for
                    // example "A" and "12" give "A12".
                    if (!string.IsNullOrEmpty(setProto) && !string.IsNullOrEmpty(number))
                    {
                        return m_fragmentsDict[ProtSetName].DisplayValue + m_fragmentsDict[NumberName].DisplayValue;
                    }
                    // Used when a display text is empty; for example, ProtSet display "P", Bank 2
                    // and Number 5 give "P2.5".
                    return string.Format("{0}{1}.{2}", m_fragmentsDict[ProtSetName].DisplayValue,
                        m_fragmentsDict[BankName].Value, m_fragmentsDict[NumberName].Value);
                }
                catch
                {
                    throw new Exception("FieldRecordIdentBase.cs - ToString() - FragmentsDict is missing required fragments!");
                }
            }
            throw new Exception("FieldRecordIdentBase.cs - ToString() - FragmentsDict is null!");
        }

        /// <summary>
        /// Returns the fragment's raw value as an int; Convert.ToInt32 accepts any boxed numeric
        /// type, unlike the unboxing done in CompareTo.
        /// </summary>
        public int GetInstanceIndex(string fragment)
        {
            // Throws an ArgumentException for an unknown fragment name instead of a
            // KeyNotFoundException.
            if (!m_fragmentsDict.ContainsKey(fragment))
            {
                throw new System.ArgumentException(string.Format("Fragment \"{0}\" is not part of FragmentsDict!", fragment));
            }

            return System.Convert.ToInt32(m_fragmentsDict[fragment].Value);
        }

        public string GetInstanceDisplay(string fragment)
        {
            if (!m_fragmentsDict.ContainsKey(fragment))
            {
                throw new System.ArgumentException(string.Format("Fragment \"{0}\" is not part of FragmentsDict!", fragment));
            }

            return m_fragmentsDict[fragment].DisplayValue;
        }

        /// <summary>
        /// Reads the index from the Id string rather than from the dictionary, so the two sources
        /// may disagree.
        /// </summary>
        public int GetInstanceIndexFromId(string fragment)
        {
            Telnelin.Parameter.Path path = new Telnelin.Parameter.Path();
            path.Append(PathTool.SplitPath(m_id));
            int instanceIndex = (int)path.GetInstance(fragment);
            // A value of -1 from GetInstance means the Id does not contain the fragment.
            if (instanceIndex == -1)
            {
                throw new System.ArgumentException(string.Format("Fragment \"{0}\" is not part of ID \"{1}\"!", fragment, m_id));
            }

            return instanceIndex;
        }

        public string GetInstanceDisplayFromId(string fragment)
        {
            Telnelin.Parameter.Path path = new Telnelin.Parameter.Path();
            path.Append(PathTool.SplitPath(m_id));
            string display = path.GetInstanceDisplay(fragment);
            // A null display means the Id does not contain the fragment.
            if (display == null)
            {
                throw new System.ArgumentException(string.Format("Fragment \"{0}\" is not part of ID \"{1}\"!", fragment, m_id));
            }

            return display;
        }
    }
}
