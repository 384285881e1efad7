/*
 * Changes the DataInativacao column of ConvenioAdministracaoDeCredito from the date-time type it
 * was created with to a nullable string of up to 30 characters.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160003, "Alteração da Tabela ConvenioAdministracaoDeCredito")]
    public class _20230606160003_Alteracao_Campo_Na_Tabela_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ConvenioAdministracaoDeCredito");

        public override void Up()
        {
            // For the alter to succeed, any date already stored must convert to text that fits in
            // 30 characters.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("DataInativacao").AsString(30).Nullable();
        }

        public override void Down()
        {
        }
    }
}
