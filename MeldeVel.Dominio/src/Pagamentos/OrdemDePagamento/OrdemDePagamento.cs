/*
 * Maps a payment order row of table IV_IB_OrdemDePagamento for LinqToDB. The identity key is
 * Codigo, and the database assigns it on insert. Members marked NotColumn are neither read from
 * nor written to the table: they are display texts and totals that callers must fill themselves.
 * Both enum properties are views over int columns. Reading one casts the stored number, and
 * setting one writes the number back, so each enum and its int column always agree.
 */
using System;
using System.Collections.Generic;
using LinqToDB.Mapping;
using MeldeVel.Infra.Tipos;

using MeldeVel.Infra.Conciliacao;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
    [Table("IV_IB_OrdemDePagamento")]
    public class OrdemDePagamento
    {
        /// <summary>
        /// Pagamentos starts as an empty list, so a new order can have payments added at once
        /// without a null check; the list itself is never loaded or saved by the mapping.
        /// </summary>
        public OrdemDePagamento()
        {
            Pagamentos = new List<PagamentoDaOrdemDePagamento>();
        }

        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column()]
        public int CodigoDoContratoBancario { get; set; }

        [NotColumn()]
        public string ContratoDescricao { get; set; }

        [Column()]
        public string NomeDoArquivo { get; set; }

        [Column()]
        public DateTime DataDeCriacao { get; set; }

        /// <summary>
        /// The cast does not check its input, so a Status column value with no matching member
        /// still comes back as that number typed as the enum.
        /// </summary>
        [NotColumn()]
        public StatusDaOrdemDePagamentoEnum Status
        {
            get { return (StatusDaOrdemDePagamentoEnum)StatusId; }
            set { StatusId = (int)value; }
        }

        [Column("Status")]
        public int StatusId { get; set; }

        [NotColumn()]
        public string StatusDescricao { get; set; }

        [Column()]
        public int CodigoDoUsuario { get; set; }

        [NotColumn()]
        public string UsuarioDescricao { get; set; }

        /// <summary>
        /// Not persisted with the order; any child payments must be stored through their own table.
        /// </summary>
        [NotColumn()]
        public List<PagamentoDaOrdemDePagamento> Pagamentos { get; set; }

        [Column()]
        public bool Aprovado { get; set; }

        [Column()]
        public string Motivo { get; set; }

        [Column()]
        public int TotalAssinaturas { get; set; }

        [NotColumn()]
        public decimal ValorTotal { get; set; }

        [Column()]
        public DateTime? DataArquivo { get; set; }

        [Column()]
        public bool ErroProcessoVan { get; set; }

        [Column()]
        public string LogProcessoVan { get; set; }

        [Column()]
        public int TipoDePagamentoId { get; set; }

        [NotColumn()]
        public string TipoDePagamentoDescricao { get; set; }

        /// <summary>
        /// Shares storage with TipoDePagamentoId, so setting either one changes the other.
        /// </summary>
        [NotColumn()]
        public TipoDaOrdemDePagamentoEnum TipoDePagamentoEnum
        {
            get { return (TipoDaOrdemDePagamentoEnum)TipoDePagamentoId; }
            set { TipoDePagamentoId = (int)value; }
        }

        [Column()]
        public bool PermitirRiscoSacado { get; set; }

        [Column()]
        public string NumeroDaNota { get; set; }

        [Column()]
        public string SerieStr { get; set; }

        [NotColumn()]
        public int QuantidadeDeTitulos { get; set; }

        [NotColumn()]
        public decimal ValorTotalPagamentos { get; set; }
    }
}
