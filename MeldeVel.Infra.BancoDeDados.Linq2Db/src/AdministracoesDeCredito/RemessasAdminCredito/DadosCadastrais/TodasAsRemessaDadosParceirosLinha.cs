/*
 * Keeps the partner lines of a partner-data remittance in the addon database. Simple reads,
 * inserts and deletes pass a predicate or the rows to the repository base, and the one query that
 * also needs the remittance header runs through Executar with a join. Lines can be removed either
 * by remittance or by their own codes.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.DadosCadastrais
{
    /// <summary>
    /// Repository for the partner lines of a partner-data remittance.
    /// </summary>
    public class TodasAsRemessaDadosParceirosLinha : Repositorio<RemessaDadosParceirosLinha>, ITodasAsRemessaDadosParceirosLinha
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsRemessaDadosParceirosLinha(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<RemessaDadosParceirosLinha> ObterPor(int remessaId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        /// <summary>
        /// The given lines that have this credit administration status and belong to a remittance
        /// still open (EmAberto).
        /// </summary>
        public List<RemessaDadosParceirosLinha> ObterPorRemessaAberta(List<int> linhaCodigo, int statusAdminCredito)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
                (from linha in ObterTabela<RemessaDadosParceirosLinha>(db)
                 join remessa in ObterTabela<AdminCreditoRemessaDadosParceiros>(db) on linha.RemessaId equals remessa.Codigo
                 where linhaCodigo.Contains(linha.Codigo) && linha.AdminCreditoStatus == statusAdminCredito
                       && remessa.Status == (int)RemessaCobrancaStatusEnum.EmAberto
                 select linha).ToList());
        }

        public void Incluir(List<RemessaDadosParceirosLinha> remessaParceiros)
        {
            // All lines go in as one batch through IncluirBook; a null list throws in ToArray
            // before the database is touched.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, remessaParceiros.ToArray());
        }

        public void Remover(int remessaId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        public void Remover(List<int> linhaCodigo)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => linhaCodigo.Contains(c.Codigo));
        }
    }
}
