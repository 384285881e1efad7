/*
 * Adds a nullable AgenciaEntrega column to the table whose base name is CustodiaDeChequeRemessa,
 * and removes it on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221202092355, "Criação de campos [AgenciaEntrega] na tabela ContratoBancarioParametroCustodiaDeCheque")]
    public class _20221202092355_Criacao_De_Campos_Na_Tabela_CustodiaDeChequeRemessa : Migration
    {
        public override void Up()
        {
            // It has the same name, type and 50-character width as the AgenciaEntrega column added
            // to the parameter table, so a value copied from one to the other fits.
            Alter.Table(_nomeDaTabela)
                .AddColumn("AgenciaEntrega").AsAnsiString(50).Nullable();
        }

        public override void Down()
        {
            Delete.Column("AgenciaEntrega").FromTable(_nomeDaTabela);
        }

        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("CustodiaDeChequeRemessa");
    }
}
