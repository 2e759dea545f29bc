/*
 * Each deposit type implements this strategy contract, and DepositCalculator chooses among them.
 */
namespace FinancingCalculator.Core.Deposit
{
    public interface IDeposit
    {
        DepositInterest Calculate(DepositInfo depositInfo);
    }
}
