/*
 * Carries one received bank transfer: ledger account, transfer date, a reference text and the
 * total amount.
 */
namespace MeldeVel.Dominio.Sbo.ContasRecebers
{
    using System;

    public class ContaAReceberTransferencia
    {
        public string ContaContabil { get; set; }

        public DateTime DataTransferencia { get; set; }

        public string Referencia { get; set; }

        public decimal ValorTotal { get; set; }
    }
}
