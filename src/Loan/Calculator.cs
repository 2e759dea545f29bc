/*
 * Base class for loan schedule calculators, giving them shared helpers for rates, rounding and
 * payment dates.
 */
using System;

namespace FinancingCalculator.Core.Loan
{
    public abstract class Calculator
    {
        public abstract Repayment Calculate(LoanInfo loanInfo);

        #region Helper

        protected decimal GetMonthRate(DateTime date, int months, decimal rate)
        {
            return rate / 100 / 12;
        }

        protected decimal Round(decimal dec)
        {
            // decimal.Round defaults to banker's rounding, so 2.345 becomes 2.34.
            return decimal.Round(dec, 2);
        }

        /// <summary>
        /// 精确的下期日期
        ///  比如2011-10-08的下月为2011-11-08、
        /// 计算2011-11-31的下月为2011-12-31
        /// 2011-11-29的下月为2011-12-29
        /// 防止因月份的天数不一致，而造成日期变化，该方法能保持前期的日期保持一致
        /// </summary>
        protected DateTime NextMonth(DateTime date, int day)
        {
            // AddMonths clamps to the month end, so Jan 31 gives Feb 28. Passing the first
            // payment's day back in lets the next step give Mar 31 rather than Mar 28.
            date = date.AddMonths(1);
            if (date.Day < day)
            {
                return new DateTime(date.Year, date.Month, Math.Min(day, DateTime.DaysInMonth(date.Year, date.Month)));
            }

            return date;
        }

        #endregion
    }
}
