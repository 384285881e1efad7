/*
 * Holds one discount rule: a code, a number of days and a percentage.
 */
using System;

namespace MeldeVel.Dominio.Sbo.Descontos
{
    public class SboDesconto
    {
        public String Codigo { get; set; }

        public Int32 NumeroDias { get; set; }

        public Decimal Percentual { get; set; }
    }
}
