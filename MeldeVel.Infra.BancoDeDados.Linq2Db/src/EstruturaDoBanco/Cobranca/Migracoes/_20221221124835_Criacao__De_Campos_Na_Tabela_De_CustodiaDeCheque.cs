/*
 * Adds four nullable columns to the prefixed CustodiaDeCheque table on Up: AgenciaEntrega, an ANSI
 * string of up to 50 characters, plus two integer ids and a date-time. Down removes the same four
 * columns one at a time.
 */
using FluentMigrator;

using System;

using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221221124835, "Criação de campos [] na tabela CustodiaDeCheque")]
    public class _20221221124835_Criacao__De_Campos_Na_Tabela_De_CustodiaDeCheque : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("CustodiaDeCheque");

        public override void Up()
        {
            // Every new column is nullable, so rows already in the table stay valid without a
            // default value.
            Alter.Table(_nomeDaTabela)
                .AddColumn("AgenciaEntrega").AsAnsiString(50).Nullable()
                .AddColumn("LancamentoCustodiaId").AsInt32().Nullable()
                .AddColumn("LancamentoCustodiaData").AsDateTime().Nullable()
                .AddColumn("LancamentoCompensacaoId").AsInt32().Nullable();
        }

        public override void Down()
        {
            // Each Delete.Column here matches one AddColumn in Up, so keep the two lists in step
            // when a column is added or renamed.
            Delete.Column("AgenciaEntrega").FromTable(_nomeDaTabela);
            Delete.Column("LancamentoCompensacaoId").FromTable(_nomeDaTabela);
            Delete.Column("LancamentoCustodiaId").FromTable(_nomeDaTabela);
            Delete.Column("LancamentoCustodiaData").FromTable(_nomeDaTabela);
        }
    }
}
