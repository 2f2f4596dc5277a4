/*
 * SQLite row type, cached in memory as CacheKeyConstant.listPnFocalMap, holding the focal,
 * detector and wavelength-range figures for one Pn, plus an image URL and file name.
 */
using System;
using SQLite;

namespace Model.EntityBase
{
    public class PnFocalMapping
    {
        /// <summary>
        /// Defaults to a new Guid in "N" form: 32 hex digits with no hyphens.
        /// </summary>
        [PrimaryKey]
        public string ID { get; set; } = Guid.NewGuid().ToString("N");

        public string Pn { get; set; }

        public string URL { get; set; }

        public string ImgName { get; set; }

        public decimal FocalLen { get; set; }

        public decimal FocalDistance { get; set; }

        public string DetectorPN { get; set; }

        public decimal DetectorLen { get; set; }

        public decimal StartWavelength { get; set; }

        public decimal EndWavelength { get; set; }

        public int GratingType { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Stored as text rather than DateTime.
        /// </summary>
        public string CreateTime { get; set; }
    }
}
