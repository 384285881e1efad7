/*
 * Maps a bank statement processing run and its entries to two LinqToDB tables: one header class
 * and one line class. The header records the bank, the statement and file dates, a file hash, the
 * opening balance, the status and a retry count, and holds its entries in an in-memory list. Each
 * line stores many coded values as plain int columns. Paired enum properties marked NotColumn cast
 * those ints in both directions, and several read-only properties turn an enum into display text
 * through GetDescription. Properties marked NotColumn are not stored in the table.
 */
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;


namespace MeldeVel.Dominio.ConciliacaoBancaria.Processamento
{
    [Table("IV_IB_ExtratoProcessamento")]
    public class ExtratoProcessamento
    {
        /// <summary>
        /// Starts Linhas as an empty list, so entries can be added to a new header without a null
        /// check. A caller can still assign null later.
        /// </summary>
        public ExtratoProcessamento()
        {
            Linhas = new List<ExtratoProcessamentoLinha>();
        }

        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }
        [Column]
        public string BancoCodigo { get; set; }
        [Column]
        public DateTime DataExtrato { get; set; }
        [Column]
        public DateTime DataDeCriacao { get; set; }
        [Column]
        public string Descricao { get; set; }
        [Column]
        public string UsuarioProcesso { get; set; }
        [Column]
        public int Status { get; set; }
        /// <summary>
        /// Casts in both directions without a range check. A stored Status with no matching enum
        /// member still converts, giving an unnamed enum value. Setting StatusEnum overwrites the
        /// stored Status.
        /// </summary>
        [NotColumn]
        public ExtratoProcessamentoStatusEnum StatusEnum{ get { return (ExtratoProcessamentoStatusEnum)Status; } set { Status = (int)value; } }
        /// <summary>
        /// Recomputed from the current Status on every read, so it follows any later change to
        /// Status or StatusEnum.
        /// </summary>
        [NotColumn]
        public string StatusNome { get { return StatusEnum.GetDescription(); } }
        public List<ExtratoProcessamentoLinha> Linhas { get; set; }
        [Column]
        public bool ErroDeProcessamento { get; set; }
        [Column]
        public int NrTentativaProcessamento { get; set; }
        [Column]
        public DateTime DataArquivo { get; set; }
        [Column]
        public string HashArquivo { get; set; }
        [Column]
        public decimal SaldoInicial { get; set; }
    }

    /// <summary>
    /// One entry of a statement. It mixes the bank's own data (dates, account, document, amount)
    /// with accounting and reconciliation fields. Its int-backed enums follow the same pattern as
    /// the header's Status.
    /// </summary>
    [Table("IV_IB_ExtratoProcessamentoLinha")]
    public class ExtratoProcessamentoLinha
    {
        [Column(IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }
        [Column]
        public int ProcessamentoId { get; set; }
        [Column]
        public int CodigoDaFilial { get; set; }
        [Column]
        public string Convenio { get; set; }
        [Column]
        public DateTime DataContabil { get; set; }
        [Column]
        public DateTime DataLancamento { get; set; }
        [Column]
        public string Banco { get; set; }
        [Column]
        public string Agencia { get; set; }
        [Column]
        public string Conta { get; set; }
        [Column]
        public int TipoDeInscricao { get; set; }
        /// <summary>
        /// Uses the same unchecked int-to-enum cast as StatusEnum on the header.
        /// </summary>
        [NotColumn]
        public ExtratoTipoDeInscricaoEnum TipoDeInscricaoEnum { get { return (ExtratoTipoDeInscricaoEnum)TipoDeInscricao; } set { TipoDeInscricao = (int)value; } }
        [Column]
        public string NumeroDaInscricao { get; set; }
        [Column]
        public string Documento { get; set; }
        [Column]
        public string NumeroLancamento { get; set; }
        [Column]
        public string Categoria { get; set; }
        [Column]
        public string Historico { get; set; }
        [Column]
        public string Ocorrencia { get; set; }
        [Column]
        public decimal ValorLancamento { get; set; }
        [Column]
        public string BancoOrigem { get; set; }
        [Column]
        public string AgenciaOrigem { get; set; }
        [Column]
        public string ContaOrigem { get; set; }
        [Column]
        public int TipoDeOperacao { get; set; }
        [NotColumn]
        public ExtratoTipoOperacaoEnum TipoDeOperacaoEnum { get { return (ExtratoTipoOperacaoEnum)TipoDeOperacao; } set { TipoDeOperacao = (int)value; } }
        /// <summary>
        /// Unlike OrigemDaContraPartidaDescricao and CriterioDaConciliacaoDescricao, this text is a
        /// settable non-column property and is not derived from TipoDeOperacaoEnum. It holds
        /// whatever a caller assigns and can differ from TipoDeOperacao.
        /// </summary>
        [NotColumn]
        public string TipoOperacaoDescricao { get; set; }
        [Column]
        public int TipoDeLancamento { get; set; }
        [NotColumn]
        public ExtratoTipoLancamentoEnum TipoDeLancamentoEnum { get { return (ExtratoTipoLancamentoEnum)TipoDeLancamento; } set { TipoDeLancamento = (int)value; } }
        /// <summary>
        /// Settable and not derived from TipoDeLancamento, in the same way as
        /// TipoOperacaoDescricao.
        /// </summary>
        [NotColumn]
        public string TipoLancamentoDescricao { get; set; }
        [Column]
        public string ContaContabil { get; set; }
        [Column]
        public int OrigemDaContraPartida { get; set; }
        [NotColumn]
        public ExtratoOrigemDaContaContabilEnum OrigemDaContraPartidaEnum { get { return (ExtratoOrigemDaContaContabilEnum)OrigemDaContraPartida; } set { OrigemDaContraPartida = (int)value; } }
        /// <summary>
        /// Derived from OrigemDaContraPartida on each read. It has no setter, so change the int or
        /// the enum to change this text.
        /// </summary>
        [NotColumn]
        public string OrigemDaContraPartidaDescricao { get { return OrigemDaContraPartidaEnum.GetDescription(); } }
        [Column]
        public string ContaContabilContraPartida { get; set; }
        [Column]
        public string DescricaoContraPartida { get; set; }
        [Column]
        public int CriterioDaConciliacao { get; set; }
        [NotColumn]
        public ExtratoCriterioConciliacaoEnum CriterioDaConciliacaoEnum { get { return (ExtratoCriterioConciliacaoEnum)CriterioDaConciliacao; } set { CriterioDaConciliacao = (int)value; } }
        [NotColumn]
        public string CriterioDaConciliacaoDescricao { get { return CriterioDaConciliacaoEnum.GetDescription(); } }
        [Column]
        public int CodigoDoExtratoNoSap { get; set; }
        [Column]
        public bool Conciliado { get; set; }
        [Column]
        public int TransacaoId { get; set; }
        [Column]
        public int LinhaId { get; set; }
        [Column]
        public int PreLancamento { get; set; }
        [Column]
        public int ConciliacaoId { get; set; }
        [Column]
        public int TransacaoIdentificada { get; set; }
        [NotColumn]
        public ExtratoTransacaoIdentificadaEnum TransacaoIdentificadaEnum { get { return (ExtratoTransacaoIdentificadaEnum)TransacaoIdentificada; } set { TransacaoIdentificada = (int)value; } }
        [NotColumn]
        public string TransacaoIdentificadaDescricao { get { return TransacaoIdentificadaEnum.GetDescription(); } }
        /// <summary>
        /// SboTransacaoId and SboTransacaoLinhaId are NotColumn, so their values do not survive a
        /// save and reload. The TransacaoId and LinhaId columns above are stored.
        /// </summary>
        [NotColumn]
        public int SboTransacaoId { get; set; }
        [NotColumn]
        public int SboTransacaoLinhaId { get; set; }
        [Column]
        public string CnpjFilial { get; set; }
        [Column]
        public string Projeto { get; set; }
        [Column]
        public string Dimensao1 { get; set; }
        [Column]
        public string Dimensao2 { get; set; }
        [Column]
        public string Dimensao3 { get; set; }
        [Column]
        public string Dimensao4 { get; set; }
        [Column]
        public string Dimensao5 { get; set; }
        [Column]
        public bool ErroNaConciliacao { get; set; }
        [Column]
        public string LogDoErro { get; set; }
        [Column]
        public string ComplementoDocumento { get; set; }
        [Column]
        public int CodigoContaAReceber { get; set; }
        [Column]
        public int ItemFormularioPadrao { get; set; }
        [Column]
        public int CodigoContaAPagar { get; set; }
        /// <summary>
        /// NomeEmpresa and ItemDeFormularioDescricao are also non-column, so they are null on a
        /// freshly loaded line until a caller fills them.
        /// </summary>
        [NotColumn]
        public string NomeEmpresa { get; set; }
        [NotColumn]
        public string ItemDeFormularioDescricao { get; set; }
        /// <summary>
        /// A line has its own SaldoInicial column, separate from the header's SaldoInicial. Nothing
        /// in these classes keeps the two in step.
        /// </summary>
        [Column]
        public decimal SaldoInicial { get; set; }
        [Column]
        public int TipoGerarCreditoRegistroNaoIdentificado { get; set; }
        [NotColumn]
        public ExtratoGerarCreditoRegistroNaoIdentificadoEnum TipoGerarCreditoRegistroNaoIdentificadoEnum { get { return (ExtratoGerarCreditoRegistroNaoIdentificadoEnum)TipoGerarCreditoRegistroNaoIdentificado; } set { TipoGerarCreditoRegistroNaoIdentificado = (int)value; } }
        [Column]
        public string CodigoIdentificadorExtrato { get; set; }
        [Column]
        public bool NaoIdentificadoParceiro { get; set; }
    }
}
