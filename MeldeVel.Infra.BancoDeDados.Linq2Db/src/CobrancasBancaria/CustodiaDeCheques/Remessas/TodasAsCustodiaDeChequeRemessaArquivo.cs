/*
 * Stores, lists and deletes CustodiaDeChequeRemessaArquivo rows tied to a remessa through
 * RemessaId. Each public method wraps the argument or a predicate and passes it with the addon's
 * database to the inherited Repositorio method. Removal works either by the given entity or by
 * every row of a remessa.
 */
using LinqToDB;

using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq.Expressions;
using TodasAsCustodiaDeChequeRemessaArquivos = MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.CustodiaDeChequeRemessaArquivo;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas
{
    public class TodasAsCustodiaDeChequeRemessaArquivo : Repositorio<TodasAsCustodiaDeChequeRemessaArquivos>, ITodasAsCustodiaDeChequeRemessaArquivo
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsCustodiaDeChequeRemessaArquivo(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// No fluent mapping is added for this entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(TodasAsCustodiaDeChequeRemessaArquivos remessaArquivo)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, new[] { remessaArquivo });
        }

        /// <summary>
        /// Returns every arquivo row whose RemessaId matches; a remessa with no files gives
        /// whatever the base ObterPor returns for no match.
        /// </summary>
        public List<TodasAsCustodiaDeChequeRemessaArquivos> ObterPor(int remessaId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        public void Remover(TodasAsCustodiaDeChequeRemessaArquivos remessaArquivo)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, new[] { remessaArquivo });
        }

        /// <summary>
        /// Deletes every arquivo of the remessa by predicate, so the caller does not need to load
        /// them first.
        /// </summary>
        public void Remover(int remessaId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }
    }
}
