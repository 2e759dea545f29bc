/*
 * Builds a combined-loan schedule by running two separate schedules and adding them period by
 * period. The reserved part uses TotalLoan and ReservedRate, and the commerce part uses TotalLoan2
 * and CommerceRate. Both keep the caller's RepaymentType, RepayMonths and StartDate, so their
 * month lists line up item for item.
 */
using System.Collections.Generic;

namespace FinancingCalculator.Core.Loan
{
    public class Composited : Calculator
    {
        public override Repayment Calculate(LoanInfo loanInfo)
        {
            // Clone is shallow, so both copies share one Rate object, and only value fields are
            // changed here. LoanType must be changed before dispatch, or CalcuatorHelper would
            // route the copy back to Composited.
            var reservedLoan = loanInfo.Clone();
            reservedLoan.LoanType = LoanType.Reserved;
            Repayment reservedRepayment = CalcuatorHelper.Calculate(reservedLoan);

            var commerceLoan = loanInfo.Clone();
            commerceLoan.LoanType = LoanType.Commerce;
            commerceLoan.TotalLoan = loanInfo.TotalLoan2;
            Repayment commerceRepayment = CalcuatorHelper.Calculate(commerceLoan);

            Repayment repayment = new Repayment
            {
                LoanInfo = loanInfo
            };

            repayment.TotalInterest = reservedRepayment.TotalInterest + commerceRepayment.TotalInterest;
            repayment.TotalRepayment = reservedRepayment.TotalRepayment + commerceRepayment.TotalRepayment;

            List<MonthItem> monthItems = new List<MonthItem>();
            // The commerce list is indexed by the reserved count, which relies on both having
            // equal RepayMonths. Period and RepayDate are taken from the reserved item because
            // both schedules share them.
            for (int i = 0; i < reservedRepayment.MonthItems.Count; i++)
            {
                monthItems.Add(new MonthItem
                {
                    Period = reservedRepayment.MonthItems[i].Period,
                    RepayDate = reservedRepayment.MonthItems[i].RepayDate,
                    Principal = reservedRepayment.MonthItems[i].Principal + commerceRepayment.MonthItems[i].Principal,
                    Interest = reservedRepayment.MonthItems[i].Interest + commerceRepayment.MonthItems[i].Interest,
                    TotalRepayment = reservedRepayment.MonthItems[i].TotalRepayment + commerceRepayment.MonthItems[i].TotalRepayment,
                    LoanBalance = reservedRepayment.MonthItems[i].LoanBalance + commerceRepayment.MonthItems[i].LoanBalance,
                    CumulativeRepayment = reservedRepayment.MonthItems[i].CumulativeRepayment + commerceRepayment.MonthItems[i].CumulativeRepayment,
                    CumulativeInterest = reservedRepayment.MonthItems[i].CumulativeInterest + commerceRepayment.MonthItems[i].CumulativeInterest,
                });
            }

            repayment.MonthItems = monthItems;
            return repayment;
        }
    }
}
