/*
 * Binds one parameter path to its schema entry in the container's layout, and to a parameter class
 * built from the selected value reference. The constructor resolves the XmlParameter and its
 * template by meta path, then assigns ValueReference. Whenever that reference changes, its
 * internal setter rebuilds m_ParameterClass. ReadOnly and UseEncValue are answered by that
 * parameter class. Names, help IDs, display order and the decision flag come from the schema entry
 * and the container's strings.
 */
using System;
using Telnelin.Common.Collection;
using Telnelin.Parameter.Serialized;
using Telnelin.Parameter.Resolver;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	/// <summary>
	/// A BaseParameter
	/// </summary>
	public class BaseParameter : IBaseParameter, IHelpAccess
	{
		private IParameterContainer m_Container;
		private XmlParameterTemplate m_ParameterTemplate;
		private XmlParameter m_Parameter;
		private IParameterClass m_ParameterClass;
		private ParameterPath m_ID;

		private XmlValueReference m_XmlValueReference;
		public XmlValueReference ValueReference
		{
			get
			{
				return m_XmlValueReference;
			}
			// Nur intern wechsel noetig.
			internal set
			{
				// Setting the same reference again does not rebuild the parameter class; a
				// different reference always does, so ParameterClass follows the current
				// reference.
				if (!value.Equals(m_XmlValueReference))
				{
					m_XmlValueReference = value;
					UpdateParameterClass();
				}
			}
		}

		#region Constructors...

		public BaseParameter(IParameterContainer container,
			String id, XmlValueReference valueReference)
		{
			// InitParameter must run first, because the default case below reads
			// m_Parameter.ValueReferences, which exists only after the schema lookup.
			InitParameter(container, id);

			if (valueReference == null)
			{
				// Default-Behandlung...
				ValueReference = Arrays.Find(m_Parameter.ValueReferences,
					MatchValueReference.Create("*"));
			}
			else
			{
				ValueReference = valueReference;
			}
		}

		private void InitParameter(IParameterContainer container, string id)
		{
			m_Active = false;

			// Parameter-ID ist immer abgeschlossen.
			m_ID = ParameterPath.CreateFromPathItem(id);

			// ParameterContainer...
			m_Container = container;

			// SchemaElement abrufen
			m_Parameter = m_Container.XmlParameterLayout.FastFind<XmlParameter>(
				PathTool.ToMetaPath(this.ID));
			// A path with no schema entry fails here, so every constructed instance has a non-null
			// m_Parameter.
			if (m_Parameter == null)
			{
				throw new Exception(string.Format("Parameter schema '{0}' for '{1}' unknown.",
					PathTool.ToMetaPath(this.ID), id));
			}

			// XmlParameterTemplate
			m_ParameterTemplate = m_Container.XmlParameterLayout.FastFind<XmlParameterTemplate>(m_Parameter.Template);
		}

		private void UpdateParameterClass()
		{
			// The class is built from the value template named by the current reference, and the
			// factory gets a lookup holding both the container and this parameter.
			m_ParameterClass = ParameterClassFactory.Create(
				m_Container.XmlParameterLayout.FastFind<XmlValueTemplate>(m_XmlValueReference.Template),
				Lookups.Fixed(new object[] { m_Container, this }));
		}

		#endregion

		#region IBaseParameter Member...

		public ParameterPath ID
		{
			get { return m_ID; }
		}

		public override string ToString()
		{
			return Name;
		}

		public string TemplateName
		{
			get { return m_Container.GetString(m_Parameter.ID); }
		}

		public string Name
		{
			get { return TextResolver.Parse(TemplateName, m_ID); }
		}

		public IParameterClass ParameterClass
		{
			get { return m_ParameterClass; }
		}

		protected Boolean m_Active;
		public virtual Boolean Active
		{
			get { return m_Active; }
			// On this class the setter always throws; m_Active is protected so a derived class can
			// assign it, and InitParameter sets it to false.
			internal set { throw new NotSupportedException(); }
		}

		public virtual Boolean DecisionParameter
		{
			get { return m_Parameter.DecisionParameter; }
		}

		public IParameterContainer ParameterContainer
		{
			get { return m_Container; }
		}

		public Boolean ReadOnly
		{
			get { return ParameterClass.ReadOnly; }
		}

		public Boolean UseEncValue
		{
			get { return ParameterClass.UseEncValue; }
		}

		public string HelpID
		{
			get { return HelpAccessTool.CreateHelpID(m_ParameterTemplate.HelpAccess, m_Parameter.ID); }
		}

		public string QuickHelpID
		{
			get { return HelpAccessTool.CreateQuickHelpID(m_ParameterTemplate.HelpAccess, m_Parameter.ID); }
		}

		public Int32 DisplayOrder
		{
			get { return m_Parameter.DisplayOrder; }
		}

		#endregion
	}
}
