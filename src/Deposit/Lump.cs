/*
 * Simple interest on a single Amount over Days, using a 360-day year and no compounding.
 */
namespace FinancingCalculator.Core.Deposit
{
    /// <summary>
    /// 活期
    /// </summary>
    public class Lump : IDeposit
    {
        public DepositInterest Calculate(DepositInfo depositInfo)
        {
            // At YearRate 3.6 the daily rate is 0.0001, so Amount 10000 for 90 days earns 90.00.
            var rate = depositInfo.YearRate / 360 / 100;
            // 不计复利
            var interest = decimal.Round(depositInfo.Amount * rate * depositInfo.Days, 2);

            return new DepositInterest()
            {
                Interest = interest,
                Amount = depositInfo.Amount + interest
            };
        }
    }
}
