/*
 * Builds an equal-installment schedule. A fixed monthly amount comes from the annuity formula,
 * interest is charged on the balance before each payment, and the rest of the payment goes to
 * principal. tempRate remembers the monthly rate that monthAmount was computed for. The amount is
 * recomputed, from the current balance and remaining months, only when GetMonthRate returns a
 * different rate.
 */
using System;
using System.Collections.Generic;

namespace FinancingCalculator.Core.Loan
{
    public class Equivalent : Calculator
    {
        public override Repayment Calculate(LoanInfo loanInfo)
        {
            Repayment repayment = new Repayment
            {
                LoanInfo = loanInfo
            };

            List<MonthItem> monthItems = new List<MonthItem>();

            decimal principal = 0m;  // 本金
            decimal cumulativeRepayment = 0m;  // 累计还款
            decimal cumulativeInterest = 0m;  // 累计利息


            decimal monthRate;  // 月利率
            // Starts at -1 so that the first month always computes monthAmount.
            decimal tempRate = -1.0m;  // 临时利率
            decimal monthAmount = -1.0m;  // 每月还款额

            DateTime repayDate = loanInfo.StartDate;  // 首次还款日期
            decimal loanBalance = loanInfo.TotalLoan;  // 贷款余额
            decimal rate = loanInfo.Rate.GetRate(loanInfo.LoanType);  // 贷款年利率
            int day = repayDate.Day;  // 还款日
            int months = loanInfo.RepayMonths;

            while (months >= 1)
            {
                // 计算月利率rate
                monthRate = GetMonthRate(repayDate, loanInfo.RepayMonths, rate);

                // 本月利息Interest
                decimal interest = this.Round(loanBalance * monthRate);

                //本月还款额
                if (tempRate != monthRate)
                {
                    // The assignment inside the argument list records the rate that was used;
                    // without it the amount would be recomputed every month.
                    monthAmount = this.GetMonthAmount(loanBalance, tempRate = monthRate, months); //计算月还款额
                }

                // 本月本金
                principal = monthAmount - interest;

                //贷款余额
                loanBalance = loanBalance - principal;

                // Rounding drift is moved into principal and out of interest. The last payment
                // therefore still equals monthAmount, and the balance ends at zero.
                if (months == 1 && loanBalance != 0.00m)
                {
                    principal += loanBalance;
                    interest -= loanBalance;
                    loanBalance = 0.00m;
                }

                // 累计还款
                cumulativeRepayment += monthAmount;

                // 累计利息
                cumulativeInterest += interest;

                monthItems.Add(new MonthItem
                {
                    Period = loanInfo.RepayMonths - months + 1,
                    RepayDate = repayDate,
                    Principal = principal,
                    Interest = interest,
                    TotalRepayment = monthAmount,
                    LoanBalance = loanBalance,
                    CumulativeRepayment = cumulativeRepayment,
                    CumulativeInterest = cumulativeInterest,
                });

                months--;

                //计算下个还款日
                repayDate = NextMonth(repayDate, day);
            }

            MonthItem lastItem = monthItems[monthItems.Count - 1];
            repayment.TotalInterest = lastItem.CumulativeInterest;
            repayment.TotalRepayment = lastItem.CumulativeRepayment;
            repayment.MonthItems = monthItems;

            return repayment;
        }

        #region 得到每月等额还款额 MonthAmount(月还款额)
        /// <summary>
        /// 得到每月等额还款额
        /// </summary>
        /// <param name="balance">本金</param> 
        /// <param name="monthRate">月利率</param>
        /// <param name="months">期数</param>
        /// <returns>每月等额还款额</returns>
        private Decimal GetMonthAmount(Decimal balance, Decimal monthRate,
            int months)
        {
            var monthRateDouble = (double)monthRate;
            // Math.Pow works on double, so the rate makes a round trip through double. Example:
            // 10000 over 12 months at 12% a year gives r = 0.01, pow about 1.126825 and 888.49 a
            // month, with first-month interest 100.00. A zero rate gives 0/0 = NaN, and casting
            // NaN to decimal throws OverflowException.
            var pow = Math.Pow(1.0 + monthRateDouble, months);
            var result = (Double)balance * monthRateDouble * pow / (pow - 1.0);

            return Round((Decimal)result);
        }
        #endregion
    }
}
