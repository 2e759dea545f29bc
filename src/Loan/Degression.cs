/*
 * Builds an equal-principal schedule. Each month repays the same rounded share of principal plus
 * interest on the balance left before that payment, so monthly totals fall over time.
 */
using System;
using System.Collections.Generic;

namespace FinancingCalculator.Core.Loan
{
    public class Degression : Calculator
    {
        public override Repayment Calculate(LoanInfo loanInfo)
        {
            Repayment repayment = new Repayment
            {
                LoanInfo = loanInfo
            };
            List<MonthItem> monthItems = new List<MonthItem>();

            var loanBalance = loanInfo.TotalLoan;  // 贷款余额
            var months = loanInfo.RepayMonths;
            DateTime repayDate = loanInfo.StartDate;  // 首次还款日期

            // The share is rounded once, so 100000 over 3 months gives 33333.33 each month and
            // leaves 0.01 for the last month to absorb.
            var principalAmount = this.Round(loanBalance / months);  // 本月还款本金
            decimal cumulativeRepayment = 0.00m;  // 总共还款额计算用到的初始值
            decimal cumulativeInterest = 0.00m;  // 总共还款利息计算用到的初始值

            decimal rate = loanInfo.Rate.GetRate(loanInfo.LoanType);  // 贷款年利率
            int day = repayDate.Day;

            // RepayMonths must be at least 1. With none, monthItems stays empty and the lookup of
            // the last item after the loop throws.
            while (months >= 1)
            {
                // 计算月利率rate
                decimal monthRate = GetMonthRate(repayDate, loanInfo.RepayMonths, rate);

                // 本月应还利息
                decimal interest = Round(loanBalance * monthRate);

                // 本月应还本息合计
                decimal monthTotal = principalAmount + interest;

                // 贷款余额
                loanBalance -= principalAmount;

                // Folds rounding drift, positive or negative, into the last payment so the balance
                // ends at zero. Example for 100000 over 3 months at 12% a year: interest is
                // 1000.00, 666.67 and 333.33, and the last principal becomes 33333.34 with a total
                // of 33666.67.
                if (months == 1 && loanBalance != 0.00m)
                {
                    principalAmount += loanBalance;
                    monthTotal += loanBalance;
                    loanBalance = 0.00m;
                }

                // 累计还款
                cumulativeRepayment += monthTotal;

                // 累计利息
                cumulativeInterest += interest;



                monthItems.Add(new MonthItem
                {
                    Period = loanInfo.RepayMonths - months + 1,
                    RepayDate = repayDate,
                    Principal = principalAmount,
                    Interest = interest,
                    TotalRepayment = monthTotal,
                    LoanBalance = loanBalance,
                    CumulativeRepayment = cumulativeRepayment,
                    CumulativeInterest = cumulativeInterest,
                });

                months--;

                //计算下个还款日
                repayDate = this.NextMonth(repayDate, day);
            }

            var last = monthItems[monthItems.Count - 1];
            repayment.TotalInterest = last.CumulativeInterest;
            repayment.TotalRepayment = last.CumulativeRepayment;
            repayment.MonthItems = monthItems;

            return repayment;
        }
    }
}
