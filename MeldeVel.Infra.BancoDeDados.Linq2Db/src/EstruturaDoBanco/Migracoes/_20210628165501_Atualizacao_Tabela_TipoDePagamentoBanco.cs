/*
 * Seeds the TipoDePagamentoBanco table with code/description rows and deletes them on rollback.
 * Both directions read the same dictionary, so they stay in step.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

[Migration(20210628165501, "Carga de Dados na Tabela de TipoDePagamentoBanco")]
public class _20210628165501_Atualizacao_Tabela_TipoDePagamentoBanco
    : Migration
{
    private readonly string _nomeDaTabela = "TipoDePagamentoBanco".PrefixoDeTabela();
    public override void Up()
    {
        foreach (KeyValuePair<int, string> item in _tipoDePagamento())
        {
            Insert.IntoTable(_nomeDaTabela).Row(
                    new
                    {
                        Codigo = item.Key,
                        Descricao = item.Value
                    });
        }
    }

    public override void Down()
    {
        foreach (KeyValuePair<int, string> item in _tipoDePagamento())
        {
            // The delete matches on both Codigo and Descricao, so a row whose description was
            // edited after insertion is left in place.
            Delete.FromTable(_nomeDaTabela).Row(new
            {
                Codigo = item.Key,
                Descricao = item.Value
            });
        }
    }

    /// <summary>
    /// Returns a new dictionary with one entry, code 5 with description "Cliente". Adding entries
    /// here extends both Up and Down.
    /// </summary>
    internal IDictionary<int, string> _tipoDePagamento()
    {
        return new Dictionary<int, string>
        {
            [5] = "Cliente"
        };
    }
}
