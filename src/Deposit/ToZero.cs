/*
 * Splits Amount into equal withdrawals. The result's Amount is one withdrawal, and Interest is the
 * total over all withdrawals.
 */
namespace FinancingCalculator.Core.Deposit
{
    public class ToZero : IDeposit
    {
        public DepositInterest Calculate(DepositInfo depositInfo)
        {
            // Example: Days 90, Years 1, Amount 12000 and YearRate 2.4 give months 3 and 4
            // withdrawals of 3000. Interest is 7500*12*0.002 = 180.00.
            var months = depositInfo.Days / 30;
            // 整存整取月份
            var saveMonths = depositInfo.Years * 12 / months;
            // 月本金数
            var principal = depositInfo.Amount / saveMonths;
            // 月息率
            var rate = depositInfo.YearRate / 12 / 100;
            // 取得利息
            var interest = decimal.Round((depositInfo.Amount + principal) / 2 * saveMonths * months * rate, 2);

            return new DepositInterest()
            {
                Amount = decimal.Round(principal, 2),
                Interest = interest
            };
        }
    }
}
