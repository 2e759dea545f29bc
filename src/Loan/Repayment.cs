/*
 * Result of a loan calculation: the input, the totals and one MonthItem per period in payment
 * order. Calculators set both totals from the last item's cumulative values, and Composited sums
 * two results field by field.
 */
using System;
using System.Collections.Generic;

namespace FinancingCalculator.Core.Loan
{
    public class Repayment
    {
        public LoanInfo LoanInfo { get; set; }

        public decimal TotalRepayment { get; set; }

        public decimal TotalInterest { get; set; }

        public IList<MonthItem> MonthItems { get; set; }
    }

    /// <summary>
    /// Each item's LoanBalance is the balance after that month's payment, so the last item's
    /// balance is 0.
    /// </summary>
    public class MonthItem
    {
        /// <summary>
        /// Counts from 1 up to RepayMonths.
        /// </summary>
        public int Period { get; set; }
        public DateTime RepayDate { get; set; }

        /// <summary>
        /// 本月应还本金
        /// </summary>
        public decimal Principal { get; set; }

        /// <summary>
        /// 本月应还利息
        /// </summary>
        public decimal Interest { get; set; }

        /// <summary>
        /// 本月应还本息合计
        /// </summary>
        public decimal TotalRepayment { get; set; }

        /// <summary>
        /// 本月剩余本金
        /// </summary>
        public decimal LoanBalance { get; set; }

        /// <summary>
        /// 累计还款额
        /// </summary>
        public decimal CumulativeRepayment { get; set; }

        /// <summary>
        /// 累计还款利息
        /// </summary>
        public decimal CumulativeInterest { get; set; }
    }
}
