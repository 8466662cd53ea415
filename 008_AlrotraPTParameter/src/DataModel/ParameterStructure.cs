/*
 * Groups parameter items into a tree node that is read from XML elements. Registration goes
 * depth-first: the structure registers itself through the base class and then registers each child
 * with itself as owner. An identifier can be built by joining the category strings of the
 * enclosing structures, working outward through Parent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Alrotra.PT.Parameter.DataModel
{
    [XmlType("STRUCTURE")]
    public class ParameterStructure : ParameterItem
    {
        #region Fields

	    private Collection<ParameterItem> _children;
	    private int _size;
        private string _category;
		private string _subCategory;
	    #endregion

        #region Construction

	    public ParameterStructure()
		    : this(string.Empty)
	    {
	    }

	    public ParameterStructure(string name)
		    : base(name)
	    {
	    }

	    #endregion


	    #region Properties

	    /// <summary>
	    /// Each XML element name selects the concrete item type to create, so one Children
	    /// collection can hold structures, numeric, selection, string and bit parameters mixed
	    /// together.
	    /// </summary>
	    [XmlElement(ElementName="STRUCTURE",Type = typeof(ParameterStructure))]
        [XmlElement(ElementName="BYTE",Type = typeof(ByteParameter))]
        [XmlElement(ElementName="BYTE_SELECTION",Type = typeof(ByteSelection))]
        [XmlElement(ElementName="WORD",Type = typeof(WordParameter))]
        [XmlElement(ElementName="WORD_SELECTION",Type = typeof(WordSelection))]
        [XmlElement(ElementName="DWORD",Type = typeof(DWordParameter))]
        [XmlElement(ElementName="DWORD_SELECTION",Type = typeof(DWordSelection))]
        [XmlElement(ElementName="CHARACTER",Type = typeof(CharacterParameter))]
        [XmlElement(ElementName="CHARACTER_SELECTION",Type = typeof(CharacterSelection))]
        [XmlElement(ElementName="STRING",Type= typeof(StringParameter))]
        [XmlElement(ElementName="BIT",Type= typeof(BitParameter))]
        public Collection<ParameterItem> Children
        {
            get { return _children; }
            set { _children = value; }
        }

        [XmlAttribute("maincategory")]
        public string MainCategory
        {
            get { return _category; }
            set { _category = value; }
        }

		[XmlAttribute("subcategory")]
        public string SubCategory
        {
            get { return _subCategory; }
            set { _subCategory = value; }
        }

		[XmlAttribute("size")]
		public string SizeString
		{
			get { return Alrotra.PT.Parameter.DataModel.ConfigItem.ConvertValueToString(this.Size); }
			// The attribute is read as hexadecimal, for example "1A" gives 26. A string that is
			// not hex throws here, because no exception is caught.
			set { this.Size = Convert.ToInt16(value, 16); }
		}

		[XmlIgnore]
		public int Size
		{
			get
			{
				// Size is recomputed from the child count on every read, so a value stored through
				// the setter or SizeString is overwritten. For example, three children always
				// yield 3, and a null Children yields 0.
				_size = Children == null ? 0 : Children.Count;
				return _size;
			}
			set { _size = value; }
		}
        #endregion

        #region Methods

	    /// <summary>
	    /// The base registration runs first, then each child is registered with this structure as
	    /// owner, which makes the structure the child's parent. Children must not be null.
	    /// </summary>
	    public override void Register(Dictionary<string, ParameterItem> dictionary, ParameterItem owner)
	    {
		    base.Register(dictionary, owner);

		    foreach (ParameterItem item in Children)
		    {
				item.Register(dictionary, this);
		    }
	    }
		
		public override string TypeString()
        {
            return "ParameterStruct";
        }
		
		/// <summary>
		/// Recursion climbs through the parent structures first, so their categories come first in
		/// the string. SubCategory takes precedence over MainCategory. For example, a parent with
		/// main category "A" and a child with sub category "B" gives "AB". If neither category is
		/// set, idString keeps the value the caller passed in.
		/// </summary>
		public void GetIdString(ref string idString)
		{
			string parentIdString = string.Empty;
			if (Parent is ParameterStructure)
			{
				(Parent as ParameterStructure).GetIdString(ref parentIdString);
			}

			if (SubCategory != null)
			{
				idString = string.Format("{0}{1}", parentIdString, SubCategory);
			}
			else if (MainCategory != null)
			{
				idString = string.Format("{0}{1}", parentIdString, MainCategory);
			}
		}

        #endregion
    }
}
