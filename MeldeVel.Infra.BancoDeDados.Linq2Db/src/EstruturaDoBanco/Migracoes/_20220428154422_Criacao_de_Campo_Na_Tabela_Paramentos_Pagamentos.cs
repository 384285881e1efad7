/*
 * Adds a not-null Int32 column, TipoDeJurosPadrao, to Parametro, with a default of 0, and drops it
 * on Down.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20220428154422L, "Criação de campo [TipoDeJurosPadrao] na Tabela [Parametro] Modulo De Pagamentos")]
public class _20220428154422_Criacao_de_Campo_Na_Tabela_Paramentos_Pagamentos : Migration
{
    private readonly string _nomeDaTabelaParametro = "Parametro".PrefixoDeTabela();

    public override void Up()
    {
        // The column is created not-null, so existing Parametro rows take the value 0.
        Create.Column("TipoDeJurosPadrao").OnTable(_nomeDaTabelaParametro)
                    .AsInt32()
                    .WithDefaultValue(0);
    }
    
    public override void Down()
    {
        Delete.Column("TipoDeJurosPadrao").FromTable(_nomeDaTabelaParametro);
    }
}
