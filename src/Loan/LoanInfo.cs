/*
 * Loan input record. For a composite loan, TotalLoan is the reserved part and TotalLoan2 is the
 * commerce part; only Composited reads TotalLoan2.
 */
using System;

namespace FinancingCalculator.Core.Loan
{
    public class LoanInfo
    {
        public RepaymentType Repayment { get; set; }

        public LoanType LoanType { get; set; }

        public decimal TotalLoan { get; set; }

        public decimal TotalLoan2 { get; set; }

        public int RepayMonths { get; set; }

        public LoanRate Rate { get; set; }

        public DateTime StartDate { get; set; }

        public LoanInfo Clone()
        {
            // Shallow copy, so the clone shares the same Rate object.
            return (LoanInfo)this.MemberwiseClone();
        }
    }
}
