/*
 * Adds a nullable Unicode NossoNumero column of up to 15 characters to the BoletoAvulso table on
 * every engine. Down drops it again, which loses any stored values.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231116093601, "Criação de campo [NossoNumero] na tabela [BoletoAvulso]")]
public class _20231116093601_Criacao_De_Campo_Na_Tabela_BoletoAvulso : Migration
{
    public readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("BoletoAvulso");

    public override void Up()
    {
        Alter.Table(_nomeDaTabela)
            .AddColumn("NossoNumero").AsString(15).Nullable();
    }

    public override void Down()
    {
        Delete.Column("NossoNumero").FromTable(_nomeDaTabela);
    }
}
