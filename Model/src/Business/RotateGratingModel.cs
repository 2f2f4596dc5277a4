namespace Model.Business
{
    /// <summary>
    /// 旋转光栅机型计算波长，分辨率返回结果模型
    /// </summary>
    public class RotateGratingComputeResult
    {
        /// <summary>
        ///光栅密度
        /// </summary>
        public float Grating { get; set; }
        /// <summary>
        /// 波长宽度
        /// </summary>
        public float WaveWidth { get; set; }

        /// <summary>
        /// 建议狭缝宽度
        /// </summary>
        public float  Slit_Suggest { get; set; }

        /// <summary>
        /// 理论计算分辨率
        /// </summary>
        public float Resolution_Ratio_Theory { get; set; }

        /// <summary>
        /// 开始实际计算分辨率
        /// </summary>
        public float Resolution_Ratio_Real_Start { get; set; }

        /// <summary>
        /// 结束实际计算分辨率
        /// </summary>
        public float Resolution_Ratio_Real_End { get; set; }

        /// <summary>
        /// 返回建议pn
        /// </summary>
        public string PN_Suggest { get; set; }

    }

    /// <summary>
    /// 旋转光栅机型计算波长分辨率请求模型
    /// </summary>
    public class RotateGratingComputeParam
    {
        /// <summary>
        /// 当前系统PN
        /// </summary>
        public string PN { get; set; }

        /// <summary>
        /// 当前系统要求的分辨率要求
        /// </summary>
        public float Resolution_Ratio { get; set; }

    }
}
