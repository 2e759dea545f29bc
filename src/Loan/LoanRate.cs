/*
 * Holds the annual percentage rates for both loan kinds. The schedule calculators read the rate
 * matching their LoanType through GetRate.
 */
using System;

namespace FinancingCalculator.Core.Loan
{
    public class LoanRate
    {
        /// <summary>
        /// 商贷利率
        /// </summary>
        public decimal CommerceRate { get; set; }

        /// <summary>
        /// 公积金利率
        /// </summary>
        public decimal ReservedRate { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 获取利率
        /// </summary>
        /// <param name="loanType">种类</param>
        public decimal GetRate(LoanType loanType)
        {
            // Composited and any unknown type return 0. Composited never asks for its own rate,
            // because it first splits into Reserved and Commerce copies.
            switch (loanType)
            {
                case LoanType.Commerce:
                    return this.CommerceRate;
                case LoanType.Reserved:
                    return this.ReservedRate;
                case LoanType.Composited:
                    return 0;
                default:
                    return 0;
            }
        }

        public override string ToString()
        {
            // Shows the reserved rate first, then the commerce rate.
            return string.Format("*当前利率：公积金={0} 商业={1} ", this.ReservedRate, this.CommerceRate);
        }
    }
}
