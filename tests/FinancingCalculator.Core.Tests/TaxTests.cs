/*
 * Checks SalaryTaxCalculator on monthly pretax amounts, and SalaryCaulator on turning a tax back
 * into a pretax amount. The reverse cases mirror the forward ones.
 */
using FinancingCalculator.Core.Tax;
using Xunit;

namespace FinancingCalculator.Core.Tests
{
    public class TaxTests
    {
        /// <summary>
        /// Nothing at or under 3500; a bracket's top stays in that bracket; the top bracket is open.
        /// </summary>
        [Theory]
        [InlineData(8000, 345)]
        [InlineData(3000, 0)]
        [InlineData(3500, 0)]
        [InlineData(5000, 45)]
        [InlineData(100000, 29920)]
        public void SalaryTaxCalculator_GivesMonthlyTax(decimal pretax, decimal tax)
        {
            ITaxCalculator calculator = new SalaryTaxCalculator();

            Assert.Equal(tax, calculator.Calculate(pretax));
        }

        [Theory]
        [InlineData(345, 8000)]
        [InlineData(0, 3500)]
        [InlineData(45, 5000)]
        [InlineData(29920, 100000)]
        public void SalaryCaulator_GivesPretaxBack(decimal tax, decimal pretax)
        {
            Assert.Equal(pretax, new SalaryCaulator().Calculate(tax));
        }
    }
}
