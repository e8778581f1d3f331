namespace DiemChapNhanThe.Data
{
	/// <summary>
	/// Which relations a deep save follows.
	/// </summary>
	public enum DeepSaveType
	{
		/// <summary>Only the relations whose type is in the child types.</summary>
		IncludeChildren,
		/// <summary>Every relation but those whose type is in the child types.</summary>
		ExcludeChildren
	}
}
