using System;
using System.Collections.Generic;

namespace Model.Business
{
    /// <summary>
    /// 固定光栅机型计算波长，分辨率返回结果模型
    /// </summary>
    public class FixGratingComputeResult
    {
        /// <summary>
        ///光栅密度
        /// </summary>
        public float Grating { get; set; }
        /// <summary>
        /// 波长起始值
        /// </summary>
        public float WaveLength_Start { get; set; }
        /// <summary>
        /// 波长终结值
        /// </summary>
        public float WaveLength_End { get; set; }
        /// <summary>
        /// 返回建议pn
        /// </summary>
        public string PN_Suggest { get; set; }

        /// <summary>
        /// 返回说明信息
        /// </summary>
        public string ResultMsg { get; set; }

        /// <summary>
        /// 狭缝匹配项列表
        /// </summary>
        public List<SlitResolutionMapping> ListSlitResolutionMapping = new List<SlitResolutionMapping>();

        /// <summary>
        /// 计算结果标识，0成功，1失败
        /// </summary>
        public int ResultFlag { get; set; } = 0;

    }

    /// <summary>
    /// 固定光栅机型计算波长，分辨率返回结果的狭缝范围
    /// </summary>
    public class SlitResolutionMapping
    {
        /// <summary>
        /// 建议狭缝宽度
        /// </summary>
        public float Slit_Suggest { get; set; }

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
        /// 是否通过
        /// </summary>
        public bool IsPass { get; set; }
    }

    /// <summary>
    /// 固定光栅机型计算波长分辨率请求模型
    /// </summary>
    public class FixGratingComputeParam
    {
        /// <summary>
        /// 当前系统PN
        /// </summary>
        public string PN { get; set; }

        /// <summary>
        /// 当前系统波长起始值
        /// </summary>
        public float WaveLength_Start { get; set; }

        /// <summary>
        ///当前系统波长终结值
        /// </summary>
        public float WaveLength_End { get; set; }

        /// <summary>
        /// 当前系统要求的分辨率要求
        /// </summary>
        public float Resolution_Ratio { get; set; }

        /// <summary>
        /// 是否限制波长区间真实波长小于理论波长
        /// </summary>
        public bool IsLimit { get; set; }

        /// <summary>
        /// 狭缝集合
        /// </summary>
        public List<float> SlitList { get; set; }
    }

    /// <summary>
    /// 显示数据源对象
    /// </summary>
    public class PnGratingMappingView
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; } = Guid.NewGuid().ToString("N");

        /// <summary>
        /// 序号PN
        /// </summary>
        public string Pn { get; set; }
        /// <summary>
        /// 起始波长
        /// </summary>
        public decimal StartWavelength { get; set; }
        /// <summary>
        /// 结束波长
        /// </summary>
        public decimal EndWavelength { get; set; }
        /// <summary>
        /// 光栅密度
        /// </summary>
        public decimal GratingLine { get; set; }
        /// <summary>
        /// 波长宽度
        /// </summary>
        public decimal WaveWidth { get; set; }

    }

    /// <summary>
    /// 日志信息
    /// </summary>
    public  class LogInfo
    {
        /// <summary>
        /// 异常信息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 执行组件软件位置
        /// </summary>
        public string Org { get; set; }
    }

    /// <summary>
    /// 光栅选择项
    /// </summary>
    public class GratingOption
    {
        /// <summary>
        /// 光栅密度
        /// </summary>
        public decimal Grating { get; set; }
        /// <summary>
        /// 起始波长
        /// </summary>
        public decimal? StartWaveLength { get; set; }
        /// <summary>
        /// 结束波长
        /// </summary>
        public decimal? EndWaveLength { get; set; }
        /// <summary>
        /// 理论计算狭缝
        /// </summary>
        public decimal Flit { get; set; }
        /// <summary>
        /// 理论分辨率
        /// </summary>
        public decimal ResolRatio { get; set; }
    }
}
