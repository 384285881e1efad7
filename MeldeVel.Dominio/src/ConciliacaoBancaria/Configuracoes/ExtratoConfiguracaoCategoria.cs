/*
 * Describes one statement category inside a configuration: its operation and entry types,
 * reconciliation criterion, ledger and transitory accounts, project and five dimensions. It also
 * holds two child lists, per-account entries and history-to-account entries. The class has no
 * mapping attributes. Each enum-typed property is a cast view over an int field, and the int is
 * the stored value that the enum property reads and writes. The constructor starts both child
 * lists empty.
 */
using MeldeVel.Dominio.ConciliacaoBancaria.Enums;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    public class ExtratoConfiguracaoCategoria
    {
        public ExtratoConfiguracaoCategoria()
            : base()
        {
            Contas = new List<ExtratoConfiguracaoCategoriaConta>();
            HistoricoContaContabil = new List<ExtratoConfiguracaoHistoricoContaContabil>();
        }
        public int Id { get; set; }
        /// <summary>
        /// An int holding the owning configuration's Id. Nothing here enforces that link.
        /// </summary>
        public int ConfiguracaoId { get; set; }
        public string CategoriaCodigo { get; set; }
        public string CategoriaDescricao { get; set; }
        // E (EXTRATOTIPOOPERACAOENUM)        
        public int TipoOperacao { get; set; }
        /// <summary>
        /// Like the other enum views in this class, this casts without validation, so an undefined
        /// integer round-trips unchanged.
        /// </summary>
        public ExtratoTipoOperacaoEnum TipoOperacaoEnum
        {
            get { return (ExtratoTipoOperacaoEnum)TipoOperacao; }
            set { TipoOperacao = (int)value; }
        }
        // E (EXTRATOORIGEMDACONTACONTABILENUM)
        public int OrigemContaContabil { get; set; }
        public ExtratoOrigemDaContaContabilEnum OrigemDaContaContabilEnum
        {
            get { return (ExtratoOrigemDaContaContabilEnum)OrigemContaContabil; }
            set { OrigemContaContabil = (int)value; }
        }
        public string ContaContabil { get; set; }
        public string ContaContabilDescricao { get; set; }
        // E (EXTRATOTIPOLANCAMENTOENUM) 
        public int TipoLancamento { get; set; }
        public ExtratoTipoLancamentoEnum TipoLancamentoEnum
        {
            get { return (ExtratoTipoLancamentoEnum)TipoLancamento; }
            set { TipoLancamento = (int)value; }
        }

        // E (EXTRATOCRITERIOCONCILIACAOENUM)
        public int CriterioDeConcilicao { get; set; }
        public ExtratoCriterioConciliacaoEnum CriterioConciliacaoEnum
        {
            get { return (ExtratoCriterioConciliacaoEnum)CriterioDeConcilicao; }
            set { CriterioDeConcilicao = (int)value; }
        }

        public string Projeto { get; set; }
        public string Dimensao1 { get; set; }
        public string Dimensao2 { get; set; }
        public string Dimensao3 { get; set; }
        public string Dimensao4 { get; set; }
        public string Dimensao5 { get; set; }
        /// <summary>
        /// Each entry repeats ContaContabil, ContaTransitoria, Projeto and Dimensao1 to Dimensao5,
        /// keyed by Agencia and ContaBancaria, and points back here through CategoriaId.
        /// </summary>
        public List<ExtratoConfiguracaoCategoriaConta> Contas { get; set; }
        public int TransacaoIdentificada { get; set; }
        public ExtratoTransacaoIdentificadaEnum TransacaoIdentificadaEnum
        {
            get { return (ExtratoTransacaoIdentificadaEnum)TransacaoIdentificada; }
            set { TransacaoIdentificada = (int)value; }
        }
        public string ContaTransitoria { get; set; }
        public string ContaTransitoriaDescricao { get; set; }
        public int ItemDeFormularioPadrao { get; set; }
        /// <summary>
        /// Entries pair a Historico text with a ContaContabil and its description, and point back
        /// through CategoriaId.
        /// </summary>
        public List<ExtratoConfiguracaoHistoricoContaContabil> HistoricoContaContabil { get; set; }
        public string CodigoTransacao { get; set; }
        public int TipoGerarCreditoRegistroNaoIdentificado { get; set; }
        /// <summary>
        /// Wraps the stored int just above in the same cast-only way, with no range check.
        /// </summary>
        public ExtratoGerarCreditoRegistroNaoIdentificadoEnum TipoGerarCreditoRegistroNaoIdentificadoEnum
        {
            get { return (ExtratoGerarCreditoRegistroNaoIdentificadoEnum)TipoGerarCreditoRegistroNaoIdentificado; }
            set { TipoGerarCreditoRegistroNaoIdentificado = (int)value; }
        }
    }
}
