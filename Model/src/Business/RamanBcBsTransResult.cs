namespace Model.Business
{
    /// <summary>
    /// 拉曼钨灯功率和拉曼波数拉曼位移转换结果模型
    /// </summary>
   public class RamanBcBsTransResult
    {
        /// <summary>
        /// Converted value in the unit named by RamanBcBsTransParam.ResValueUnit; it is only as
        /// valid as the formula and coefficient supplied.
        /// </summary>
        public float ResValue { get; set; }
    }

    /// <summary>
    /// 拉曼钨灯功率和拉曼波数拉曼位移转换参数
    /// </summary>
    public class RamanBcBsTransParam
    {
        /// <summary>
        /// 激发波长
        /// </summary>
        public float WaveLength_Ex { get; set; }
        
        /// <summary>
        /// 计算公式
        /// </summary>
        public string Formula { get; set; }

        /// <summary>
        /// 转换系数
        /// </summary>
        public float Coefficient { get; set; }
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
