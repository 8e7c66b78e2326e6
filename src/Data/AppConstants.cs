namespace LorraTec.Data
{
    /// <summary>
    /// Constants shared across the app.
    /// </summary>
    public static class AppConstants
    {
        /// <summary>
        /// In-app subscription product ids: one month, six months, one year, in that order.
        /// </summary>
        public static readonly string[] IN_APP_PRODUCTS = { "sub_1_month", "sub_6_months", "sub_12_months" };
    }
}
