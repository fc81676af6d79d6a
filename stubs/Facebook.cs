// Stand-in for the Facebook SDK's sign-in: no sign-in service here. Signed out until the host's
// `login` command signs the player in.
namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsLoggedIn { get; set; }
	}
}
