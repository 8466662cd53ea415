/*
 * Identifies a field pair by protection set, bank and number, and derives equality, ordering and
 * display text from those keys. An instance is built from the keys, optionally with a number
 * display string, or by copying another IFieldPairIdent. The Id, Name and EncodedName setters
 * discard their value, so m_id and m_name change only through the copy constructor or subclasses,
 * and m_encodedName only through subclasses.
 */
using System;

namespace Telnelin.RS6045.FieldEditor
{
    public class FieldPairIdentBase : IFieldPairIdent, IComparable
    {
        protected String m_id;
        protected String m_name;
        protected Byte[] m_encodedName;

        public virtual String Id { get { return m_id; } set { } }
        /// <summary>
        /// Falls back to ToString when no name is stored.
        /// </summary>
        public virtual String Name { get { return (String.IsNullOrEmpty(m_name) ? ToString() : m_name); } set { } }

        public virtual Byte[] EncodedName { get { return m_encodedName; } set { } }
        public virtual UInt16 ProtSet { get; set; }
        public virtual String ProtSetDisp { get; set; }
        public virtual Byte Bank { get; set; }
        public virtual Byte Number { get; set; }
        public virtual String NumberDisp { get; set; }

        public FieldPairIdentBase(UInt16 protSet, Byte bank, Byte number, String numberDisp) : this(protSet, bank, number)
        {
            this.NumberDisp = numberDisp;
        }

        public FieldPairIdentBase(UInt16 protSet, Byte bank, Byte number)
        {
            this.ProtSet = protSet;
            // The 16-bit set code is shown as one UTF-16 character, e.g. 65 gives "A".
            this.ProtSetDisp = ((Char)protSet).ToString();
            this.Bank = bank;
            this.Number = number;
        }

        public FieldPairIdentBase(IFieldPairIdent fieldPairIdent)
        {
            // A null source leaves every property at its default, and EncodedName is not copied.
            if (fieldPairIdent != null)
            {
                m_id = fieldPairIdent.Id;
                m_name = fieldPairIdent.Name;
                ProtSet = fieldPairIdent.ProtSet;
                ProtSetDisp = fieldPairIdent.ProtSetDisp;
                Bank = fieldPairIdent.Bank;
                Number = fieldPairIdent.Number;
                NumberDisp = fieldPairIdent.NumberDisp;
            }
        }

        public FieldPairIdentBase() { }

        public virtual bool Equals(IFieldPairIdent other)
        {
            bool eq = false;
            if (other != null)
            {
                // Only the three keys count; Id, Name and the display strings are ignored.
                if (ProtSet == other.ProtSet && Bank == other.Bank && Number == other.Number)
                    eq = true;
            }
            return eq;
        }

        public virtual int CompareTo(object obj)
        {
            var pairIdentBase = obj as IFieldPairIdent;
            // Null or non-IFieldPairIdent objects sort before this one.
            if (pairIdentBase == null)
                return 1;

            if (ProtSet > pairIdentBase.ProtSet)
                return 1;
            else if (ProtSet == pairIdentBase.ProtSet)
            {
                if (Bank > pairIdentBase.Bank)
                    return 1;
                else if (Bank == pairIdentBase.Bank)
                {
                    // The bytes widen to int, so the result lies in -255..255; e.g. 3 against 7
                    // gives -4.
                    return Number - pairIdentBase.Number;
                }
            }
            // Reached when ProtSet is smaller, or equal with a smaller Bank.
            return -1;
        }

        public override String ToString()
        {
            // With ProtSetDisp "A", no NumberDisp, Bank 2 and Number 5, this returns "A2.5".
            if (!String.IsNullOrEmpty(ProtSetDisp) && !String.IsNullOrEmpty(NumberDisp))
                return ProtSetDisp + NumberDisp;
            else
                return String.Format("{0}{1}.{2}", ProtSetDisp, Bank, Number);
        }
    }
}
