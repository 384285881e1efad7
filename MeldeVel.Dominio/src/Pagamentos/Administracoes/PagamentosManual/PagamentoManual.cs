/*
 * Holds one manual payment: the parcels paid, the payment type and the account or cheque data that
 * type needs. TotalDoPagamento is not stored but summed from Parcelas on each read. The
 * constructor starts both lists empty, so the total is zero before any parcel is added.
 * ValidadorPagamentoManual decides which account fields the chosen type requires.
 */
using FluentValidation;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual
{
    public class PagamentoManual
    {
        public string ContaContabilDinheiro { get; set; }
        public string ContaContabilDinheiroNome { get; set; }
        public string ContaContabilTransf { get; set; }
        public string ContaContabilTransfNome { get; set; }
        public string ReferenciaTransf { get; set; }
        public DateTime DataPagamento { get; set; }

        public string NumeroDaContaCheque { get; set; }
        public string CodigoDoBancoCheque { get; set; }
        public ContaBancariaDaEmpresa ContaCorrenteCheque { get; set; }
        /// <summary>
        /// Example: parcels of 100 and 50 give 150, recomputed whenever Parcelas changes.
        /// </summary>
        public decimal TotalDoPagamento => Parcelas.Sum(c => c.TotalDoPagamento);
        public List<PagamentoManualCheque> Cheques { get; set; }
        public List<Parcela> Parcelas { get; set; }
        public int TipoDePagamentoId { get; set; }
        /// <summary>
        /// Reads and writes TipoDePagamentoId; the cast does not check that the id is a defined
        /// enum value.
        /// </summary>
        public TipoDePagamentoManualEnum TipoDePagamentoManualEnum
        {
            get => (TipoDePagamentoManualEnum)this.TipoDePagamentoId;
            set => this.TipoDePagamentoId = (int)value;
        }
        public bool PagamentoUnicoParaBanco { get; set; }
        public bool EhGeracaoDeCheques { get; set; }
        public int NumeroInicialCheque { get; set; }
        public int ItemDeFormulario { get; set; }
        public PagamentoManual()
        {
            Cheques = new List<PagamentoManualCheque>();
            Parcelas = new List<Parcela>();
        }
    }
}
