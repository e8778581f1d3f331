namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// A filter that gives its condition with parameter placeholders and the parameters' values.
	/// </summary>
	public interface IFilterParameterCollection
	{
		/// <summary>
		/// Gets the parameters, with the filter expression that uses them.
		/// </summary>
		SqlFilterParameterCollection GetParameters();
	}
}
