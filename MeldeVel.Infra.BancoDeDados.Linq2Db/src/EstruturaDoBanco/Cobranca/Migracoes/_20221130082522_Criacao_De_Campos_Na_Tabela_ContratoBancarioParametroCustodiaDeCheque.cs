/*
 * Adds DiretorioParaRemessa and DiretorioParaRetorno to the cheque-custody parameter table as
 * nullable non-Unicode columns of up to 300 characters, and removes them on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221130082522, "Criação de campos [DiretorioParaRemessa, DiretorioParaRetorno] na tabela ContratoBancarioParametroCustodiaDeCheque")]
    public class _20221130082522_Criacao_De_Campos_Na_Tabela_ContratoBancarioParametroCustodiaDeCheque : Migration
    {
        public override void Up()
        {
            // Because both columns are nullable, rows already in the table get null and no default
            // value is needed.
            Alter.Table(_nomeDaTabela)
                .AddColumn("DiretorioParaRemessa").AsAnsiString(300).Nullable()
                .AddColumn("DiretorioParaRetorno").AsAnsiString(300).Nullable();
        }

        public override void Down()
        {
            // Each column gets its own delete, using the same prefixed table name as Up.
            Delete.Column("DiretorioParaRemessa").FromTable(_nomeDaTabela);
            Delete.Column("DiretorioParaRetorno").FromTable(_nomeDaTabela);
        }

        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContratoBancarioParametroCustodiaDeCheque");
    }
}
