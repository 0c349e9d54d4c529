// Stand-in for the MiniJSON library: the game only imports its namespace.
namespace MiniJSON {
	public static class Json {
	}
}
