/*
 * A FluentMigrator migration that creates a remittance header table. It holds a description, date,
 * agreement id, status, user, sequence number, layout text and movement type id. Up creates the
 * table and Down drops it, both using the name from PrefixoDaCobranca.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231226112603, "Criação tabela AdminCreditoRemessaDadosParceiros")]
public class _20231226112603_Criacao_Da_Tabela_De_AdminCreditoRemessaDadosParceiros : Migration
{
    private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(AdminCreditoRemessaDadosParceiros));

    public override void Up()
    {
        // LayoutRemessa uses AsString() with no length, so it is Unicode and its size comes from
        // the provider's default. Description and user are non-Unicode with a 150-character limit.
        Create.Table(_nomeDaTabela)
        .WithColumn("Codigo")
            .AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id")
            .Identity()
            .NotNullable()
        .WithColumn("Descricao").AsAnsiString(150).Nullable()
        .WithColumn("DataRemessa").AsDateTime().Nullable()
        .WithColumn("ConvenioId").AsInt32().Nullable()
        .WithColumn("Status").AsInt32().Nullable()
        .WithColumn("Usuario").AsAnsiString(150).Nullable()
        .WithColumn("SequenciaRemessa").AsInt32().Nullable()
        .WithColumn("LayoutRemessa").AsString().Nullable()
        .WithColumn("TipoMovimentoId").AsInt32().Nullable()
        ;
    }
    /// <summary>
    /// Removes the whole table and its data.
    /// </summary>
    public override void Down()
    {
        Delete.Table(_nomeDaTabela);
    }
}
