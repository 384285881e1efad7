/*
 * Creates the table named by PrefixoDeTabela("AdministracaoAprovacaoLinha") with an identity key
 * Codigo, a user name, an approval type, two decimal limits and AdministracaoAprovacaoCodigo. Down
 * drops the table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190306124832, "Criação tabela [AdministracaoAprovacaoLinha]")]
    public class _20190306124832_Criacao_da_Tabela_Administracao_Aprovacao_Linha : Migration
    {
        private readonly string _nomeTabelaAdministracaoAprovacaoLinha = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("AdministracaoAprovacaoLinha");

        public override void Up()
        {
            // AdministracaoAprovacaoCodigo is a plain nullable int with no foreign key declared in
            // this migration, so the database does not check that it names an
            // AdministracaoAprovacao row.
            Create.Table(_nomeTabelaAdministracaoAprovacaoLinha)
                .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
                .WithColumn("Usuario").AsAnsiString().Nullable()
                .WithColumn("TipoAprovacao").AsInt32().Nullable()
                .WithColumn("ValorLimitePrevisao").AsDecimal().Nullable()
                .WithColumn("ValorLimiteOrdem").AsDecimal().Nullable()
                .WithColumn("AdministracaoAprovacaoCodigo").AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Table(_nomeTabelaAdministracaoAprovacaoLinha);
        }
    }
}
