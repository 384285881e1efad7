/*
 * Holds one received cheque: its bank, branch and account, ledger account, cheque number, amount,
 * due date and note, plus extra user fields keyed by name.
 */
namespace MeldeVel.Dominio.Sbo.ContasRecebers
{
    using System;
    using System.Collections.Generic;

    public class ContaAReceberCheque
    {
        public ContaAReceberCheque()
        {
            // Starts empty rather than null so user fields can be added at once, though the public
            // setter can still replace it.
            CamposDeUsuario = new Dictionary<string, object>();
        }

        public string CodigoDoBanco { get; set; }

        public string PaisDoBanco { get; set; }

        public string ContaCorrente { get; set; }

        public string Agencia { get; set; }
        
        public string ContaContabil { get; set; }

        public bool ChequeManual { get; set; }

        public int NumeroCheque { get; set; }

        public decimal Valor { get; set; }

        public DateTime DataVencimento { get; set; }

        public string Observacao { get; set; }

        public Dictionary<String, Object> CamposDeUsuario { get; set; }
    }
}
