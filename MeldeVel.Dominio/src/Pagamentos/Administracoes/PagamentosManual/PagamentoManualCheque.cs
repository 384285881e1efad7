/*
 * Holds the data of one cheque in a manual payment; PagamentoManual keeps these in its Cheques
 * list, and the validator requires that list to be non-empty for cheque payments that do not
 * generate cheques.
 */
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual
{
    public class PagamentoManualCheque
    {
        public int DocumentoId { get; set; }
        public int TipoDocumentoId { get; set; }
        public int ParcelaId { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string ContaCorrente { get; set; }
        public string Pais { get; set; }
        public bool ChequeManual { get; set; }
        public int NumeroDoCheque { get; set; }
        public string ContaContabil { get; set; }
        public int CodigoEndosso { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal Valor { get; set; }
        public string Observacao { get; set; }
        public PagamentoManualCheque()
        {

        }
    }
}
