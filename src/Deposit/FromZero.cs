/*
 * Computes simple interest for Amount deposited once a month over Days/30 months, using integer
 * division.
 */
namespace FinancingCalculator.Core.Deposit
{
    /// <summary>
    /// 零存整取
    /// </summary>
    public class FromZero : IDeposit
    {
        public DepositInterest Calculate(DepositInfo depositInfo)
        {
            var savemonths = depositInfo.Days / 30;
            // The weight adds up the months each deposit earns, n(n+1)/2. Days 360 gives 12 months
            // and weight 78, so Amount 100 at YearRate 3 earns 100*78*0.0025 = 19.50 and totals
            // 1219.50.
            var weight = (savemonths + 1) / 2.0m * savemonths;
            var rate = depositInfo.YearRate / 12 / 100;

            var interest = decimal.Round(depositInfo.Amount * weight * rate, 2);
            var amount = decimal.Round(depositInfo.Amount * savemonths + interest, 2);

            return new DepositInterest()
            {
                Interest = interest,
                Amount = amount
            };
        }
    }
}
