/*
 * Holds one account's balance row: code, name, cash-account flag, decimal amount and the date of
 * the balance.
 */
using System;

namespace MeldeVel.Dominio.Sbo.SaldosContaContabil
{
    public class SaldoContaContabil
    {
        public string Conta { get; set; }

        public string ContaNome { get; set; }

        public bool ContaCaixa { get; set; }

        public decimal Saldo { get; set; }

        public DateTime DataSaldo { get; set; }
    }
}
