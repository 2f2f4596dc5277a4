/*
 * SQLite row type, cached in memory as CacheKeyConstant.listpnSlitCoeffMapping, pairing a Pn and
 * Slit width with a MinCoeff to MaxCoeff band.
 */
using System;
using SQLite;

namespace Model.EntityBase
{
    public class PnSlitCoeffMapping
    {
        [PrimaryKey]
        public string ID { get; set; } = Guid.NewGuid().ToString("N");

        public string Pn { get; set; }

        public decimal Slit { get; set; }

        public decimal MinCoeff { get; set; }

        public decimal MaxCoeff { get; set; }

        public int Order { get; set; }

        public string CreateTime { get; set; }
    }
}
