namespace RenleRa.Json
{
	/// <summary>
	/// The kind of object a JSON model holds.
	/// </summary>
	public enum JNObjectType
	{
		BaseClass
	}
}
