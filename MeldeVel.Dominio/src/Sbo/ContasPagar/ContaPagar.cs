/*
 * Describes an outgoing payment as a linq2db row of the OVPM table, along with in-memory detail
 * objects for what it settles and how it is paid. ContaPagar carries the mapped header columns.
 * Its NotColumn members hold the installments it pays, any cheques, an optional boleto, an
 * optional transfer and error fields that are set in memory. The detail classes carry no mapping
 * attributes and are attached through ContaPagar's unmapped properties. ContaPagarTipo wraps
 * ContaPagarTipoEnum through BaseParaEnumerador.
 */
namespace MeldeVel.Dominio.Sbo.ContasPagar
{
    using LinqToDB.Mapping;
    using System;
    using System.Collections.Generic;
    using Comum;
    using Comum.Enumeradores;

    /// <summary>
    /// Maps the OVPM table through linq2db; NotColumn members live only in memory.
    /// </summary>
    [Table("OVPM")]
    public class ContaPagar
    {
        /// <summary>
        /// Parcelas and Cheques start empty; Boleto and Transferencia stay null until assigned.
        /// </summary>
        public ContaPagar() {
            Parcelas = new List<ContaPagarParcela>();
            Cheques = new List<ContaPagarCheque>();
        }
        
        /// <summary>
        /// NumeroInterno (DocEntry) and NumeroDocumento (DocNum) are two separate numbers on the
        /// same row.
        /// </summary>
        [Column("DocEntry")]
        public int NumeroInterno { get; set; }
        [Column("DocNum")]
        public int NumeroDocumento { get; set; }
        /// <summary>
        /// Held as a string here, while ContaReceber keeps ObjType as an int.
        /// </summary>
        [Column("ObjType")]
        public string TipoDocumento { get; set; }

        /// <summary>
        /// Not mapped, so it does not follow TipoDocumento on a read; set both together.
        /// </summary>
        [NotColumn]
        public ContaPagarTipoEnum TipoDeObjeto { get; set; }
        
        [Column("CardCode")]
        public string CodigoDoParceiro { get; set; }
        [Column("CardName")]
        public string NomeDoParceiro { get; set; }

        [Column("BPLId")]
        public int CodigoDaFilial { get; set; }
        [Column("DocDate")]
        public DateTime DataDeLancamento { get; set; }
        [Column("TaxDate")]
        public DateTime DataDoDocumento { get; set; }

        [Column("DocDueDate")]
        public DateTime DataDeVencimento { get; set; }

        [Column("JrnlMemo")]
        public string ObervacoesDoDiario { get; set; }

        /// <summary>
        /// ContaContabilDinheiro and ValorPagamentoDinheiro together describe the cash part of the
        /// payment: the account in CashAcct and the amount in CashSum.
        /// </summary>
        [Column("CashAcct")]
        public string ContaContabilDinheiro { get; set; }
        [Column("CashSum")]
        public decimal ValorPagamentoDinheiro { get; set; }

        [Column("DocTotal")]
        public decimal ValorTotal { get; set; }

        [Column("PrjCode")]
        public string Projeto { get; set; }

        /// <summary>
        /// MensagemExcessao and CodigoDoErro are NotColumn, so linq2db neither reads nor writes
        /// them, and they exist only on the object in memory.
        /// </summary>
        [NotColumn]
        public string MensagemExcessao { get; set; }
        [NotColumn]
        public int CodigoDoErro { get; set; }
        [Column("AtcEntry")]
        public int AnexoId { get; set; }

        /// <summary>
        /// The setters replace the lists the constructor creates, so assigning null here brings
        /// back a null list.
        /// </summary>
        [NotColumn]
        public List<ContaPagarParcela> Parcelas { get; set; }
        [NotColumn]
        public List<ContaPagarCheque> Cheques { get; set; }
        [NotColumn]
        public ContaPagarBoleto Boleto { get; set; }
        [NotColumn]
        public ContaPagarTransferencia Transferencia { get; set; }

        /// <summary>
        /// ContaContabil shares CashAcct with ContaContabilDinheiro, so one column backs both
        /// properties.
        /// </summary>
        [Column("CashAcct")]
        public string ContaContabil { get; set; }

        [Column("TransId")]
        public int TransacaoId { get; set; }

        /// <summary>
        /// ItemDeFormulario is held only in memory, and ContaPagarParcela has its own property of
        /// the same name.
        /// </summary>
        [NotColumn]
        public int ItemDeFormulario { get; set; }

        [Column("DocCurr")]
        public string Moeda { get; set; }

        /// <summary>
        /// TaxaMoeda (DocRate) is stored next to the currency code in Moeda (DocCurr), and this
        /// class does no conversion with it.
        /// </summary>
        [Column("DocRate")]
        public decimal TaxaMoeda { get; set; }

        [Column("Series")]
        public int CodigoDaSerie { get; set; }

        /// <summary>
        /// Compensation journal entries attached to this payment when it is written off.
        /// </summary>
        [NotColumn]
        public List<Sbo.LancamentosContabil.LancamentoContabil> Lpcompoptc { get; set; } = new List<Sbo.LancamentosContabil.LancamentoContabil>();
    }

    /// <summary>
    /// ContaPagarBoleto has no mapping attributes, and its DataPagamento and ValorPagamento fall
    /// back to DateTime.MinValue and 0 when left unset.
    /// </summary>
    public class ContaPagarBoleto
    {
        public string FormaDePagamento { get; set; }
        public string CodigoDoBanco { get; set; }
        public string PaisDoBanco { get; set; }
        public string ContaCorrente { get; set; }
        public string Agencia { get; set; }
        public DateTime DataPagamento { get; set; }
        public decimal ValorPagamento { get; set; }
        public string Observacoes { get; set; }
    }

    /// <summary>
    /// Each ContaPagarCheque is one entry in ContaPagar.Cheques, and an unset NumeroCheque is 0
    /// while an unset ChequeManual is false.
    /// </summary>
    public class ContaPagarCheque 
    {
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
    }

    public class ContaPagarParcela
    {
        /// <summary>
        /// CamposDeUsuario starts as an empty dictionary, so callers can add string-keyed values of
        /// any type without checking for null first.
        /// </summary>
        public ContaPagarParcela() {
            CamposDeUsuario = new Dictionary<string, Object>();
        }

        // Chave
        public int DocumentoId { get; set; }    
        /// <summary>
        /// TipoDocumentoId and ParcelaId, together with DocumentoId above, make up the key marked
        /// by the Chave comments.
        /// </summary>
        public int TipoDocumentoId { get; set; }
        public int ParcelaId { get; set; }
        // Fim Chave

        public decimal ValorTotalDocumento { get; set; }
        /// <summary>
        /// The amount fields are plain decimals, and nothing in this class ties ValorTotalPagamento
        /// to ValorTotalDocumento, juros or desconto.
        /// </summary>
        public decimal ValorTotalPagamento { get; set; }
        public decimal ValorTotalJuros { get; set; }
        public decimal ValorDoDesconto { get; set; }
        public decimal PercentualDesconto{ get; set; }

        /// <summary>
        /// Dimensao1 to Dimensao5 hold one cost centre code for each dimension, in that order.
        /// </summary>
        public string Dimensao1 { get; set; }
        public string Dimensao2 { get; set; }
        public string Dimensao3 { get; set; }
        public string Dimensao4 { get; set; }
        public string Dimensao5 { get; set; }
        public Dictionary<string, Object> CamposDeUsuario { get; set; }

        public string NomeFornecedor { get; set; }

        public string ObservacaoDiario { get; set; }
        public int ItemDeFormulario { get; set; }
    }

    public class ContaPagarTipo : BaseParaEnumerador<ContaPagarTipoEnum>
    {
    }

    /// <summary>
    /// ContaPagarTransferencia carries its own Moeda and TaxaMoeda, separate from the ones on
    /// ContaPagar, and nothing here keeps them in step.
    /// </summary>
    public class ContaPagarTransferencia
    {
        public string ContaContabil { get; set; }
        public DateTime DataTransferencia { get; set; }
        public string Referencia { get; set; }
        public decimal ValorTotal { get; set; }
        public string Moeda { get; set; }
        public decimal TaxaMoeda { get; set; }
    }
}
