/*
 * Runs the deposit, loan and tax calculators on fixed inputs and writes their results to the
 * console. It reads no input and returns nothing. Main builds each input object and passes it to
 * PrintDeposit or PrintLoan, which call the static calculators and format the results. The tax
 * part calls SalaryTaxCalculator through ITaxCalculator, then feeds that tax into SalaryCaulator
 * to get a pretax amount back.
 */
using System;
using FinancingCalculator.Core.Deposit;
using FinancingCalculator.Core.Loan;
using FinancingCalculator.Core.Tax;

namespace FinancingCalculator.Example
{
    /// <summary>
    /// Calls each calculator of the library once and prints its result.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // These deposits use the same inputs as DepositTests, so the printed figures should
            // match that file's expected values, for example 9.00 interest on the current deposit.
            PrintDeposit(new DepositInfo { DepositType = DepositType.Current, Amount = 10000m, YearRate = 0.36m, Days = 90 });
            PrintDeposit(new DepositInfo { DepositType = DepositType.FromZero, Amount = 1000m, YearRate = 2.85m, Days = 360 });
            PrintDeposit(new DepositInfo { DepositType = DepositType.ToZero, Amount = 12000m, YearRate = 2.85m, Years = 1, Days = 90 });

            // One LoanRate instance is shared by all three loans, and the loan type decides which
            // of its two rates applies.
            var rate = new LoanRate { CommerceRate = 6m, ReservedRate = 4.5m };
            Console.WriteLine(rate);
            // Only this first loan prints its monthly rows; the other two print totals only.
            PrintLoan(new LoanInfo { Repayment = RepaymentType.Equivalent, LoanType = LoanType.Commerce, TotalLoan = 100000m, RepayMonths = 12, Rate = rate, StartDate = new DateTime(2011, 1, 31) }, true);
            PrintLoan(new LoanInfo { Repayment = RepaymentType.Degression, LoanType = LoanType.Reserved, TotalLoan = 100000m, RepayMonths = 12, Rate = rate, StartDate = new DateTime(2011, 1, 31) }, false);
            PrintLoan(new LoanInfo { Repayment = RepaymentType.Equivalent, LoanType = LoanType.Composited, TotalLoan = 100000m, TotalLoan2 = 50000m, RepayMonths = 12, Rate = rate, StartDate = new DateTime(2011, 1, 31) }, false);

            ITaxCalculator taxCalculator = new SalaryTaxCalculator();
            var tax = taxCalculator.Calculate(8000m);
            Console.WriteLine("Tax on 8000: {0}", tax);
            // The tax worked out from 8000 is passed to SalaryCaulator, which goes the other way,
            // so this line should show 8000 again.
            Console.WriteLine("Pretax for tax {0}: {1}", tax, new SalaryCaulator().Calculate(tax));
        }

        private static void PrintDeposit(DepositInfo depositInfo)
        {
            var result = DepositCalculator.Calculate(depositInfo);
            Console.WriteLine("{0}: Interest {1}, Amount {2}", depositInfo.DepositType, result.Interest, result.Amount);
        }

        private static void PrintLoan(LoanInfo loanInfo, bool withRows)
        {
            var repayment = CalcuatorHelper.Calculate(loanInfo);
            if (withRows)
            {
                foreach (var item in repayment.MonthItems)
                {
                    Console.WriteLine("{0,2} {1:yyyy-MM-dd} {2,9} {3,7} {4,9} {5,10}", item.Period, item.RepayDate, item.Principal, item.Interest, item.TotalRepayment, item.LoanBalance);
                }
            }
            Console.WriteLine("{0} {1}: TotalRepayment {2}, TotalInterest {3}", loanInfo.Repayment, loanInfo.LoanType, repayment.TotalRepayment, repayment.TotalInterest);
        }
    }
}
