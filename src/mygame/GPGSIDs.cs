/*
 * Supplies one leaderboard identifier as a string constant.
 */
namespace mygame
{
	public static class GPGSIDs
	{
		/// <summary>
		/// Const values compile into callers, so rebuild them after changing this.
		/// </summary>
		public const string leaderboard_high_scores = "YOUR_LEADERBOARD_ID";
	}
}
