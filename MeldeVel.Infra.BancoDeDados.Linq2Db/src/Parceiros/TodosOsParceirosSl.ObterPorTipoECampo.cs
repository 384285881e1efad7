/*
 * Reads business partners from a company database, either by partner type or by a search field
 * plus selection conditions. Both methods use the given database name or else the logged-in
 * company's, build the base partner query, materialize it, and then attach user-field values when
 * _colunaExisteDadosCadastraisEnviados is set. In ObterPor, the predicate and row limit are built
 * before Executar runs, and its lambda captures them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public partial class TodosOsParceirosSl : Repositorio<Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Parceiro>
    {
        public List<Parceiro> ObterPorTipo(TipoDeParceiro tipoDeParceiro, string bancoDeDados = null)
        {
            // Only the new partner's CodigoDoTipoDeParceiro is used, as the value compared in the
            // query.
            var parceiroTipo = ObterNovoParceiro(tipoDeParceiro);
            
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiros(db);

                var lista = query.Where(p => p.CodigoDoTipoDeParceiro == parceiroTipo.CodigoDoTipoDeParceiro).ToList();

                // User fields are added after ToList, so they apply to the already loaded list.
                return _colunaExisteDadosCadastraisEnviados ? lista.ComCamposDeUsuarios(db,
                    new[] {_campoChaveTabelaParceiro},
                    new[] {_campoUsuarioParaDadosCadastraisEnviados}, _todasAsTemplateDeString) : lista;
            });
        }

        public List<Parceiro> ObterPor(string campoDePesquisa, string valorParaPesquisa,
            List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // A null condicaoLista leaves both lists null, so no conditions are applied;
            // conditions without filters go to ObterExpressao.
            var condicoesComFiltro = condicaoLista?.Where(x => x.Filtros.Any())?.ToList();
            var condicoesSemFiltro = condicaoLista?.Where(x => !x.Filtros.Any())?.ToList();
            var limiteDeLinhas = 0;

            Expression<Func<Parceiro, bool>> expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicoesSemFiltro);

            condicoesComFiltro?.ForEach(c =>
            {
                c.Filtros.ForEach(f =>
                {
                    // A limit filter adds no predicate; the return only ends this filter's
                    // iteration. If several are present, the last one wins.
                    if (f is IFiltroParceiroPorLimitarLinha filtroLimitarLinha)
                    {
                        limiteDeLinhas = filtroLimitarLinha.LimiteRegistro;
                        return;
                    }

                    // Any other filter must implement IFiltroParceiro, or the cast throws
                    // InvalidCastException.
                    var expressaoLambda = ((IFiltroParceiro) f).ObterExpressaoLambdaParaFiltro();

                    if (expressaoLambda != null)
                    {
                        // Predicates are joined with AND, and null predicates are skipped.
                        expressao = expressao != null ? expressao.CombinarComAClausulaAnd(expressaoLambda) :
                            expressaoLambda;
                    }
                });
            });

            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiros(db);

                // Zero means no limit. For example, a limit of 50 with no predicate runs Take(50)
                // on the unfiltered query.
                var lista = expressao == null
                    ? (limiteDeLinhas > 0 ? query.Take(limiteDeLinhas).ToList() : query.ToList())
                    : (limiteDeLinhas > 0
                        ? query.Where(expressao).Take(limiteDeLinhas).ToList()
                        : query.Where(expressao).ToList());

                return _colunaExisteDadosCadastraisEnviados ? lista.ComCamposDeUsuarios(db,
                    new[] { _campoChaveTabelaParceiro },
                    new[] { _campoUsuarioParaDadosCadastraisEnviados }, _todasAsTemplateDeString) : lista;
            });
        }
    }
}
