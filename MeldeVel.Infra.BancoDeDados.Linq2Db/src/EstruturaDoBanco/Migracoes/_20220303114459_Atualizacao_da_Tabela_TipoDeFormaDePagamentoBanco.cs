/*
 * Renames the descriptions of three payment-type rows in TipoDeFormaDePagamentoBanco. For each
 * code in a fixed map, one UPDATE is issued that sets the row's Descricao. Down makes no change.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220303114459L, "Atualização da descrição nome GARE - SP para DARE - SP na Tabela TipoDeFormaDePagamentoBanco")]
public class _20220303114459_Atualizacao_da_Tabela_TipoDeFormaDePagamentoBanco : Migration
{
    private readonly string _nomeDaTabela = "TipoDeFormaDePagamentoBanco".PrefixoDeTabela();

    public override void Up()
    {
        var listaDeTipoDeFormaDePagamentoBanco = ObterListaDeTipoDeFormaDePagamentoBanco();

        foreach (var tipoFormaPagto in listaDeTipoDeFormaDePagamentoBanco)
        {
            // For example, the key 22 becomes UPDATE ... SET Descricao = 'Tributo - DARE-SP ICMS'
            // WHERE Codigo = 22. A code with no matching row simply updates nothing.
            Update.Table(_nomeDaTabela).Set
            (
                new { Descricao = tipoFormaPagto.Value }
            ).Where
            (
                new { Codigo = tipoFormaPagto.Key }
            );
        }
    }

    public override void Down()
    {
    }

    /// <summary>
    /// Each key is a Codigo value, and each value is the new Descricao text for that row.
    /// </summary>
    private Dictionary<int, string> ObterListaDeTipoDeFormaDePagamentoBanco() => new()
    {
        { 22, "Tributo - DARE-SP ICMS" },
        { 23, "Tributo - DARE-SP DR"   },
        { 24, "Tributo - DARE-SP ITCMD"}
    };
}
