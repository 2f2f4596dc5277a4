using System.Collections.Generic;

namespace Model.Constant
{
    /// <summary>
    /// 常量类
    /// </summary>
    public static class ConstantFile
    {
        /// <summary>
        /// led灯最大电位
        /// </summary>
        public const int MAX_LED_VOLTAGE = 5;

        /// <summary>
        /// DevEXPRESS插件界面控件皮肤名称
        /// </summary>
        public const string DEVEXRPESS_RADIO_SKIN_NAME = "Seven Classic";

        #region 设备VID，PID

        /// <summary>
        /// PID
        /// </summary>
        public const ushort PID = 0x7523;

        /// <summary>
        /// VID
        /// </summary>
        public const ushort VID = 0x1A86;
        #endregion

        /// <summary>
        /// 积分时间最大值
        /// </summary>
        public const int MAX_INTEGRATION_TIME = 65535;

        #region 电机 mapping

        /// <summary>
        /// mapping功能左右移动最大距离，降噪类型为N/A时的最大值
        /// </summary>
        public const int MAPPING_MAX_LEFT_TO_RIGHT = 50000;

        /// <summary>
        /// mapping功能前后移动最大距离，降噪类型为N/A时的最大值
        /// </summary>
        public const int MAPPING_MAX_BACKWARD_TO_FORWARD = 50000;

        /// <summary>
        /// mapping功能步长最小值
        /// </summary>
        public const int MIN_MAPPING_ACQUIRE_STEP = 20;

        /// <summary>
        /// mapping功能步长最大值
        /// </summary>
        public const int MAX_MAPPING_ACQUIRE_STEP = 10000;

        /// <summary>
        /// 电机设定值最小值
        /// </summary>
        public const int MINIMUM_MOTOR_STEP = 0;

        /// <summary>
        /// 电机设定值最大值
        /// </summary>
        public const int MAXIMUM_MOTOR_STEP = 360;

        /// <summary>
        /// Z轴最大设定值
        /// </summary>
        public const int MAXIMUM_MOTOR_STEPZ = 4000;
        #endregion

        #region mapping功能
        /// <summary>
        /// mapping功能采集图像宽度
        /// </summary>
        public const int MAPPING_IMAGE_PIXEL_WIDTH = 1296;

        /// <summary>
        /// mapping功能采集图像高度
        /// </summary>
        public const int MAPPING_IMAGE_PIXEL_HEIGHT = 972;
        #endregion

        #region 软件功能方法

        /// <summary>
        /// 不适用
        /// </summary>
        public const string NOT_APPLY = @"N/A";

        /// <summary>
        /// 荧光猝灭常数
        /// </summary>
        public const string METHOD_FLUORESCENCE_QUENCHING = "FLUORESCENCE_QUENCHING";

        #endregion

        /// <summary>
        /// zedgraph左侧滑块标识
        /// </summary>
        public const string ZEDGRAPH_LEFT_GUIDE_LINE_TAG = @"ZEDGRAPH_LEFT_GUIDE_LINE_TAG";

        /// <summary>
        /// zedgraph右侧滑块标识
        /// </summary>
        public const string ZEDGRAPH_RIGHT_GUIDE_LINE_TAG = @"ZEDGRAPH_RIGHT_GUIDE_LINE_TAG";

        /// <summary>
        /// mapping功能导出文件名称
        /// </summary>
        public const string MAPPING_FILE_EXTENTION = @"zop";

        /// <summary>
        /// mapping功能导出图片文件名称
        /// </summary>
        public const string MAPPING_STITCH_IMAGE_NAME = @"result.png";

        /// <summary>
        /// 软件版本号
        /// </summary>
        public const string SOFTWARE_VERSION = @"5.0.1";

        /// <summary>
        /// XY轴电机读取超时时间
        /// </summary>
        public static int XY_MOTOR_READ_TIMEOUT = 500;

        /// <summary>
        /// Z轴电机读取超时时间
        /// </summary>
        public static int Z_MOTOR_READ_TIMEOUT = 200;

        /// <summary>
        /// 乙腈拉曼位移集合，标准数据计硅片，用于校准
        /// </summary>
        public static readonly IReadOnlyList<double> RamanShiftCalibrationAcetonitrile = new List<double>() { 378.00, 918.00, 1374.00, 2252.00, 2943.00 };

        /// <summary>
        /// 聚苯乙烯拉曼位移集合，标准数据计硅片，用于校准
        /// </summary>
        public static readonly IReadOnlyList<double> RamanShiftCalibrationPolystyrene = new List<double>() { 620.9, 795.8, 1001.4, 1155.3, 1583.1 };


        /// <summary>
        /// mapping最大校准次数
        /// </summary>
        public const int MAX_CALIBRATION_COUNT = 8;

        /// <summary>
        /// mapping最小校准次数
        /// </summary>
        public const int MIN_CALIBRATION_COUNT = 4;

        /// <summary>
        /// 系统设备操作密码
        /// </summary>
        public const string OPERATION_PROTECT_PWD = "<OPERATION_PROTECT_PWD>";

        /// <summary>
        /// 光谱树型菜单ROOT节点
        /// </summary>
        public const int SPECTRUM_TREE_LIST_ROOT_ID = 0;

    }
}
