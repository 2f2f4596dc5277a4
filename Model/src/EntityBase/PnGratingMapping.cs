/*
 * SQLite row type, cached in memory as CacheKeyConstant.listPnGratingMap, giving one Pn and
 * GratingLine a wavelength range, a center wavelength and a theory end wavelength.
 */
using System;
using SQLite;

namespace Model.EntityBase
{
    public class PnGratingMapping
    {
        [PrimaryKey]
        public string ID { get; set; } = Guid.NewGuid().ToString("N");

        public string Pn { get; set; }

        public decimal StartWavelength { get; set; }

        public decimal EndWavelength { get; set; }

        /// <summary>
        /// Unlike StartWavelength, this is nullable, so a row can have no _Normal range.
        /// </summary>
        public decimal? StartWavelength_Normal { get; set; }

        public decimal? EndWavelength_Normal { get; set; }

        public decimal CenterWavelength { get; set; }

        public decimal GratingLine { get; set; }

        public decimal EndWavelength_Theory { get; set; }

        public string CreateTime { get; set; }
    }
}
