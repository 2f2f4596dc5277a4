namespace Model.Constant
{
    /// <summary>
    /// 降噪类型对应降噪参数(电机左右移动最大距离,电机前后移动最大距离,步长)数据映射模型
    /// </summary>
  public  class BcGsxsMapping
    {
        /// <summary>
        /// jgbc 电机左右移动最大距离
        /// </summary>
        public int jgbc { get; set; }

        /// <summary>
        /// gsxs 电机前后移动最大距离
        /// </summary>
        public int gsxs { get; set; }

        /// <summary>
        /// 步长
        /// </summary>
        public int yd { get; set; }
    }

}
