/*
 * Picks a deposit interest strategy from DepositInfo.DepositType and returns that strategy's
 * result; each call builds a new strategy object.
 */
namespace FinancingCalculator.Core.Deposit
{
    public static class DepositCalculator
    {
        public static DepositInterest Calculate(DepositInfo depositInfo)
        {
            var calc = GetDeposit(depositInfo.DepositType);
            return calc.Calculate(depositInfo);
        }

        private static IDeposit GetDeposit(DepositType depositType)
        {
            switch (depositType)
            {
                case DepositType.FromZero:
                    return new FromZero();
                case DepositType.ToZero:
                    return new ToZero();
                // Lump, Current and any value not listed all fall through to the Lump class.
                default:
                case DepositType.Current:
                    return new Lump();
            }
        }
    }
}
