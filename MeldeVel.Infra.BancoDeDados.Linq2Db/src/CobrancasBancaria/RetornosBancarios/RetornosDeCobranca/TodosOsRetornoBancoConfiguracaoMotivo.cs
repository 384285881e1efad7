/*
 * Persists the reasons attached to a bank return configuration, mapping
 * RetornoBancoConfiguracaoMotivo onto an environment-prefixed table through the Repositorio base.
 * Rows are linked to their parent by ConfiguracaoId, so reads and bulk deletes can work on one
 * configuration id or on several at once. The name of the identity column is chosen at mapping
 * time from the connection type. Every operation uses the connection held by IBancoDeDadosAddon.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca
{
    public class TodosOsRetornoBancoConfiguracaoMotivo : Repositorio<RetornoBancoConfiguracaoMotivo>, ITodosOsRetornoBancoConfiguracaoMotivo
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        /// <summary>
        /// Consulted only while the mapping is built, to tell whether the connection is a Hana one.
        /// </summary>
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;

        /// <summary>
        /// The constructor prefixes this per environment before the mapping reads it.
        /// </summary>
        private readonly string _nomeDaTabela = "ReturnOfBankConfigurationReason";

        public TodosOsRetornoBancoConfiguracaoMotivo(
            IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // For Hana connections the column name is wrapped in double quotes, so it is sent as a
            // quoted identifier with its exact casing; other connections use it unquoted.
            var campoSistemaHana = _tiposDeConexaoComBancoDeDados.IsHana() ? "\"Id\"" : "Id";

            // ModalidadeEnum and BoletoStatusEnum are left unmapped; the rows carry ModalidadeId
            // and BoletoStatus as plain columns, and Codigo is the generated key.
            fluentMappingBuilder.Entity<RetornoBancoConfiguracaoMotivo>()
                                .HasTableName(_nomeDaTabela)
                                .Ignore(p => p.ModalidadeEnum)
                                .Ignore(p => p.BoletoStatusEnum)
                                .Property(p => p.Codigo).HasColumnName(campoSistemaHana).IsPrimaryKey().IsIdentity()
                                .Property(p => p.ConfiguracaoId).HasColumnName("ReturnConfigId")
                                .Property(p => p.Prioridade).HasColumnName("Priority")
                                .Property(p => p.MotivoCodigo).HasColumnName("ReasonId")
                                .Property(p => p.MotivoDescricao).HasColumnName("ReasonName")
                                .Property(p => p.Situacao).HasColumnName("SituationId")
                                .Property(p => p.ModalidadeId).HasColumnName("ModeId")
                                .Property(p => p.BoletoStatus).HasColumnName("StatusId");
        }

        public List<RetornoBancoConfiguracaoMotivo> ObterPor(int configuracaoId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ConfiguracaoId == configuracaoId);
        }

        /// <summary>
        /// Fetches the reasons of several configurations in one query by matching ConfiguracaoId
        /// against the list; for example, ids [3, 7] return the reasons of both.
        /// </summary>
        public List<RetornoBancoConfiguracaoMotivo> ObterPor(List<int> configuracoesIds)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c =>
                                                         configuracoesIds.Contains(c.ConfiguracaoId));
        }

        /// <summary>
        /// Inserts the whole list through the base IncluirBook helper; unlike Incluir in the
        /// configuration repository, it returns no generated keys to the caller.
        /// </summary>
        public void Incluir(List<RetornoBancoConfiguracaoMotivo> motivos)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, motivos.ToArray());
        }

        public void Atualizar(List<RetornoBancoConfiguracaoMotivo> motivos)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, motivos.ToArray());
        }

        public void Remover(List<RetornoBancoConfiguracaoMotivo> motivos)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, motivos.ToArray());
        }

        /// <summary>
        /// Removes every reason that belongs to any of the listed configurations in a single
        /// delete, without loading the rows first; the callback returns null only because the
        /// helper expects a value.
        /// </summary>
        public void Remover(List<int> configuracaoIds)
        {
            ExecutarComBancoETabela<RetornoBancoConfiguracaoMotivo>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela
                    .Where(p => configuracaoIds.Contains(p.ConfiguracaoId))
                    .Delete();

                return null;
            });
        }
    }
}
