/*
 * Repository that reads SboEstado rows through the Repositorio base; each query targets the given
 * database name or, when none is given, the connected SAP company's CompanyDb.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Municipios;

public class TodoOsSboEstado : Repositorio<SboEstado>, ITodosOsSboEstado
{
    private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

    public TodoOsSboEstado(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
    {
        _empresaDoSapConectada = empresaDoSapConectada;
    }


    protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
    {
    }

    public List<SboEstado> ObterTodosPor(string bancoDeDados = null)
    {
        // A null bancoDeDados, the default, falls back to CompanyDb, and null is passed as the
        // filter argument of the base ObterPor.
        return ObterPor(bancoDeDados ?? _empresaDoSapConectada.CompanyDb, null);
    }
}
