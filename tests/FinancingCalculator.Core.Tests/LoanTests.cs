/*
 * Checks CalcuatorHelper.Calculate against hand-worked schedules for a 100000 loan over 12 months
 * at 6% commerce and 4.5% reserved rates. NewLoan builds the shared input, so each test changes
 * only the repayment type, the loan type or the fields it sets afterwards. The tests cover
 * fixed-instalment and fixed-principal schedules, a composite loan, and a zero-month composite
 * loan that must throw.
 */
using System;
using System.Linq;
using FinancingCalculator.Core.Loan;
using Xunit;

namespace FinancingCalculator.Core.Tests
{
    public class LoanTests
    {
        private static LoanInfo NewLoan(RepaymentType repayment, LoanType loanType)
        {
            return new LoanInfo
            {
                Repayment = repayment,
                LoanType = loanType,
                TotalLoan = 100000m,
                RepayMonths = 12,
                Rate = new LoanRate { CommerceRate = 6m, ReservedRate = 4.5m },
                StartDate = new DateTime(2011, 1, 31)
            };
        }

        /// <summary>
        /// Commerce rate, a fixed instalment, the residue moved into the last row and the start day kept.
        /// </summary>
        [Fact]
        public void Equivalent_GivesFixedInstalmentSchedule()
        {
            var repayment = CalcuatorHelper.Calculate(NewLoan(RepaymentType.Equivalent, LoanType.Commerce));

            // At 0.5% a month the instalment is 100000 × 0.005 × 1.005^12 / (1.005^12 − 1) =
            // 8606.64, and twelve such rows give 103279.68.
            Assert.All(repayment.MonthItems, item => Assert.Equal(8606.64m, item.TotalRepayment));
            Assert.Equal(103279.68m, repayment.TotalRepayment);
            Assert.Equal(3279.68m, repayment.TotalInterest);

            var last = repayment.MonthItems.Last();
            Assert.Equal(8563.87m, last.Principal);
            // 42.77 is 8606.64 − 8563.87 rather than 0.5% of the remaining balance, so the last
            // row keeps the fixed instalment and clears the balance.
            Assert.Equal(42.77m, last.Interest);
            Assert.Equal(0m, last.LoanBalance);

            // The first row falls on the start date, and months are counted from the start rather
            // than from the previous row: 28 February is followed by 31 March.
            Assert.Equal(new[] { new DateTime(2011, 1, 31), new DateTime(2011, 2, 28), new DateTime(2011, 3, 31) },
                repayment.MonthItems.Take(3).Select(item => item.RepayDate));
        }

        /// <summary>
        /// Reserved rate, a fixed principal and the rounding residue added to the last principal.
        /// </summary>
        [Fact]
        public void Degression_GivesFixedPrincipalSchedule()
        {
            var repayment = CalcuatorHelper.Calculate(NewLoan(RepaymentType.Degression, LoanType.Reserved));

            // 100000/12 rounds to 8333.33, and the first interest is 100000 × 4.5%/12 = 375.00.
            Assert.Equal(8333.33m, repayment.MonthItems[0].Principal);
            Assert.Equal(375.00m, repayment.MonthItems[0].Interest);
            // The last principal is 100000 − 11 × 8333.33 = 8333.37.
            Assert.Equal(8333.37m, repayment.MonthItems.Last().Principal);
            Assert.Equal(0m, repayment.MonthItems.Last().LoanBalance);
            // Summing the balances from 12/12 down to 1/12 of 100000 gives 650000, and 650000 ×
            // 0.00375 = 2437.50.
            Assert.Equal(102437.50m, repayment.TotalRepayment);
            Assert.Equal(2437.50m, repayment.TotalInterest);
        }

        /// <summary>
        /// TotalLoan is scheduled at the reserved rate and TotalLoan2 at the commerce rate, row by row.
        /// </summary>
        [Fact]
        public void Composited_SumsBothParts()
        {
            var loanInfo = NewLoan(RepaymentType.Equivalent, LoanType.Composited);
            loanInfo.TotalLoan2 = 50000m;

            var repayment = CalcuatorHelper.Calculate(loanInfo);

            Assert.Equal(12, repayment.MonthItems.Count);
            // The reserved part gives 8537.85 a month and the commerce part 4303.32, which sum to
            // 12841.17; twelve rows give 154094.04.
            Assert.Equal(12841.17m, repayment.MonthItems[0].TotalRepayment);
            Assert.Equal(154094.04m, repayment.TotalRepayment);
            Assert.Equal(0m, repayment.MonthItems.Last().LoanBalance);
        }

        [Fact]
        public void Composited_ZeroRepayMonths_Throws()
        {
            var loanInfo = NewLoan(RepaymentType.Equivalent, LoanType.Composited);
            loanInfo.RepayMonths = 0;

            Assert.Throws<ArgumentOutOfRangeException>(() => CalcuatorHelper.Calculate(loanInfo));
        }
    }
}
