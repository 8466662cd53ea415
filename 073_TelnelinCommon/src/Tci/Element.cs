using System;

namespace Telnelin.Common.Tci
{
    /// <summary>
    /// A named element. The single-argument constructor also uses the id as the display text.
    /// </summary>
    public class Element : Collection.IIdentifyable
    {
        public Element(String id) : this(id, id) { }

        public Element(String id, String text)
        {
            ID = id;
            m_Text = text;
        }

        private string m_Text;

        public String Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
                // ID is filled from Text only while ID is empty, so a Text change never moves an
                // ID that is already set.
                if (String.IsNullOrEmpty(ID))
                {
                    ID = m_Text;
                }
            }
        }

        public virtual bool ReadOnly
        {
            get { return true; }
        }

        public override string ToString()
        {
            // May return null when the text is null.
            return Text;
        }

        public string ID { get; private set; }

        public virtual String Description { get; protected set; }
    }
}
