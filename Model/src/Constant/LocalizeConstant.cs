namespace Model.Constant
{
    /// <summary>
    /// Localize.resx文件中自定义字符串
    /// </summary>
    public static class LocalizeConstant
    {
        /// <summary>
        /// 操作错误
        /// </summary>
        public const string SYSTEM_EXCEPTION = @"SYSTEM_EXCEPTION";

        /// <summary>
        /// 提示
        /// </summary>
        public const string INFO = @"INFO";

        /// <summary>
        /// 未找到日志记录！
        /// </summary>
        public const string ABOUT_NO_SOFTWARE_LOG = @"ABOUT_NO_SOFTWARE_LOG";

        /// <summary>
        /// 未设定
        /// </summary>
        public const string Not_Set_Val = @"Not_Set_Val";

        #region 系统消息 相关
        /// <summary>
        /// 系统已断开设备SYSTEM_INFO_1。
        /// </summary>
        public const string SYSTEM_INFO_1 = @"SYSTEM_INFO_1";
        /// <summary>
        /// 系统连接被设备断开，请检查设备连接状态，将设备重新连接到系统中！
        /// </summary>
        public const string SYSTEM_INFO_2 = @"SYSTEM_INFO_2";
        /// <summary>
        /// 系统连接被设备断开，请检查存储空间，或者无法打开“
        /// {0}”文件，该文件可能被其它软件打开！
        /// </summary>
        public const string SYSTEM_INFO_3 = @"SYSTEM_INFO_3";
        /// <summary>
        /// 读取光谱数据错误，请重新连接设备后再试！
        /// </summary>
        public const string SYSTEM_INFO_4 = @"SYSTEM_INFO_4";
        /// <summary>
        /// 样品视频错误，请检查视频设备！
        /// </summary>
        public const string SYSTEM_INFO_5 = @"SYSTEM_INFO_5";
        /// <summary>
        /// 样品图像采集错误，请检查视频设备！
        /// </summary>
        public const string SYSTEM_INFO_6 = @"SYSTEM_INFO_6";
        /// <summary>
        /// 写入光谱数据错误，请检查设备连接是否正常！
        /// </summary>
        public const string SYSTEM_INFO_7 = @"SYSTEM_INFO_7";
        /// <summary>
        /// 当前的计算方法波长超出了设备的采集波长范围，请检查！
        /// </summary>
        public const string SYSTEM_INFO_8 = @"SYSTEM_INFO_8";
        /// <summary>
        /// 请对光谱进行基线校正和平滑处理。
        /// </summary>
        public const string SYSTEM_INFO_9 = @"SYSTEM_INFO_9";
        /// <summary>
        /// 当前光谱采集完毕！
        /// </summary>
        public const string SYSTEM_INFO_10 = @"SYSTEM_INFO_10";
        /// <summary>
        /// 当前STC-B光谱文件名：{0}
        /// </summary>
        public const string SYSTEM_INFO_11 = @"SYSTEM_INFO_11";
        /// <summary>
        /// 波长区域设置超出系统限制范围，取值范围({0} - {1})，请重新设置！
        /// </summary>
        public const string SYSTEM_INFO_12 = @"SYSTEM_INFO_12";
        /// <summary>
        /// 拉曼光谱云平台系统开始启动
        /// </summary>
        public const string SYSTEM_INFO_13 = @"SYSTEM_INFO_13";
        /// <summary>
        /// 拉曼光谱云平台系统启动完成
        /// </summary>
        public const string SYSTEM_INFO_14 = @"SYSTEM_INFO_14";
        /// <summary>
        /// 拉曼光谱云平台系统关闭
        /// </summary>
        public const string SYSTEM_INFO_15 = @"SYSTEM_INFO_15";
        /// <summary>
        /// 拉曼光谱云平台系统菜单Click事件
        /// </summary>
        public const string SYSTEM_INFO_16 = @"SYSTEM_INFO_16";
        /// <summary>
        /// 拉曼光谱云平台工具栏按钮Click事件
        /// </summary>
        public const string SYSTEM_INFO_17 = @"SYSTEM_INFO_17";
        /// <summary>
        /// 拉曼光谱云平台系统光谱设备连接成功
        /// </summary>
        public const string SYSTEM_INFO_18 = @"SYSTEM_INFO_18";
        /// <summary>
        /// 拉曼光谱云平台系统光谱设备连接失败
        /// </summary>
        public const string SYSTEM_INFO_19 = @"SYSTEM_INFO_19";
        /// <summary>
        /// 拉曼光谱云平台系统光谱设备重新连接为：
        /// {0}
        /// </summary>
        public const string SYSTEM_INFO_20 = @"SYSTEM_INFO_20";
        /// <summary>
        /// 拉曼光谱云平台系统查找本地光谱设备命令
        /// </summary>
        public const string SYSTEM_INFO_21 = @"SYSTEM_INFO_21";
        /// <summary>
        /// 拉曼光谱云平台系统视频设备连接成功
        /// </summary>
        public const string SYSTEM_INFO_22 = @"SYSTEM_INFO_22";
        /// <summary>
        /// 拉曼光谱云平台系统视频设备连接失败
        /// </summary>
        public const string SYSTEM_INFO_23 = @"SYSTEM_INFO_23";
        /// <summary>
        /// 拉曼光谱云平台系统视频设备重新连接为：
        /// {0}
        /// </summary>
        public const string SYSTEM_INFO_24 = @"SYSTEM_INFO_24";
        /// <summary>
        /// 拉曼光谱云平台系统查找视频设备命令
        /// </summary>
        public const string SYSTEM_INFO_25 = @"SYSTEM_INFO_25";
        /// <summary>
        /// 拉曼光谱云平台系统查找命令开始
        /// </summary>
        public const string SYSTEM_INFO_26 = @"SYSTEM_INFO_26";
        /// <summary>
        /// 拉曼光谱云平台系统查找命令结束
        /// </summary>
        public const string SYSTEM_INFO_27 = @"SYSTEM_INFO_27";
        /// <summary>
        /// 拉曼光谱云平台系统连接
        /// </summary>
        public const string SYSTEM_INFO_28 = @"SYSTEM_INFO_28";
        /// <summary>
        /// 拉曼光谱云平台系统执行连接命令
        /// {0}
        /// </summary>
        public const string SYSTEM_INFO_29 = @"SYSTEM_INFO_29";
        /// <summary>
        /// 拉曼光谱云平台系统执行菜单功能
        /// </summary>
        public const string SYSTEM_INFO_30 = @"SYSTEM_INFO_30";
        /// <summary>
        /// 拉曼光谱云平台系统执行工具栏功能
        /// </summary>
        public const string SYSTEM_INFO_31 = @"SYSTEM_INFO_31";
        /// <summary>
        /// 拉曼光谱云平台系统当前传递参数
        /// </summary>
        public const string SYSTEM_INFO_32 = @"SYSTEM_INFO_32";
        /// <summary>
        /// 拉曼光谱云平台系统传输日志
        /// </summary>
        public const string SYSTEM_INFO_33 = @"SYSTEM_INFO_33";
        /// <summary>
        /// 拉曼光谱云平台系统传输日志操作命令
        /// </summary>
        public const string SYSTEM_INFO_34 = @"SYSTEM_INFO_34";
        /// <summary>
        /// 异常原因
        /// </summary>
        public const string EXCEPTION_INFO_1 = @"EXCEPTION_INFO_1";
        /// <summary>
        /// {0}
        /// </summary>
        public const string EXCEPTION_INFO_2 = @"EXCEPTION_INFO_2";
        /// <summary>
        /// Every key here must match a name in the resource file exactly, and each value equals its
        /// own field name; renaming one side alone breaks the lookup.
        /// </summary>
        public const string EXCEPTION_INFO_3 = @"EXCEPTION_INFO_3";
        /// <summary>
        /// OperateTime
        /// </summary>
        public const string EXCEPTION_INFO_4 = @"EXCEPTION_INFO_4";
        /// <summary>
        /// 执行软件启动FormCliet_Load
        /// </summary>
        public const string EXCEPTION_INFO_5 = @"EXCEPTION_INFO_5";
        /// <summary>
        /// 执行软件启动FormLoading_Shown
        /// </summary>
        public const string EXCEPTION_INFO_6 = @"EXCEPTION_INFO_6";
        /// <summary>
        /// 执行软件启动FormLoading_FormClosing
        /// </summary>
        public const string EXCEPTION_INFO_7 = @"EXCEPTION_INFO_7";
        /// <summary>
        /// 执行软件采集单线光谱
        /// </summary>
        public const string EXCEPTION_INFO_8 = @"EXCEPTION_INFO_8";
        /// <summary>
        /// 执行软件采集区域光谱
        /// </summary>
        public const string EXCEPTION_INFO_9 = @"EXCEPTION_INFO_9";
        /// <summary>
        /// 执行软件采集伪彩图像
        /// </summary>
        public const string EXCEPTION_INFO_10 = @"EXCEPTION_INFO_10";
        /// <summary>
        /// 执行软件导入单线光谱
        /// </summary>
        public const string EXCEPTION_INFO_11 = @"EXCEPTION_INFO_11";
        /// <summary>
        /// 执行软件导入区域光谱
        /// </summary>
        public const string EXCEPTION_INFO_12 = @"EXCEPTION_INFO_12";
        /// <summary>
        /// 执行软件导入伪彩图像
        /// </summary>
        public const string EXCEPTION_INFO_13 = @"EXCEPTION_INFO_13";
        /// <summary>
        /// 导出智能报告
        /// </summary>
        public const string EXCEPTION_INFO_14 = @"EXCEPTION_INFO_14";
        /// <summary>
        /// 执行软件双击列表打开图片查看
        /// </summary>
        public const string EXCEPTION_INFO_15 = @"EXCEPTION_INFO_15";
        #endregion
    }
}
