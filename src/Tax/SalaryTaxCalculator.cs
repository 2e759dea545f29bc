/*
 * Computes tax on pretax minus 3500 using its band. For example, 8000 gives 4500*0.1-105 = 345,
 * and 3500 or less finds no band and returns 0.
 */
namespace FinancingCalculator.Core.Tax
{
    public class SalaryTaxCalculator : ITaxCalculator
    {
        public decimal Calculate(decimal pretax)
        {
            decimal netSalary = pretax - 3500;
            SalaryTaxRate rate = SalaryTaxRateTable.GetRate(netSalary);
            decimal tax = 0.0M;

            if (rate != null)
            {
                tax = netSalary * rate.Rate - rate.Balance;
            }
            return tax;
        }
    }
}
