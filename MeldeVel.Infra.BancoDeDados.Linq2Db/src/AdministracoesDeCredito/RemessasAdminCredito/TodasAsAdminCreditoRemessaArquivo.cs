/*
 * Keeps the file records attached to a remittance, keyed by RemessaId. It offers single inserts,
 * plus lookup and deletion of every record of one remittance. Each runs on the addon's current
 * connection through the base repository helpers.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito
{
    public class TodasAsAdminCreditoRemessaArquivo : Repositorio<AdminCreditoRemessaArquivo>, ITodasAsAdminCreditoRemessaArquivo
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        public TodasAsAdminCreditoRemessaArquivo(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }

        public void Incluir(AdminCreditoRemessaArquivo remessaArquivo)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, remessaArquivo);
        }

        public List<AdminCreditoRemessaArquivo> ObterPor(int remessaId)
        {
            // Returns every file of the remittance; no order is set here.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        public void Remover(int remessaId)
        {
            // Deletes all records with this RemessaId, not a single file; a remittance with none
            // leaves the table unchanged.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }
    }
}
