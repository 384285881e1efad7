/*
 * Reads and writes bank return configuration rows through the Repositorio base, mapping
 * RetornoBancoConfiguracao onto a table whose name is prefixed per environment. Each row ties a
 * bank, an occurrence code and a boleto modality to a situation and a boleto status. The
 * constructor settles the table name, and DefinirExtrutura uses it for the mapping. Every public
 * method runs against the connection held by IBancoDeDadosAddon.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca
{
    public class TodosOsRetornoBancoConfiguracao : Repositorio<RetornoBancoConfiguracao>, ITodosOsRetornoBancoConfiguracao
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        /// <summary>
        /// Starts as the base table name; the constructor replaces it with the environment-prefixed
        /// result, and that final value is the one the mapping uses.
        /// </summary>
        private readonly string _nomeDaTabela = "ReturnOfBankConfiguration";

        public TodosOsRetornoBancoConfiguracao(
            IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        /// <summary>
        /// The enum-typed properties are ignored, so only their numeric counterparts ModalidadeId
        /// and BoletoStatus are stored; Codigo is the database-generated primary key.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<RetornoBancoConfiguracao>()
                                .HasTableName(_nomeDaTabela)
                                .Ignore(p => p.BoletoStatusEnum)
                                .Ignore(p => p.ModalidadeEnum)
                                .Property(p => p.Codigo).HasColumnName("ID").IsPrimaryKey().IsIdentity()
                                .Property(p => p.BancoId).HasColumnName("Bank")
                                .Property(p => p.OcorrenciaCodigo).HasColumnName("OccurrenceCode")
                                .Property(p => p.OcorrenciaNome).HasColumnName("OccurrenceName")
                                .Property(p => p.Situacao).HasColumnName("Situation")
                                .Property(p => p.ModalidadeId).HasColumnName("ModeId")
                                .Property(p => p.BoletoStatus).HasColumnName("BoeStatusId");
        }

        public List<RetornoBancoConfiguracao> ObterPor(int bancoId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.BancoId == bancoId);
        }

        public int Incluir(RetornoBancoConfiguracao retornosBancoConfig)
        {
            object response; 
            // The base returns the generated key as an object; Convert.ToInt32 turns it into an
            // int, giving 0 for null and throwing if the value does not fit in an int.
            response = IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, retornosBancoConfig);
            return Convert.ToInt32(response);
        }

        public void Atualizar(List<RetornoBancoConfiguracao> retornosBancoConfig)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, retornosBancoConfig.ToArray());
        }

        public void Remover(List<RetornoBancoConfiguracao> retornosBancoConfig)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, retornosBancoConfig.ToArray());
        }

        /// <summary>
        /// Deletes every configuration of the bank in one set-based delete without loading the
        /// rows; the lambda returns null only because the helper expects a result.
        /// </summary>
        public void Remover(int bancoId)
        {
            ExecutarComBancoETabela<RetornoBancoConfiguracao>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela
                    .Where(s => s.BancoId == bancoId)
                    .Delete();
                return null;
            });
        }

        /// <summary>
        /// Returns true when another row already uses the same bank, occurrence code and modality.
        /// A Codigo above zero marks a saved record, so its own row is excluded. Editing record 5
        /// (bank 1, code "02", mode 3) with no other match gives false, while a new record with
        /// Codigo 0 and the same three values gives true.
        /// </summary>
        public bool ValidaSeExisteConfiguracaoCadastrada(RetornoBancoConfiguracao retornoConfiguracao)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var returnValue =
                    retornoConfiguracao.Codigo > 0
                        ? ObterTabela<RetornoBancoConfiguracao>(db)
                            .Count(x =>
                                x.BancoId == retornoConfiguracao.BancoId &&
                                x.OcorrenciaCodigo == retornoConfiguracao.OcorrenciaCodigo &&
                                x.ModalidadeId == retornoConfiguracao.ModalidadeId &&
                                x.Codigo != retornoConfiguracao.Codigo) > 0
                        : ObterTabela<RetornoBancoConfiguracao>(db)
                            .Count(x =>
                                x.BancoId == retornoConfiguracao.BancoId &&
                                x.OcorrenciaCodigo == retornoConfiguracao.OcorrenciaCodigo &&
                                x.ModalidadeId == retornoConfiguracao.ModalidadeId) > 0;
                return returnValue;
            });
        }

        /// <summary>
        /// The repository query narrows the rows by bank and modality; occurrence codes are then
        /// compared after leading zeros are stripped, so "006" matches "6", and "000" matches "0"
        /// because both become empty.
        /// </summary>
        public List<RetornoBancoConfiguracao> ObterPor(int bancoId, string ocorrenciaCodigo, ModalidadeDeBoletoEnum modalidade)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.BancoId == bancoId && c.ModalidadeId == (int)modalidade)
                .Where(c => c.OcorrenciaCodigo.TrimStart('0') == ocorrenciaCodigo.TrimStart('0')).ToList();
        }
    }
}
