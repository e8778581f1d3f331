namespace DiemChapNhanThe.Data
{
	/// <summary>
	/// How a read treats a tracked entity that it finds again.
	/// </summary>
	public enum LoadPolicy
	{
		/// <summary>An entity with pending changes keeps them; an unchanged one takes the row's values.</summary>
		PreserveChanges,
		/// <summary>An entity with pending changes takes the row's values.</summary>
		DiscardChanges
	}
}
