namespace LorraTec.Fragments.Menu
{
	/// <summary>
	/// Типы элементов бокового меню пользователя
	/// </summary>
	public enum SideMenuItem
	{
		Eula,
		Help,
		Invite,
		Settings,
		SubBuy,
		SubLeft,
		SubDisabled,
		/// <summary>
		/// Not a real page; resolved into SubLeft or SubDisabled when shown.
		/// </summary>
		Subscription
	}
}
