namespace FinancingCalculator.Core.Deposit
{
    /// <summary>
    /// 存款类型
    /// </summary>
    public enum DepositType
    {
        /// <summary>
        /// 活期 Current
        /// </summary>
        Current = 0,

        /// <summary>
        /// 整存 LumpAmount
        /// </summary>
        Lump = 1,

        /// <summary>
        /// 零存 FromZero
        /// </summary>
        FromZero = 2,

        /// <summary>
        /// 整存零取 ToZero
        /// </summary>
        ToZero = 3
    }
}
