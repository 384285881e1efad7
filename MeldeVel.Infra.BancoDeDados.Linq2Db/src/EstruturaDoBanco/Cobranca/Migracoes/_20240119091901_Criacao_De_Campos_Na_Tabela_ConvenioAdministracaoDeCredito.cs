/*
 * A FluentMigrator migration that adds four nullable columns to an existing agreement table. They
 * are a boolean flag, two 100-character Unicode address fields and an integer series. Down removes
 * each column by name.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20240119091901, "Criação dos Campos [TokenApi] da Tabela [ConvenioAdministracaoDeCredito]")]
public class _20240119091901_Criacao_De_Campos_Na_Tabela_ConvenioAdministracaoDeCredito : Migration
{
    private readonly string _nomeDaTabela = PrefixoDaCobranca("ConvenioAdministracaoDeCredito");

    public override void Up()
    {     
        // The new columns must be nullable because rows already in the table receive no value.
        // Unlike the ParametrosGerais migration, nothing checks first whether a column exists.
        Alter.Table(this._nomeDaTabela)
        .AddColumn("CadastrarPnDaConsulta").AsBoolean().Nullable()
        .AddColumn("EnderecoDeEntrega").AsString(100).Nullable()
        .AddColumn("EnderecoDeCobranca").AsString(100).Nullable()
        .AddColumn("SerieDoCliente").AsInt32().Nullable()
        ;
    }
    public override void Down()
    {
        // Each column is deleted with its own call; the values stored in them are lost.
        Delete.Column("CadastrarPnDaConsulta").FromTable(this._nomeDaTabela);
        Delete.Column("EnderecoDeEntrega").FromTable(this._nomeDaTabela);
        Delete.Column("EnderecoDeCobranca").FromTable(this._nomeDaTabela);
        Delete.Column("SerieDoCliente").FromTable(this._nomeDaTabela);
    }
}
