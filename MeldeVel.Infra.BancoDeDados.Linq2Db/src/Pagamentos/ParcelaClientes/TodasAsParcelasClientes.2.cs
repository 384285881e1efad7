/*
 * Reads customer installments from the logged company's database. Each database model row is
 * projected onto the domain ParcelaCliente, and then the caller's filters, written against the
 * domain type, are applied. ObterExpressaoDeFiltro folds the filter objects into one AND predicate
 * and falls back to an always-true predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using MeldeVel.Dominio.Pagamentos.ParcelaClientes.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ParcelaClientes;

public class TodasAsParcelasClientes : Repositorio<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente> , ITodasAsParcelasClientes
{
    /// <summary>
    /// Zero payment codes are exposed as null in the domain object.
    /// </summary>
    private const int ValorZero = 0;

    private readonly IEmpresaLogada _empresaLogada;
    private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;

    public TodasAsParcelasClientes(IControleDeTransacao controleDeTransacao ,
                                   IEmpresaLogada empresaLogada,
                                   ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados
                                   ) : base(controleDeTransacao)
    {
        _empresaLogada = empresaLogada;
        _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
    }

    /// <summary>
    /// Empty: this repository registers no fluent mapping of its own.
    /// </summary>
    protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
    {
    }

    public List<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente> ObterPor(params IFiltroParcelaCliente[] filtroDaParcelaClientes)
    {
        var todosOsFiltros = ObterExpressaoDeFiltro(filtroDaParcelaClientes);

        {
            return Executar(_empresaLogada.CompanyDb, 
                            dtb => dtb.Table<BancoDeDados.ModelosDoBanco.Pagamentos.ParcelaClientes.ParcelaCliente>()
                                .Select(s => new Dominio.Pagamentos.ParcelaClientes.ParcelaCliente()
                                {
                                    CodigoCliente = s.CodigoCliente,
                                    CodigoBloqueioPagamento = s.CodigoBloqueioPagamento,
                                    Vencimento = s.DataVencimento,
                                    Lancamento = s.DataLancamento,
                                    CodigoPagamento = s.CodigoDoPagamento == ValorZero ? null :  s.CodigoDoPagamento,
                                    Documento = s.DataDocumento,
                                    CodigoDaFilial = s.CodigoDaFilial,
                                    Id = s.ChaveDaParcelaDoCliente,
                                    NumeroInterno = s.NumeroInterno,
                                })
                                .Where(todosOsFiltros)
                                .ToList());
        }
    }

    private static Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente , bool>> ObterExpressaoDeFiltro(params IFiltroParcelaCliente[] filtros)
    {

        Expression<Func<Dominio.Pagamentos.ParcelaClientes.ParcelaCliente , bool>> todosOsFiltros = null;

        foreach (var item in filtros)
        {
            // A filter whose expression is null adds no condition.
            var filtro = item.ObterExpressaoLambdaParaFiltro();
            if (filtro != null)
                todosOsFiltros = todosOsFiltros != null ? todosOsFiltros.CombinarComAClausulaAnd(filtro) : filtro;
        }

        // With no filters, or only filters that return null, p => true keeps every installment, so
        // Where always receives a predicate.
        return todosOsFiltros ?? (p => true);

    }
}
