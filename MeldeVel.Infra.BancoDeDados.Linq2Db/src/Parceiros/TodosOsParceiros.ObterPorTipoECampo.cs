/*
 * Loads partners from a given company database, or from the logged-in company's database when none
 * is given, always starting from the shared ObterQueryParceiros query inside Executar. Partners
 * can be looked up by fiscal ID, by partner type, or by a search field plus selection-list
 * conditions. The last two also attach the sent-registration-data user field through
 * ComCamposDeUsuarios, but only when _colunaExisteDadosCadastraisEnviados is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros;

public partial class TodosOsParceiros : Repositorio<Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Parceiro>
{
    /// <summary>
    /// With usarCnpjRaizNoDda, the list is matched against the first 8 characters of the stored ID
    /// exactly as stored. Otherwise the database strips dots, dashes, slashes, parentheses and
    /// spaces, so "12.345.678/0001-90" matches the input "12345678000190".
    /// </summary>
    public List<Parceiro> ObterListaPorCnpj(List<string> cnpjsCpfSemFormato, string? bancoDeDados = null, bool usarCnpjRaizNoDda = false) =>
        Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db => ObterQueryParceiros(db).Where(usarCnpjRaizNoDda
            ? (Expression<Func<Parceiro, bool>>)(p => cnpjsCpfSemFormato.Contains(Sql.Left(p.IdentificacaoFiscalPadrao, 8)))
            : p => cnpjsCpfSemFormato.Contains(Sql.Replace(Sql.Replace(Sql.Replace(Sql.Replace(Sql.Replace(Sql.Replace(p.IdentificacaoFiscalPadrao, ".", ""), "-", ""), "/", ""), ")", ""), " ", ""), "(", ""))).ToList()
        );

    private static Parceiro ObterNovoParceiro(TipoDeParceiro tipoDeParceiro) => new() { TipoDeParceiro = tipoDeParceiro };

    public List<Parceiro> ObterPorTipo(TipoDeParceiro tipoDeParceiro, string? bancoDeDados = null)
    {
        // The temporary partner exists only so the entity derives CodigoDoTipoDeParceiro from the
        // type, which the query then compares against.
        var parceiroTipo = ObterNovoParceiro(tipoDeParceiro);

        return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var queryParceiros = ObterQueryParceiros(db);

                var parceiros = queryParceiros
                    .Where(p => p.CodigoDoTipoDeParceiro == parceiroTipo.CodigoDoTipoDeParceiro).ToList();

                return !_colunaExisteDadosCadastraisEnviados ? parceiros : parceiros.ComCamposDeUsuarios(db
                    , camposParaVincularParceiroComBusiness: new[] { _campoChaveTabelaParceiro }
                    , camposDeUsuario: new[] { _campoUsuarioParaDadosCadastraisEnviados }
                    , _todasAsTemplateDeString);
            }
        );
    }

    public List<Parceiro> ObterPor(string campoDePesquisa, string valorParaPesquisa
        , List<CondicaoListaDeSelecao>? condicaoLista = null, string? bancoDeDados = null)
    {
        // Conditions without filters feed the base search expression; conditions with filters each
        // add their filters afterwards.
        var listaComFiltros = condicaoLista?.Where(x => x.Filtros.Any()).ToList();
        var listaSemFiltros = condicaoLista?.Where(x => !x.Filtros.Any()).ToList();

        // A value of 0 means no row limit; if several limit filters appear, the last one wins.
        var limiteDeLinhas = 0;
        var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, listaSemFiltros);
        listaComFiltros?
            .ForEach(c => c.Filtros.ForEach(f =>
                {
                    if (f is IFiltroParceiroPorLimitarLinha limitarLinha)
                    {
                        limiteDeLinhas = limitarLinha.LimiteRegistro;
                        return;
                    }

                    // Any filter that is not a row limit must implement IFiltroParceiro, or this
                    // cast throws. A null expression is skipped; the rest are ANDed together.
                    var expressaoParaFiltro = ((IFiltroParceiro)f).ObterExpressaoLambdaParaFiltro();

                    if (expressaoParaFiltro is not null)
                        expressao = expressao is not null ? expressao.CombinarComAClausulaAnd(expressaoParaFiltro) : expressaoParaFiltro;
                }));

        return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
        {
            var queryParceiros = ObterQueryParceiros(db);

            // The four branches cover every combination of having an expression and having a
            // limit, so Take runs only when the limit is positive.
            var parceiros = expressao is null
                ? limiteDeLinhas > 0 ? queryParceiros.Take(limiteDeLinhas).ToList() : queryParceiros.ToList()
                : limiteDeLinhas > 0 ? queryParceiros.Where(expressao).Take(limiteDeLinhas).ToList() : queryParceiros.Where(expressao).ToList();

            return !_colunaExisteDadosCadastraisEnviados ? parceiros : parceiros.ComCamposDeUsuarios(db
                , camposParaVincularParceiroComBusiness: new []{ _campoChaveTabelaParceiro}
                , camposDeUsuario: new []{_campoUsuarioParaDadosCadastraisEnviados}
                , _todasAsTemplateDeString);
        });
    }
}
