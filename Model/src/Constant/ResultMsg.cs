namespace Model.Constant
{
    /// <summary>
    /// 方法执行返回结果
    /// </summary>
    public class ResultMsg
    {   
        /// <summary>
        /// 执行异常返回值
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 执行状态，true 成功，false 失败
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// 返回对象
        /// </summary>
        public object Data { get; set; }

    }
}
