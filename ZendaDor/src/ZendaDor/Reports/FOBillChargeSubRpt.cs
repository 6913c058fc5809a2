namespace ZendaDor.Reports
{
    /// <summary>
    /// Lists the charge lines of the F&amp;O bills (FOBillChargeTrans) that
    /// CashDerFinPortfolioRpt gives it as its DataSource, laid out as the cash bills' charge lines
    /// are.
    /// </summary>
    public class FOBillChargeSubRpt : CashBillChargeSubRpt
    {
    }
}
