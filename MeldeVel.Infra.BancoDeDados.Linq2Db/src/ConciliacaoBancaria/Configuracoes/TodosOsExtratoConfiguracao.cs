/*
 * Repository for ExtratoConfiguracao records in the logged-in company's database. Each method
 * forwards _empresaLogada.CompanyDb to an inherited Repositorio helper. The operations are:
 * lookups by id, by bank code or by certificate; an insert that returns the generated id; bulk
 * update and removal; and a narrow update that writes only the API token fields. No fluent mapping
 * is registered for the entity here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoBancaria.Configuracoes
{
    public class TodosOsExtratoConfiguracao : Repositorio<ExtratoConfiguracao>, ITodosOsExtratoConfiguracao
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsExtratoConfiguracao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Adds no table name, ignored members or key settings for the entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        public ExtratoConfiguracao ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Id == id);
        }
        
        public ExtratoConfiguracao ObterPor(string banco)
        {
            // Takes a single record by bank code through ObterSimplesPor, unlike ObterTodosPor,
            // which returns a list.
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.BancoCodigo == banco);
        }

        public List<ExtratoConfiguracao> ObterTodas() 
            => ObterTodos(_empresaLogada.CompanyDb);

        public List<ExtratoConfiguracao> ObterTodosPor(int certificadoApiId) 
            => ObterPor(_empresaLogada.CompanyDb, c => c.CertificadoApi == certificadoApiId);

        /// <summary>
        /// Loads every configuration tied to the certificate and answers true when at least one
        /// exists. For example, two matching rows give Count 2, so the result is true.
        /// </summary>
        public bool ExistemContratosComCertificado(int certificadoApiId) 
            => ObterPor(_empresaLogada.CompanyDb, c => c.CertificadoApi == certificadoApiId).Count > 0;

        public int Incluir(ExtratoConfiguracao extratoConfiguracao)
        {
            var extratoConfiguracaoId = IncluirComIdentity(_empresaLogada.CompanyDb, extratoConfiguracao);
            // The identity value from the insert is narrowed to int. Convert.ToInt32 throws
            // OverflowException if the value falls outside the int range.
            return Convert.ToInt32(extratoConfiguracaoId);
        }

        public void Atualizar(List<ExtratoConfiguracao> extratoConfiguracao)
        {
            // The base Atualizar takes an array, so the list is copied into one first.
            Atualizar(_empresaLogada.CompanyDb, extratoConfiguracao.ToArray());
        }

        public void Remover(ExtratoConfiguracao[] extratoConfiguracao)
        {
            Remover(_empresaLogada.CompanyDb, extratoConfiguracao);
        }

        public void AtualizarDadosApi(ExtratoConfiguracao extrato)
        {
            this.ExecutarComBancoETabela(_empresaLogada.CompanyDb, (db, tabela) =>
            {
                // Issues one UPDATE for the row whose Id matches. Only TokenApi and
                // ValidadeTokenApi are set, and every other column keeps its stored value.
                tabela
                    .Where(f => f.Id == extrato.Id)
                    .Set(p => p.TokenApi, extrato.TokenApi)
                    .Set(p => p.ValidadeTokenApi, extrato.ValidadeTokenApi)
                    .Update();

                // The callback's result is discarded by this method. Null only satisfies the
                // delegate's return type.
                return null;
            });
        }
    }
}
