namespace Telnelin.Parameter
{
	/// <summary>
	/// What every parameter instance tells about itself, bound to its layout entry; values are
	/// held by IParameter.
	/// </summary>
	public interface IBaseParameter : IHelpAccess
	{
		ParameterPath ID { get; }
		string Name { get; }
		IParameterClass ParameterClass { get; }
		bool Active { get; }
		bool DecisionParameter { get; }
		IParameterContainer ParameterContainer { get; }
		bool ReadOnly { get; }
		bool UseEncValue { get; }
		int DisplayOrder { get; }
	}
}
