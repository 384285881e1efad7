/*
 * Changes the Convenio column of ConvenioAdministracaoDeCredito from the integer it was created
 * with to a nullable string of up to 20 characters.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160004, "Alteração do campo Convenio de inteiro para string da Tabela ConvenioAdministracaoDeCredito")]
    public class _20230606160004_Alteracao_Campo_Na_Tabela_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ConvenioAdministracaoDeCredito");

        public override void Up()
        {
            // Existing integers must convert to text. Any 32-bit value fits, since even
            // -2147483648 is only 11 characters against the 20 allowed.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("Convenio").AsString(20).Nullable();
        }

        public override void Down()
        {
        }
    }
}
