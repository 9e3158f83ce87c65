// Stand-in for the app store's in-app billing (coins bought for money): no payment can be made here, so a purchase answers unpaid; only a test's own call to answerPaid_func makes the next one answer paid.
public static class Billing
{
    private static bool paid_bl;

    /// <summary>For a test only: the next purchase answers paid.</summary>
    public static void answerPaid_func() { paid_bl = true; }

    /// <summary>Asks the store to sell the product; true when it was paid.</summary>
    public static bool Purchase(string productId)
    {
        bool paid = paid_bl;
        paid_bl = false;
        return paid;
    }
}
