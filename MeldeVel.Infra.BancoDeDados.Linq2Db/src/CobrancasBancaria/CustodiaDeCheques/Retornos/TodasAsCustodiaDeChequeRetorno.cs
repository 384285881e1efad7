/*
 * Repository for custody-of-cheque return records, built on the shared Repositorio base; each
 * public method forwards to a base helper, using the database taken from the injected
 * IBancoDeDadosAddon. Lookups cover a single code, a contract with an optional status, a file name
 * with a file date, and a composed set of filter objects. For the composed search,
 * MontaExpressaoDeFiltro asks each filter for its predicate and joins the non-null ones before a
 * single ObterPor call.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using LinqToDB.Mapping;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos
{
    public class TodasAsCustodiaDeChequeRetorno : Repositorio<CustodiaDeChequeRetorno>, ITodasAsCustodiaDeChequeRetorno
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsCustodiaDeChequeRetorno(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Adds nothing to the fluent mapping builder.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Atualizar(CustodiaDeChequeRetorno retorno)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, retorno);
        }
        
        public bool ExisteRetornoComContrato(int contratoId)
        {
            // Counts every matching row and reports true for a count of one or more.
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var qtd = ObterTabela<CustodiaDeChequeRetorno>(db)
                    .Count(x => x.ContratoId == contratoId);

                return qtd > 0;
            });
        }
        public int Incluir(CustodiaDeChequeRetorno retorno)
        {
            // Converts the value IncluirComIdentity returns to int with To<int> and returns it.
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, retorno).To<int>();
        }

        public CustodiaDeChequeRetorno ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == codigo);
        }

        public List<CustodiaDeChequeRetorno> ObterPor(int contratoId, CustodiaDeChequeRetornoStatusEnum statusEnum)
        {
            // A status value of zero makes the second disjunct true, so every status for the
            // contract is returned; any other value keeps only rows with that exact status.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.ContratoId == contratoId && (c.Status == (int)statusEnum || (int)statusEnum == 0));
        }

        public List<CustodiaDeChequeRetorno> ObterPor(string nomeDoArquivo, DateTime dataDoArquivo)
        {
            // Matches only on exact equality of both the name and the date value.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados,
                c => c.Descricao == nomeDoArquivo && c.DataArquivo == dataDoArquivo);
        }

        public List<CustodiaDeChequeRetorno> ObterPor(IFiltraCustodiaDeChequeRetorno[] filtros)
        {
            var expressao = MontaExpressaoDeFiltro(filtros);

            return ObterPor(_bancoDeDadosAddon.BancoDeDados, expressao);
        }
        private Expression<Func<CustodiaDeChequeRetorno, bool>> MontaExpressaoDeFiltro(IFiltraCustodiaDeChequeRetorno[] filtros)
        {
            Expression<Func<CustodiaDeChequeRetorno, bool>> expressao = null;

            // A null filters array makes foreach throw; an empty array, or filters that all return
            // null, leave the result null.
            foreach (var filtro in filtros)
            {
                var expressaoDoFiltro = filtro.ObterExpressaoParaFiltro();

                if (expressaoDoFiltro != null)
                    expressao = expressao != null
                        ? expressao.CombinarComAClausulaAnd(expressaoDoFiltro)
                        : expressaoDoFiltro;
            }

            return expressao;
        }

        public void Remover(CustodiaDeChequeRetorno retorno)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, retorno);
        }
    }
}
