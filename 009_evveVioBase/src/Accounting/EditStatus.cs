namespace Accounting
{
	/// <summary>
	/// Lives in namespace Accounting, not evveVio.Base. _Neutral is the default, 0.
	/// </summary>
	public enum EditStatus { _Neutral, _New, _Edit, _Delete };
}
