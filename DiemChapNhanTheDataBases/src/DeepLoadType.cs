namespace DiemChapNhanThe.Data
{
	/// <summary>
	/// Which relations a deep load follows.
	/// </summary>
	public enum DeepLoadType
	{
		/// <summary>Only the relations whose type is in the child types.</summary>
		IncludeChildren,
		/// <summary>Every relation but those whose type is in the child types.</summary>
		ExcludeChildren
	}
}
