/*
 * Contract for turning a pre-tax amount into the tax owed on it.
 */
namespace FinancingCalculator.Core.Tax
{
    public interface ITaxCalculator
    {
        decimal Calculate(decimal pretax);
    }
}
