/*
 * Stores and reads history records of credit administration files, using the database taken from
 * the injected add-on on each call together with the base repository helpers. Inserts go in bulk
 * as an array, and reads return every history row whose BoletoId equals the given code.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito;

public class TodosOsArquivosAdminCreditoHistorico : Repositorio<ArquivosAdministracaoDeCreditoHistorico>, ITodosOsArquivosAdminCreditoHistorico
{
    private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

    public TodosOsArquivosAdminCreditoHistorico(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
    {
        _bancoDeDadosAddon = bancoDeDadosAddon;
    }

    protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
    {
    }

    public void Incluir(List<ArquivosAdministracaoDeCreditoHistorico> historicos)
    {
        IncluirBook(_bancoDeDadosAddon.BancoDeDados, historicos.ToArray());
    }

    public List<ArquivosAdministracaoDeCreditoHistorico> ObterTodosPor(int codigoBoleto)
    {
        // Returns an empty list, not null, when the boleto has no history rows.
        return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            (from x in ObterTabela(db) where x.BoletoId == codigoBoleto select x).ToList()
        );
    }
}
