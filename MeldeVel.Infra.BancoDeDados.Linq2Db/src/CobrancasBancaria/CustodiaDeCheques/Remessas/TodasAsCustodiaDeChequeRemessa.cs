/*
 * Stores and queries CustodiaDeChequeRemessa rows, handing the database from the injected addon to
 * each inherited Repositorio call. Lookups work by key, by contract and status, by contract,
 * status and day, or by any mix of filter objects. MontaExpressaoDeFiltro ANDs the filter objects'
 * predicates into one. Two existence checks count matching rows and compare the count with zero.
 */
using LinqToDB;

using LinqToDB.Mapping;
using MeldeVel.Dominio;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TodasAsCustodiaDeChequeRemessas = MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.CustodiaDeChequeRemessa;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Remessas
{
    public class TodasAsCustodiaDeChequeRemessa : Repositorio<TodasAsCustodiaDeChequeRemessas>, ITodasAsCustodiaDeChequeRemessa
    {
        /// <summary>
        /// The addon whose BancoDeDados is passed to every base call, so all methods use the same
        /// database source.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsCustodiaDeChequeRemessa(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Adds no fluent mapping for the entity.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Atualizar(TodasAsCustodiaDeChequeRemessas remessa)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, new[] { remessa });
        }

        /// <summary>
        /// True when at least one remessa of the contract has Descricao equal to the file name and
        /// Status 2; any other status does not count.
        /// </summary>
        public bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId)
        {
            return Executar(
                _bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    return ObterTabela<TodasAsCustodiaDeChequeRemessas>(db)
                        .Count(r => r.ContratoId == contratoId && r.Descricao == nomeDoArquivo &&
                            r.Status == 2) > 0;
                });
        }

        /// <summary>
        /// True when the contract has any remessa, whatever its status or date.
        /// </summary>
        public bool ExisteRemessaComContrato(int contratoId)
        {
            return Executar(
                _bancoDeDadosAddon.BancoDeDados,
                db =>
                {
                    return ObterTabela<TodasAsCustodiaDeChequeRemessas>(db)
                        .Count(x => x.ContratoId == contratoId) > 0;
                });
        }

        public int Incluir(TodasAsCustodiaDeChequeRemessas remessa)
        {
            int result = IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, remessa).To<int>();
            return result;
        }

        public TodasAsCustodiaDeChequeRemessas ObterPor(int remessaId)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == remessaId);
        }

        /// <summary>
        /// A statusId cast to 0 acts as a wildcard, because the OR is then true for every row. For
        /// example, contract 5 with status 0 returns every remessa of contract 5, while status 2
        /// returns only those with Status 2.
        /// </summary>
        public List<TodasAsCustodiaDeChequeRemessas> ObterPor(int contratoId, CustodiaDeChequeRemessaStatusEnum statusId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ContratoId == contratoId && (s.Status == (int)statusId || (int)statusId == 0));
        }

        /// <summary>
        /// Keeps remessas of the contract with exactly this status whose Data lies between
        /// data.FirstHour() and data.LastHour(), both bounds inclusive.
        /// </summary>
        public List<TodasAsCustodiaDeChequeRemessas> ObterPor(int contratoId, CustodiaDeChequeRemessaStatusEnum statusId, DateTime data)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ContratoId == contratoId && s.Status == (int)statusId && s.Data >= data.FirstHour() && s.Data <= data.LastHour());
        }

        /// <summary>
        /// If the array is empty or every filter yields null, the combined expression is null and
        /// is passed on unchanged to the base ObterPor.
        /// </summary>
        public List<TodasAsCustodiaDeChequeRemessas> ObterPor(IFiltraCustodiaDeChequeRemessa[] filtros)
        {
            Expression<Func<TodasAsCustodiaDeChequeRemessas, bool>> expressao = MontaExpressaoDeFiltro(filtros);

            return ObterPor(_bancoDeDadosAddon.BancoDeDados, expressao);
        }

        /// <summary>
        /// Folds the filters in array order. A null result is skipped, the first non-null result
        /// becomes the seed, and each later one is joined with CombinarComAClausulaAnd. For
        /// example, [contract 7, date filter with no bounds, status [1, 2]] gives contract = 7 AND
        /// status in [1, 2].
        /// </summary>
        private Expression<Func<TodasAsCustodiaDeChequeRemessas, bool>> MontaExpressaoDeFiltro(IFiltraCustodiaDeChequeRemessa[] filtros)
        {
            Expression<Func<TodasAsCustodiaDeChequeRemessas, bool>> expressao = null;

            foreach (var filtro in filtros)
            {
                Expression<Func<TodasAsCustodiaDeChequeRemessas, bool>> expressaoTemporaria = filtro.ObterExpressaoParaFiltro();

                if (expressaoTemporaria != null)
                    expressao = expressao != null ? expressao.CombinarComAClausulaAnd(expressaoTemporaria) : expressaoTemporaria;
            }

            return expressao;
        }

        /// <summary>
        /// Only the Codigo of the given remessa is used; the delete goes by that key, not by the
        /// object's other values.
        /// </summary>
        public void Remover(TodasAsCustodiaDeChequeRemessas remessa)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == remessa.Codigo);
        }
    }
}
