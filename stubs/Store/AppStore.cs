// Stand-in for the app store's in-app purchases: no store is reached and nothing is ever paid.
public static class AppStore
{
	// Asks to buy the product; says whether it was paid.
	public static bool Buy (string productId)
	{
		System.Console.WriteLine ("Store: " + productId + " not paid");
		return false;
	}
}
