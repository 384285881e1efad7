/*
 * A FluentMigrator migration that creates the table of per-partner lines for a remittance. Each
 * row holds a remittance id and a partner's code, name, trade name, CPF/CNPJ, two-letter state
 * code and an integer status. Up creates the table and Down drops it. Both methods use the name
 * stored in the same field.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes;

[Migration(20231226111401, "Criação tabela RemessaDadosParceirosLinha")]
public class _20231226111401_Criacao_Da_Tabela_De_RemessaDadosParceirosLinha : Migration
{
    /// <summary>
    /// The table name is built from the domain type's name through PrefixoDaCobranca, so renaming
    /// that class changes which table this migration addresses.
    /// </summary>
    private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(RemessaDadosParceirosLinha));

    public override void Up()
    {
        // Codigo is an identity primary key; with a table name of T the constraint is PK_T_Id.
        // Every other column is nullable, and AnsiString columns are non-Unicode.
        Create.Table(_nomeDaTabela)
        .WithColumn("Codigo")
            .AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id")
            .Identity()
            .NotNullable()
        .WithColumn("RemessaId").AsInt32().Nullable()
        .WithColumn("ParceiroCodigo").AsAnsiString(20).Nullable()
        .WithColumn("ParceiroNome").AsAnsiString(150).Nullable()
        .WithColumn("NomeFantasia").AsAnsiString(150).Nullable()
        .WithColumn("CpfCnpj").AsAnsiString(20).Nullable()
        .WithColumn("EstadoUf").AsAnsiString(2).Nullable()
        .WithColumn("AdminCreditoStatus").AsInt32().Nullable()
        ;
    }
    /// <summary>
    /// Dropping the table also discards every row stored in it.
    /// </summary>
    public override void Down()
    {
        Delete.Table(_nomeDaTabela);
    }
}
