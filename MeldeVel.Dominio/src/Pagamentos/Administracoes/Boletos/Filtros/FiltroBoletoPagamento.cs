/*
 * Collects the criteria for searching boleto payments: branch, situation, status, payment-type, id
 * and protocol lists, a due-date range and single-value codes. The constructor creates every list
 * empty, so callers can add to them or test Count without null checks. The nullable dates stay
 * null and the integer codes stay zero until set.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros
{
    public class FiltroBoletoPagamento
    {
        public FiltroBoletoPagamento()
        {
            FilialIds = new List<int>();
            SituacaoIds = new List<int>();
            StatusIds = new List<int>();
            TiposPagamento = new List<int>();
            ListaDeIds = new List<long>();
            Protocolos = new List<string>();
        }
    
        public List<int> FilialIds { get; set; }
        public DateTime? VencimentoInicio { get; set; }
        public DateTime? VencimentoTermino { get; set; }
        public string ParceiroCodigo { get; set; }
        public int ContratoCodigo { get; set; }
        public int TipoPagamento { get; set; }
        public int FormaPagamentoBanco { get; set; }
        public string CodigoBarras { get; set; }
        public string Projeto { get; set; }
        public List<int> SituacaoIds { get; set; }
        public List<int> StatusIds { get; set; }
        public List<int> TiposPagamento { get; set; }
        public List<long> ListaDeIds { get; set; }
        public List<string> Protocolos { get; set; }
        public bool PreencherCombos { get; set; }
        public int GrupoParceiro { get; set; }
    }
}
