/*
 * Checks DepositCalculator.Calculate for its three deposit rules, using fixed inputs and
 * hand-worked Interest and Amount values. It also covers an error case where a ToZero period is
 * under 30 days.
 */
using System;
using FinancingCalculator.Core.Deposit;
using Xunit;

namespace FinancingCalculator.Core.Tests
{
    public class DepositTests
    {
        /// <summary>
        /// Current, Lump and any undefined value all take the current-savings rule.
        /// </summary>
        [Theory]
        [InlineData(DepositType.Current)]
        [InlineData(DepositType.Lump)]
        [InlineData((DepositType)99)]
        public void CurrentSavings_GivesSimpleInterest(DepositType depositType)
        {
            var result = DepositCalculator.Calculate(new DepositInfo { DepositType = depositType, Amount = 10000m, YearRate = 0.36m, Days = 90 });

            // 10000 × 0.36% × 90/360 = 9.00, so the expected value fits a percentage rate over a
            // 360-day year.
            Assert.Equal(9.00m, result.Interest);
            Assert.Equal(10009.00m, result.Amount);
        }

        [Fact]
        public void FromZero_SumsMonthlyDeposits()
        {
            var result = DepositCalculator.Calculate(new DepositInfo { DepositType = DepositType.FromZero, Amount = 1000m, YearRate = 2.85m, Days = 360 });

            // Twelve monthly deposits of 1000 earn 2.85%/12 for 12, 11, … down to 1 months: 1000 ×
            // 0.002375 × 78 = 185.25.
            Assert.Equal(185.25m, result.Interest);
            Assert.Equal(12185.25m, result.Amount);
        }

        [Fact]
        public void ToZero_SplitsLumpIntoWithdrawals()
        {
            var result = DepositCalculator.Calculate(new DepositInfo { DepositType = DepositType.ToZero, Amount = 12000m, YearRate = 2.85m, Years = 1, Days = 90 });

            // Four 90-day withdrawals of 12000/4 = 3000 each. Interest on balances of 12000, 9000,
            // 6000 and 3000 at 2.85%/4 is 30000 × 0.007125 = 213.75.
            Assert.Equal(3000.00m, result.Amount);
            Assert.Equal(213.75m, result.Interest);
        }

        [Fact]
        public void ToZero_UnderThirtyDays_Throws()
        {
            var depositInfo = new DepositInfo { DepositType = DepositType.ToZero, Amount = 12000m, YearRate = 2.85m, Years = 1, Days = 29 };

            // The failure is expected as a DivideByZeroException rather than an argument error.
            Assert.Throws<DivideByZeroException>(() => DepositCalculator.Calculate(depositInfo));
        }
    }
}
