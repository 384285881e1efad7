/*
 * Reads and writes credit administration file records in bulk by handing the database, taken from
 * the injected add-on on each call, to the base repository helpers. Writes turn the incoming list
 * into an array for the base insert, update and remove methods. Queries select by SerialDaNf, by
 * the trailing sixteen characters of NossoNumero, by RemessaId, by boleto ids with a movement
 * type, or by filter objects whose expressions are joined with AND. The transaction control is
 * only passed on to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito
{
    public class TodosOsArquivosAdminCredito : Repositorio<ArquivosAdministracaoDeCredito>, ITodosOsArquivosAdminCredito
    {
        /// <summary>
        /// Source of the database handle; BancoDeDados is read from it anew on every call rather
        /// than stored here.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsArquivosAdminCredito(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Registers nothing on the mapping builder.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<ArquivosAdministracaoDeCredito> arquivosAdministracaoDeCredito)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, arquivosAdministracaoDeCredito.ToArray());
        }

        public void Atualizar(List<ArquivosAdministracaoDeCredito> arquivosAdministracaoDeCredito)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, arquivosAdministracaoDeCredito.ToArray());
        }

        public void Remover(List<ArquivosAdministracaoDeCredito> arquivosAdministracaoDeCredito)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, arquivosAdministracaoDeCredito.ToArray());
        }

        public List<ArquivosAdministracaoDeCredito> ObterPor(List<string> seriaisNf)
        {
            // An empty seriaisNf matches no row, since Contains is false for every record.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => seriaisNf.Contains(c.SerialDaNf));
        }

        public List<ArquivosAdministracaoDeCredito> ObterPorNossoNumero(List<string> nossoNumeros)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
                (from x in ObterTabela(db)
                 where nossoNumeros.Contains((x.NossoNumero.Length > 16) ? x.NossoNumero.Substring(x.NossoNumero.Length - 16) : x.NossoNumero)
                 select x).ToList()
            );
        }

        public List<ArquivosAdministracaoDeCredito> ObterTodosPor(int remessaId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        public List<ArquivosAdministracaoDeCredito> ObterPor(IFiltraAdministracaoDeCredito[] filtros)
        {
            Expression<Func<ArquivosAdministracaoDeCredito, bool>> expressao = MontaExpressaoDeFiltro(filtros);
            return Executar(_bancoDeDadosAddon.BancoDeDados, db => ObterTabela(db).Where(expressao).ToList());
        }

        /// <summary>
        /// Folds the filters left to right, skipping any that return null, so filters A, null, C
        /// give A AND C; an empty array or only null results make the method return null.
        /// </summary>
        private Expression<Func<ArquivosAdministracaoDeCredito, bool>> MontaExpressaoDeFiltro(IFiltraAdministracaoDeCredito[] filtros)
        {
            Expression<Func<ArquivosAdministracaoDeCredito, bool>> expressao = null;
            foreach (IFiltraAdministracaoDeCredito filtro in filtros)
            {
                Expression<Func<ArquivosAdministracaoDeCredito, bool>> expressaoParaAdicionar = filtro.ObterExpressaoParaFiltro();
                if (expressaoParaAdicionar != null)
                    expressao = expressao != null ? expressao.CombinarComAClausulaAnd(expressaoParaAdicionar) : expressaoParaAdicionar;
            }
            return expressao;
        }

        public List<ArquivosAdministracaoDeCredito> ObterPor(List<int> boletoIds, int movimentoId)
        {
            // Rows of the same boletos with another TipoMovimentoId are left out.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => boletoIds.Contains(c.BoletoId) && movimentoId == c.TipoMovimentoId);
        }
    }
}
