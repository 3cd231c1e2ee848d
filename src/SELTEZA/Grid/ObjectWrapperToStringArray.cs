namespace SELTEZA.Grid
{
	/// <summary>
	/// Gives the texts of a column's Excel sub-columns from the wrapped row object.
	/// </summary>
	public delegate string[] ObjectWrapperToStringArray(ObjectWrapper wrap);
}
