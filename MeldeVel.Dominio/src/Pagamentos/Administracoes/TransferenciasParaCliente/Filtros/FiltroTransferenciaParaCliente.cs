/*
 * Holds the search criteria for client transfers. Each list is a set of accepted values and each
 * pair of nullable dates bounds a range by issue, payment or due date. Consumers of this filter
 * are not shown, so how empty lists or null dates are applied is decided elsewhere.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros
{
    public class FiltroTransferenciaParaCliente
    {
        /// <summary>
        /// All five lists start empty rather than null, so callers can add codes, ids or protocols
        /// straight away without creating the list first.
        /// </summary>
        public FiltroTransferenciaParaCliente()
        {
            this.ContratosCodigo = new List<Int32>();
            this.ListaDeSituacao = new List<Int32>();
            this.ListaDeStatus = new List<Int32>();
            this.ListaDeIds = new List<Int32>();
            this.Protocolos = new List<String>();
        }

        public String CodigoCliente { get; set; }

        public List<Int32> ContratosCodigo { get; set; }

        public DateTime? DataLancamentoDe { get; set; }

        public DateTime? DataLancamentoAte { get; set; }

        public DateTime? DataPagamentoDe { get; set; }

        public DateTime? DataPagamentoAte { get; set; }

        public List<Int32> ListaDeIds { get; set; }

        public List<Int32> ListaDeSituacao { get; set; }

        public List<Int32> ListaDeStatus { get; set; }

        public DateTime? DataVencimentoDe { get; set; }

        public DateTime? DataVencimentoAte { get; set; }

        public List<String> Protocolos { get; set; }

        public Boolean PreencherCombos { get; set; }
    }
}
