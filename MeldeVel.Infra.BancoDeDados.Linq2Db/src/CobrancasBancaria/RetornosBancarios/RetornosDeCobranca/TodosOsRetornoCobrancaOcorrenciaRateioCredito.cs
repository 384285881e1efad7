/*
 * Repository for credit apportionment entries of charge return occurrences, linked to occurrences
 * by OcorrenciaCodigo. Every operation runs against the database obtained from the injected addon
 * and delegates to base repository helpers for querying, inserting, updating and deleting. Lists
 * passed in are converted to arrays for those helpers, and lookups or deletions by occurrence take
 * a list of codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca
{
    public class TodosOsRetornoCobrancaOcorrenciaRateioCredito : Repositorio<RetornoCobrancaOcorrenciaRateioCredito>, ITodosOsRetornoCobrancaOcorrenciaRateioCredito
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsRetornoCobrancaOcorrenciaRateioCredito(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Adds no fluent mappings for this entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<RetornoCobrancaOcorrenciaRateioCredito> ObterPor(List<int> ocorrenciaIds)
        {
            // The query runs inside Executar and is materialized with ToList before the callback
            // returns.
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var tabela = ObterTabela(db);
                return tabela.Where(x => ocorrenciaIds.Contains(x.OcorrenciaCodigo)).ToList();
            });
        }

        public void Incluir(List<RetornoCobrancaOcorrenciaRateioCredito> rateiosCredito)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, rateiosCredito.ToArray());
        }

        public void Remover(List<RetornoCobrancaOcorrenciaRateioCredito> rateiosCredito)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, rateiosCredito.ToArray());
        }

        /// <summary>
        /// Unlike the entity overload, this deletes by occurrence code in the database without
        /// loading the rows first.
        /// </summary>
        public void Remover(List<int> ocorrenciaIds)
        {
            ExecutarComBancoETabela<RetornoCobrancaOcorrenciaRateioCredito>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela.Where(t => ocorrenciaIds.Contains(t.OcorrenciaCodigo)).Delete();
                // The callback must return a value, and this null result is discarded.
                return null;
            });
        }

        public void Atualizar(List<RetornoCobrancaOcorrenciaRateioCredito> ocorrenciaRateioCreditos)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, ocorrenciaRateioCreditos.ToArray());
        }
    }
}
