/*
 * Filters account balances by an optional base date, a list of accounts that starts empty, and a
 * cash-accounts flag.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.SaldosContaContabil.Filtros
{
    public class FiltroSaldoContaContabil
    {
        public FiltroSaldoContaContabil()
        {
            Contas = new List<string>();
        }

        public DateTime? DataBase { get; set; }

        public List<string> Contas { get; set; }
        public bool ContasCaixa { get; set; }
    }
}
