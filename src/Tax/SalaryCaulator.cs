/*
 * Inverts SalaryTaxCalculator, turning a tax amount back into the pre-tax salary that produces it.
 */
namespace FinancingCalculator.Core.Tax
{
    public class SalaryCaulator
    {
        /// <summary>
        /// 计算税前工资
        /// </summary>
        /// <param name="tax">个人所得税</param>
        public decimal Calculate(decimal tax)
        {
            SalaryTaxRate rate = this.MatchRate(tax);
            decimal taxSalary = 0.0M;

            if (rate != null)
            {
                // Solves tax = net*Rate - Balance for net. Tax 345 matches band 2, giving
                // (345+105)/0.1 = 4500, which becomes 8000 after adding 3500.
                taxSalary = (tax + rate.Balance) / rate.Rate;
            }

            return taxSalary + 3500;
        }

        /// <summary>
        /// 匹配税率
        /// </summary>
        private SalaryTaxRate MatchRate(decimal tax)
        {
            SalaryTaxRate rate = null;

            foreach (SalaryTaxRate it in SalaryTaxRateTable.Rates)
            {
                if (it.High == decimal.MaxValue)
                {
                    rate = it;
                    break;
                }

                // Maps the band's net-income bounds to tax bounds, so band 2 covers tax from 45 to
                // 345. A tax outside every earlier band, including a negative one, reaches the
                // open-ended band.
                decimal low = it.Low * it.Rate - it.Balance;
                decimal high = it.High * it.Rate - it.Balance;
                if (low <= tax && tax <= high)
                {
                    rate = it;
                    break;
                }
            }

            return rate;
        }
    }
}
