/*
 * Reads print documents from a company's database through linq2db. It turns an array of filter
 * objects into one combined predicate plus a few separate settings. Both public queries first
 * register the entity mapping on the connection's mapping schema. They then pick out specific
 * filters by exact runtime type, AND together every predicate the filters supply, and optionally
 * cap the row count. ObterPor requires a type filter and chooses between a plain query and a
 * per-installment query, while ObterPorLcm uses its own query and has no such requirement.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao
{
    public partial class TodosOsDocumentoImpressao : Repositorio<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao>, ITodosOsDocumentoImpressao
    {
        public List<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao> ObterPor(IEmpresaLocal empresaLocal, IFiltraDocumentoImpressao[] filtros)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var build = new FluentMappingBuilder(db.MappingSchema);
                // The mapping is registered before any query is built, so the queries below
                // translate with this entity structure.
                DefinirExtrutura(build); build.Build();

                // The match is on the exact runtime type, so a subclass of the filter class is not
                // found here. If the array holds two such filters, only the first is used.
                var filtroPorTipo = (IFiltraDocumentoImpressaoPorTipo)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltraDocumentoImpressaoPorTipo));
                var filtroExibirParcela = (IFiltraDocumentoImpressaoPorExibirParcela)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltraDocumentoImpressaoPorExibirParcela));
                var filtroDeLimitarLinha = (IFiltraDocumentoImpressaoPorLimitarLinha)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltraDocumentoImpressaoPorLimitarLinha));
                // Zero means no limit. For example, NumeroDeLinha 50 leads to Take(50), while a
                // missing filter or a value of 0 or below returns every row.
                var quantidadeDeRegistros = filtroDeLimitarLinha?.NumeroDeLinha ?? 0;
                var filtroPorOrigemRenegociacao = (IFiltraDocumentoImpressaoPorOrigemRenegociacao)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltraDocumentoImpressaoPorOrigemRenegociacao));
                var origemRenegociacao = filtroPorOrigemRenegociacao?.OrigemRenegociacao ?? false;

                if (filtroPorTipo == null)
                {
                    throw new Exception("Tipos de Documentos não informados! Favor usar o filtro Por Tipo de documento");
                }

                var tpDocumentos = filtroPorTipo.Tipos;
                var expressao = MontaExpressaoDeFiltro(filtros);
                // The OrderBy on DocumentoId is applied only to the plain branch. The installment
                // branch gets no ordering here.
                var query = filtroExibirParcela != null && filtroExibirParcela.ExibirParcela
                    ? ObterQueryDocumentosComParcela(empresaLocal, db, tpDocumentos, expressao, origemRenegociacao)
                    : ObterQueryDocumentos(empresaLocal, db, tpDocumentos, expressao).OrderBy(x => x.DocumentoId);

                return quantidadeDeRegistros > 0 ? query.Take(quantidadeDeRegistros).ToList() : query.ToList();
            });
        }

        private Expression<Func<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao, bool>> MontaExpressaoDeFiltro(IFiltraDocumentoImpressao[] filtros)
        {
            // This stays null when no filter yields a predicate, and that null is passed on to the
            // query builders.
            Expression<Func<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao, bool>> expressao = null;

            foreach (var filtro in filtros)
            {
                var expressaoDoFiltro = filtro.ObterExpressaoParaFiltro();
                if (expressaoDoFiltro != null)
                {
                    // Predicates are joined left to right. For example, filters yielding A, null
                    // and C give A AND C.
                    expressao = expressao != null ? expressao.CombinarComAClausulaAnd(expressaoDoFiltro) : expressaoDoFiltro;
                }
            }

            return expressao;
        }

        public List<Dominio.CobrancaBancaria.DocumentosImpressao.DocumentoImpressao> ObterPorLcm(IEmpresaLocal empresaLocal, IFiltraDocumentoImpressao[] filtros)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var build = new FluentMappingBuilder(db.MappingSchema);
                DefinirExtrutura(build); build.Build();

                var filtroDeLimitarLinha = (IFiltraDocumentoImpressaoPorLimitarLinha)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltraDocumentoImpressaoPorLimitarLinha));
                var quantidadeDeRegistros = filtroDeLimitarLinha?.NumeroDeLinha ?? 0;
                var expressao = MontaExpressaoDeFiltro(filtros);
                // No type filter is required here, and no ordering is added before the optional
                // Take.
                var query = ObterQueryDocumentosPorLcm(empresaLocal, db, expressao);

                return quantidadeDeRegistros > 0 ? query.Take(quantidadeDeRegistros).ToList() : query.ToList();
            });
        }
    }
}
