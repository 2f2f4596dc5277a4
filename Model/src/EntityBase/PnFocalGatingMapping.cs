/*
 * SQLite row type, cached in memory as CacheKeyConstant.listPnFocalGatingMap, linking a Pn to a
 * GratingLine and WaveWidth.
 */
using System;
using SQLite;

namespace Model.EntityBase
{
    public class PnFocalGatingMapping
    {
        /// <summary>
        /// A fresh Guid is set on construction, so a new row needs no explicit key.
        /// </summary>
        [PrimaryKey]
        public string ID { get; set; } = Guid.NewGuid().ToString("N");

        public string Pn { get; set; }

        public decimal GratingLine { get; set; }

        public decimal WaveWidth { get; set; }

        public int Order { get; set; }

        public string CreateTime { get; set; }
    }
}
