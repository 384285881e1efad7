/*
 * A FluentMigrator migration that adds a nullable Unicode Log column, up to 4000 characters, to
 * the score table, and removes it again in Down.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(202401251235011, "Criação do Campo [Log] na Tabela [AdministracaoCreditoScore]")]
public class _20240125123501_Criacao_De_Campo_Na_Tabela_AdministracaoDeCreditoScore : Migration
{
    private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(AdministracaoCreditoScore));

    public override void Up()
    {
        Alter.Table(this._nomeDaTabela)
        .AddColumn("Log").AsString(4000).Nullable();
    }
    public override void Down()
    {
        // Dropping the column discards any log text already stored in it.
        Delete.Column("Log").FromTable(this._nomeDaTabela);
    }
}
