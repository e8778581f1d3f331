namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// Marks a child entity property.
	/// </summary>
	public interface IChildEntityProperty
	{
	}
}
