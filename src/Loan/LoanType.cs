namespace FinancingCalculator.Core.Loan
{
    /// <summary>
    /// Selects which LoanRate field applies; Composited splits into the other two.
    /// </summary>
    public enum LoanType
    {
        /// <summary>
        /// 商贷
        /// </summary>
        Commerce,

        /// <summary>
        /// 公积金
        /// </summary>
        Reserved,

        /// <summary>
        /// 混合
        /// </summary>
        Composited
    }

    /// <summary>
    /// Keys of the calculator map in CalcuatorHelper.
    /// </summary>
    public enum RepaymentType
    {
        /// <summary>
        /// 等额本息
        /// </summary>
        Equivalent,

        /// <summary>
        /// 等额本金
        /// </summary>
        Degression
    }
}
