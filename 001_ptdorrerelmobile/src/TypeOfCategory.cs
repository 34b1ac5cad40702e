namespace pt.dorrerel.mobile
{
	/// <summary>
	/// Screen types of the store's promotion screens. Campaign is 5: BaseFragmentActivity.ShowData
	/// routes a campaign cell by its own type and link.
	/// </summary>
	public enum TypeOfCategory
	{
		Campaign = 5
	}
}
