namespace Model.Business
{
    /// <summary>
    /// 手持钨灯功率转换结果模型
    /// </summary>
   public class HwBcBsTransResult
    {
        /// <summary>
        /// Converted value in the unit named by HwBcBsTransParam.ResValueUnit.
        /// </summary>
        public float ResValue { get; set; }
    }

    /// <summary>
    /// 手持钨灯功率转换请求模型
    /// </summary>
    public class HwBcBsTransParam
    {
        /// <summary>
        /// 原有量数值
        /// </summary>
        public float OrgValue { get; set; }

        /// <summary>
        /// 原有量单位
        /// </summary>
        public string OrgValueUnit { get; set; }

        /// <summary>
        /// 结果量单位
        /// </summary>
        public string ResValueUnit { get; set; }
    }
}
