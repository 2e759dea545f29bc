namespace FinancingCalculator.Core.Tax
{
    /// <summary>
    /// One bracket of the salary tax table; Balance is subtracted from taxable income times Rate.
    /// </summary>
    public class SalaryTaxRate
    {
        /// <summary>
        /// 等级
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 下限
        /// </summary>
        public decimal Low { get; set; }

        /// <summary>
        /// 上限
        /// </summary>
        public decimal High { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public decimal Rate { get; set; }

        /// <summary>
        /// 速算扣除数
        /// </summary>
        public decimal Balance { get; set; }
    }
}
