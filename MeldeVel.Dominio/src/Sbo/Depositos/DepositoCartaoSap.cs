/*
 * Holds one card receipt within a deposit: its id, its number, its amount and the commission
 * charged on it.
 */
namespace MeldeVel.Dominio.Sbo.Depositos
{
    using System;

    public class DepositoCartaoSap
    {
        public DepositoCartaoSap()
        {
        }

        public Int32 ComprovanteId { get; set; }

        public Int32 ComprovanteNr { get; set; }

        public Decimal Valor { get; set; }

        public Decimal ValorComissao { get; set; }
    }
}
