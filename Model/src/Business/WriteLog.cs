namespace Model.Business
{
    /// <summary>
    /// 日志委托
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="args">日志信息封装</param>
    public delegate void WriteLog(object sender,BaseEventArgs args);
}
