/*
 * Queries SboMunicipio rows through the Repositorio base: by state code, by state code plus part
 * of a name, or all of them. Every method targets the given database name or, when it is null, the
 * connected SAP company's CompanyDb, which the constructor keeps.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Municipios;

public class TodoOsSboMunicipio : Repositorio<SboMunicipio>, ITodoOsSboMunicipio
{
    private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

    public TodoOsSboMunicipio(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
    {
        _empresaDoSapConectada = empresaDoSapConectada;
    }


    protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
    {
    }

    public List<SboMunicipio> ObterPor(string codigoUf, string bancoDeDados = null)
    {
        // Keeps only municipalities whose CodigoUf equals codigoUf exactly, with no name
        // condition.
        return ObterPor(bancoDeDados ?? _empresaDoSapConectada.CompanyDb, c => c.CodigoUf == codigoUf);
    }

    public List<SboMunicipio> ObterTodosPor(string bancoDeDados = null)
    {
        return ObterTodas(bancoDeDados ?? _empresaDoSapConectada.CompanyDb);
    }

    public List<SboMunicipio> ObterPor(string codigoEstado, string nomeMunicipio, string bancoDeDados = null)
    {
        return Executar(bancoDeDados ?? _empresaDoSapConectada.CompanyDb, db =>
        {
            var tb = ObterTabela<SboMunicipio>(db);

            // An empty or null nomeMunicipio drops the name test, so ("SP", "") returns every
            // municipality with CodigoUf "SP"; otherwise Nome must also contain the given text.
            return tb.Where(m => m.CodigoUf == codigoEstado && (string.IsNullOrEmpty(nomeMunicipio) || m.Nome.Contains(nomeMunicipio))).ToList();
        });
    }
}
