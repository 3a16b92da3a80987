// Stand-in for the Google Play billing plugin. It answers unpaid: nothing is ever bought.
public class GoogleIAB
{
	public static void purchaseProduct(string sku)
	{
		System.Console.WriteLine("GoogleIAB: purchase of " + sku + " asked for; not paid, nothing credited");
	}
}
