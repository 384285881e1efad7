/*
 * Defines one bank-statement import configuration, mapped by LinqToDB to the
 * IV_IB_ExtratoConfiguracao table: bank identification, file layout and directory, processing and
 * concatenation flags, and the credentials, URLs and token for online API retrieval. The lists
 * Categorias, Contas and ParametrosApi and the fields BancoDescricao and FoiEditado are marked
 * NotColumn, so the mapping neither reads nor writes them. Other code must fill and save them. The
 * constructor gives each list an empty instance, and TipoAmbienteApiEnum is a typed view over the
 * stored integer TipoAmbienteApi.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    [Table(Name = "IV_IB_ExtratoConfiguracao")]
    public class ExtratoConfiguracao
    {
        /// <summary>
        /// Starting the three child lists empty lets callers add to them without null checks. The
        /// public setters can still replace a list with null afterwards.
        /// </summary>
        public ExtratoConfiguracao() : base()
        {
            Categorias = new List<ExtratoConfiguracaoCategoria>();
            Contas = new List<ExtratoConfiguracaoContas>();
            ParametrosApi = new List<ExtratoConfiguracaoParametroApi>();
        }

        /// <summary>
        /// IsIdentity tells LinqToDB the database generates this value, so it is left out of
        /// inserts. Before saving, a new instance keeps the default 0.
        /// </summary>
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }
        [Column]
        public string BancoCodigo { get; set; }
        [Column]
        public string BancoNome { get; set; }
        /// <summary>
        /// Not persisted, so it stays null unless other code sets it after loading.
        /// </summary>
        [NotColumn]
        public string BancoDescricao { get; set; }
        [Column]
        public string Layout { get; set; }
        [Column]
        public bool ProcessarPeloServico { get; set; }
        [Column]
        public bool ConciliacaoAutomatica { get; set; }
        [Column]
        public string DiretorioRetorno { get; set; }
        [Column]
        public bool ConcatenarHistoricoComNrDocumentoNoRetorno { get; set; }
        [NotColumn]
        public List<ExtratoConfiguracaoCategoria> Categorias { get; set; }
        /// <summary>
        /// Lives only in memory. The mapping never resets it, and any code that sets it must also
        /// clear it.
        /// </summary>
        [NotColumn]
        public bool FoiEditado { get; set; }
        [Column]
        public bool DefinirComoPadrao { get; set; }
        [Column]
        public string FiltroParaArquivo { get; set; }
        [Column]
        public bool PermitirAlteracaoNoProcessamento { get; set; }
        [Column]
        public bool PermitirAlterarOperacaoNoProcessamento { get; set; }
        [Column(Name = "AlterProjetoEDimensoesProcessamento")]
        public bool AlterProjetoEDimensoesProcessamento { get; set; }
        [Column(
            Name = "ConcatenarDescricaoHistoricoComplamentoExtrato")]
        public bool ConcatenarDescricaoHistoricoComplamentoExtrato { get; set; }
        [Column(
             Name = "ConcatenarCodigoHistoricoCategoriaLancamento")]
        public bool ConcatenarCodigoHistoricoCategoriaLancamento { get; set; }
        [Column(
           Name = "UsarAgenciaParaIdentificacaoDaContaBancaria")]
        public bool UsarAgenciaParaIdentificacaoDaContaBancaria { get; set; }

        [Column(
           Name = "ExtratoOnlineApi")]
        public bool ExtratoOnlineApi { get; set; }

        /// <summary>
        /// The persisted form of the API environment, which TipoAmbienteApiEnum reads and writes.
        /// </summary>
        [Column]
        public int TipoAmbienteApi { get; set; }
        /// <summary>
        /// Casts in both directions without checking the enum's defined values. A stored 7 reads
        /// back as (EnumTipoAmbienteProcessoApi)7, and assigning such a value writes 7 unchanged.
        /// </summary>
        [NotColumn]
        public EnumTipoAmbienteProcessoApi TipoAmbienteApiEnum
        {
            get { return (EnumTipoAmbienteProcessoApi)TipoAmbienteApi; }
            set { TipoAmbienteApi = (int)value; }
        }
        [Column]
        public string VersaoApi { get; set; }
        [Column]
        public string ChaveAutenticacao1Api { get; set; }
        [Column]
        public string ChaveAutenticacao2Api { get; set; }
        [Column]
        public string ChaveAutenticacao3Api { get; set; }
        [Column]
        public string UrlTokenApi { get; set; }
        [Column]
        public string UrlProcessoApi { get; set; }
        [Column]
        public string TokenApi { get; set; }
        /// <summary>
        /// Non-nullable, so a configuration that was never given a token holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        [Column]
        public DateTime ValidadeTokenApi { get; set; }
        [Column]
        public int CertificadoApi { get; set; }
        [Column]
        public bool IntegracaoVanApi { get; set; }
        [Column]
        public int VanApiCodigo { get; set; }
        [Column(Name = "PermitirImportarArquivosComMesmoNome")]
        public bool PermitirImportarArquivosComMesmoNome { get; set; }
        [Column(Name = "ConcatenarCodigoLancamentoHistorico")]
        public bool ConcatenarCodigoLancamentoHistorico { get; set; }

        [Column(Name = "PreencheRef1NumDocumento")]
        public bool PreencheRef1NumDocumento { get; set; }
        /// <summary>
        /// Rows of type ExtratoConfiguracaoContas have their own table and carry an
        /// IdDaConfiguracao column, but this list is not loaded or saved by the mapping.
        /// </summary>
        [NotColumn]
        public List<ExtratoConfiguracaoContas> Contas { get; set; }
        /// <summary>
        /// Caso o campo esteja marcado e a filial não for encontrada no import não será importado
        /// </summary>
        [Column(Name = "NaoImportarLoteDeExtratoDeFilialNaoCadastrada")]
        public bool NaoImportarLoteDeExtratoDeFilialNaoCadastrada { get; set; }
        /// <summary>
        /// Not persisted with this row. It starts empty unless other code fills it.
        /// </summary>
        [NotColumn]
        public List<ExtratoConfiguracaoParametroApi> ParametrosApi { get; set; }
    }
}
