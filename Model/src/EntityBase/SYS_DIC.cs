using System;
using SQLite;

namespace Model.EntityBase
{
    /// <summary>
    /// 数据字典表
    /// </summary>
    public class SYS_DIC
    {
        /// <summary>
        /// ID
        /// </summary>
        [PrimaryKey]
        public string ID { get; set; } = Guid.NewGuid().ToString("N");
        /// <summary>
        /// 父字典表
        /// </summary>
        public string ParentID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 英文标识
        /// </summary>
        public string EN_Name { get; set; }
        /// <summary>
        /// 中文标识
        /// </summary>
        public string CH_Name { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string CreateTime { get; set; }
    }
}
