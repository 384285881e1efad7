/*
 * Describes an incoming payment through LinqToDB mappings of the ORCT header, plus an RCT2 line
 * mapping. The header carries lists of cards, invoices and cheques and a transfer that travel with
 * it. Many header properties are marked NotColumn and hold working values or results, such as
 * error text and an error code, that the mapping never stores. Two small classes bind the
 * payment-type and card-capture enums to BaseParaEnumerador.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.ContasRecebers
{
    using LinqToDB.Mapping;
    using Comum;
    using Comum.Enumeradores;
    
    [Table(Name = "ORCT")]
    public class ContaReceber
    {
        /// <summary>
        /// The three lists start empty so lines can be appended at once. Transferencia is not
        /// created here and stays null until set.
        /// </summary>
        public ContaReceber() {
            CartoesCredito = new List<ContaReceberCartao>();
            Notas = new List<ContaReceberNota>();
            Cheques = new List<ContaAReceberCheque>();
        }
        
        [Column("DocEntry")]
        public int NumeroInterno { get; set; }

        [Column("DocNum")]
        public int DocNumero { get; set; }

        [Column("ObjType")]
        public int TipoDocumento { get; set; }
        
        /// <summary>
        /// Not stored. Nothing in this class ties it to the numeric TipoDocumento, so each has to
        /// be set on its own.
        /// </summary>
        [NotColumn]
        public ContaReceberTipoEnum TipoObjeto { get; set; }

        [Column("CashAcct")]
        public string ContaContabil { get; set; }
        
        [Column("CardCode")]
        public string ParceiroCodigo { get; set; }
        
        [Column("CardName")]
        public string ParceiroNome { get; set; }

        [Column("CashSum")]
        public decimal ValorPago { get; set; }
        
        [Column("DocTotal")]
        public decimal ValorTotal { get; set; }

        [Column("DocDueDate")]
        public DateTime DataVencimento { get; set; }
        
        [Column("DocDate")]
        public DateTime DataLancamento { get; set; }
        
        [Column("TaxDate")]
        public DateTime DataDocumento { get; set; }

        [Column("BPLId")]
        public int FilialCodigo { get; set; }

        [Column("PrjCode")]
        public string Projeto { get; set; }

        [NotColumn]
        public List<ContaReceberCartao> CartoesCredito{ get; set; }
        [NotColumn]
        public List<ContaReceberNota> Notas { get; set; }
        [NotColumn]
        public List<ContaAReceberCheque> Cheques { get; set; }
        [NotColumn]
        public ContaAReceberTransferencia Transferencia { get; set; }
        /// <summary>
        /// Bound to the same CashAcct and CashSum columns as ContaContabil and ValorPago, so each
        /// pair refers to one stored value.
        /// </summary>
        [Column("CashAcct")]
        public string ContaContabilDinheiro { get; set; }
        [Column("CashSum")]
        public decimal ValorPagamentoDinheiro { get; set; }
        /// <summary>
        /// The five cost center codes are held only in memory; none of them is a column of ORCT.
        /// </summary>
        [NotColumn]
        public string CentroDeCusto { get; set; }
        [NotColumn]
        public string CentroDeCusto2 { get; set; }
        [NotColumn]
        public string CentroDeCusto3 { get; set; }
        [NotColumn]
        public string CentroDeCusto4 { get; set; }
        [NotColumn]
        public string CentroDeCusto5 { get; set; }

        [NotColumn]
        public bool AtualizarProjetoLancamento { get; set; }

        [Column("JrnlMemo")]
        public string ObservacaoDiario { get; set; }
        /// <summary>
        /// MensagemExcessao and CodigoDoErro are held only in memory, unlike TransacaoId between
        /// them, which is mapped.
        /// </summary>
        [NotColumn]
        public string MensagemExcessao { get; set; }
        [Column("TransId")]
        public int TransacaoId { get; set; }
        [NotColumn]
        public int CodigoDoErro { get; set; }
        
        [Column("BoeNum")]
        public int BoletoNumero { get; set; }
        [Column("BoeAbs")]
        public int ChaveBoleto { get; set; }
        [Column("DocCurr")]
        public string Moeda { get; set; }
        /// <summary>
        /// Not mapped, unlike ValorPagamentoDinheiro, which reads CashSum, so the two can hold
        /// different amounts.
        /// </summary>
        [NotColumn]
        public decimal ValorPagoDinheiro { get; set; }
        [NotColumn]
        public string ContaContabilCheque { get; set; }
        [NotColumn]
        public decimal TaxaMoeda { get; set; }
    }

    /// <summary>
    /// Plain card payment data with no mapping attributes, carried in ContaReceber.CartoesCredito.
    /// </summary>
    public class ContaReceberCartao
    {
        public int LinhaId { get; set; }
        public string ContaContabil { get; set; }
        public string CreditAcct { get; set; }
        public TipoRecebimentoCartaoEnum MeioCaptura { get; set; }
        public int CartaoId { get; set; }
        public string Comprovante { get; set; }
        public int MeioDePagamentoId { get; set; }
        public DateTime ValidadeCartao { get; set; }


        public string NumeroDoCartao { get; set; }
        public int Parcelas { get; set; }
        public int Parcela { get; set; }
        public DateTime VecimentoParcela1 { get; set; }
        public string NumeroNsu { get; set; }
        public decimal ValorRecebido { get; set; }
        public decimal ValorParcela1 { get; set; }
        public decimal ValorDemaisParcelas { get; set; }
        public bool GerarComprovantes { get; set; }
        public DateTime DataTransacao { get; set; }
    }

    /// <summary>
    /// Mapped with System.ComponentModel.DataAnnotations attributes rather than the LinqToDB ones
    /// used elsewhere here. NumeroInterno and DocumentoId both name DocEntry, so they describe one
    /// column.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("RCT2")]
    public class ContaReceberLinha
    {
        [System.ComponentModel.DataAnnotations.Schema.Column("DocNum")]
        public int DocNumero { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("ObjType")]
        public int TipoObjeto { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("DocEntry")]
        public int NumeroInterno { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("InvType")]
        public int DocumentoTipo { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("DocEntry")]
        public int DocumentoId { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("InstId")]
        public int DocumentoParcela { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("SumApplied")]
        public decimal ValorAplicado { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("DocLine")]
        public int DocLinha { get; set; }
    }

    public class ContaReceberNota
    {
        /// <summary>
        /// Starts the user field dictionary empty so values can be added without a null check.
        /// </summary>
        public ContaReceberNota() {
            CamposDeUsuario = new Dictionary<string, Object>();
        }
        
        public int DocumentoId { get; set; }
        public int TipoDocumento { get; set; }
        /// <summary>
        /// Casts the stored integer in both directions without any check. A TipoDocumento that
        /// matches no enum member still reads back as that raw number cast to the enum, and setting
        /// a member stores its underlying integer.
        /// </summary>
        public Documentos.ObjetoDeDocumentoEnum TipoDeDocumentoEnum{
            get => (Documentos.ObjetoDeDocumentoEnum)TipoDocumento;
            set => TipoDocumento = (int)value;
        }
        public int ParcelaId { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorPago { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal ValorMotantePagamento { get; set; }
        public Dictionary<string, Object> CamposDeUsuario { get; set; }
    }

    /// <summary>
    /// Adds no members of its own; all behavior comes from BaseParaEnumerador over
    /// ContaReceberTipoEnum.
    /// </summary>
    public class ContaReceberTipo: BaseParaEnumerador<ContaReceberTipoEnum>
    {
    }

    public class TipoRecebimentoCartao : BaseParaEnumerador<TipoRecebimentoCartaoEnum>
    {
    }
}
