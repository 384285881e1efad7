/*
 * Adds a nullable boolean column BaixarBoletoSap to the prefixed ProcessoDeMigracao table, and
 * Down removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20210127162001, "Criação do campo [BaixarBoletoSap] na tabela [ProcessoDeMigracao]")]
    public class _20210127162001_Criacao_Campo_na_Tabela_ProcessoDeMigracao : Migration
    {
        readonly string _nomeDaTabela = "ProcessoDeMigracao".PrefixoDaCobranca();

        public override void Up()
        {
            // No default is set, so rows that do not fill this column hold null rather than false.
            Create.Column("BaixarBoletoSap")
                   .OnTable(_nomeDaTabela)
                   .AsBoolean()
                   .Nullable();
        }

        public override void Down()
        {
            Delete.Column("BaixarBoletoSap").FromTable(_nomeDaTabela);
        }

    }
}
