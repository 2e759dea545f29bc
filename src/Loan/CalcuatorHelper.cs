/*
 * Routes a loan to its calculator. Composite loans go to a new Composited, which splits the loan
 * and calls back here; all other loans use a shared instance keyed by RepaymentType.
 */
using System.Collections.Generic;

namespace FinancingCalculator.Core.Loan
{
    public static class CalcuatorHelper
    {
        static Dictionary<RepaymentType, Calculator> calculators = new Dictionary<RepaymentType, Calculator>();

        static CalcuatorHelper()
        {
            calculators.Add(RepaymentType.Equivalent, new Equivalent());
            calculators.Add(RepaymentType.Degression, new Degression());
        }

        public static Repayment Calculate(LoanInfo loanInfo)
        {
            Calculator calculator = null;

            if (loanInfo.LoanType == LoanType.Composited)
                calculator = new Composited();
            else
                calculator = calculators[loanInfo.Repayment];

            return calculator.Calculate(loanInfo);
        }
    }
}
