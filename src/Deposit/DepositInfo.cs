/*
 * Input and output records for the deposit strategies; FromZero and ToZero split Days into whole
 * 30-day months, and only ToZero reads Years.
 */
namespace FinancingCalculator.Core.Deposit
{
    public class DepositInfo
    {
        public DepositType DepositType { get; set; }
        public decimal Amount { get; set; }
        public int Days { get; set; }
        public decimal YearRate { get; set; }
        public int Years { get; set; }
    }

    public class DepositInterest
    {
        public decimal Interest { get; set; }
        public decimal InterestTax { get; set; }
        public decimal Amount { get; set; }
    }
}
