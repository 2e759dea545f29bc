/*
 * Holds seven progressive bands, built once in ascending order, and finds the band for a given net
 * amount. SalaryTaxCalculator looks bands up by net income, while SalaryCaulator scans Rates in
 * order and relies on the last band's High being decimal.MaxValue. Replacing Rates through its
 * public setter changes the results of both calculators.
 */
using System.Collections.Generic;
using System.Linq;

namespace FinancingCalculator.Core.Tax
{
    public class SalaryTaxRateTable
    {
        static SalaryTaxRateTable()
        {
            List<SalaryTaxRate> rates = new List<SalaryTaxRate>();
            // Each Balance keeps the tax continuous at band edges. At 1500, band 1 gives 45 and
            // band 2 gives 150-105 = 45; at 4500, bands 2 and 3 both give 345.
            rates.Add(new SalaryTaxRate
            {
                Level = 1,
                Low = 0m,
                High = 1500m,
                Rate = 0.03m,
                Balance = 0m
            });
            rates.Add(new SalaryTaxRate
            {
                Level = 2,
                Low = 1500m,
                High = 4500m,
                Rate = 0.1m,
                Balance = 105m
            });
            rates.Add(new SalaryTaxRate
            {
                Level = 3,
                Low = 4500m,
                High = 9000m,
                Rate = 0.2m,
                Balance = 555m
            });
            rates.Add(new SalaryTaxRate
            {
                Level = 4,
                Low = 9000m,
                High = 35000m,
                Rate = 0.25m,
                Balance = 1005m
            });
            rates.Add(new SalaryTaxRate
            {
                Level = 5,
                Low = 35000m,
                High = 55000m,
                Rate = 0.3m,
                Balance = 2755m
            });
            rates.Add(new SalaryTaxRate
            {
                Level = 6,
                Low = 55000m,
                High = 80000m,
                Rate = 0.35m,
                Balance = 5505m
            });
            rates.Add(new SalaryTaxRate
            {
                Level = 7,
                Low = 80000m,
                High = decimal.MaxValue,
                Rate = 0.45m,
                Balance = 13505m
            });

            Rates = rates;
        }

        public static List<SalaryTaxRate> Rates { get; set; }

        /// <summary>
        /// 获取税率
        /// </summary>
        /// <param name="netSalary">应纳税额</param>
        public static SalaryTaxRate GetRate(decimal netSalary)
        {
            // Low is exclusive and High is inclusive, so 1500 falls in band 1. A value of 0 or
            // less matches no band and returns null.
            return (from it in Rates where it.Low < netSalary && netSalary <= it.High select it).FirstOrDefault();
        }
    }
}
