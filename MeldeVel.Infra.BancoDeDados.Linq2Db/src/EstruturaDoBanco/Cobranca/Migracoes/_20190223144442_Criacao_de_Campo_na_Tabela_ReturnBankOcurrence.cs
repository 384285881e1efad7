/*
 * Adds four nullable columns to an existing table: one integer, one decimal and two date-time.
 * Down removes the same four by name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20190223144442, "Criação dos campos [] na tabela ReturnBankOcurrence")]
    public class _20190223144442_Criacao_de_Campo_na_Tabela_ReturnBankOcurrence : Migration
    {
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ReturnBankOcurrence");
        public override void Up()
        {
            // Nullable so the columns can be added while the table already holds rows, which get
            // null in each new column. A non-null column with no default would fail on a table
            // that has rows.
            Create.Column("ParcelaId").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("ValorDaParcela").OnTable(_nomeDaTabela).AsDecimal().Nullable();
            Create.Column("VencimentoBoleto").OnTable(_nomeDaTabela).AsDateTime().Nullable();
            Create.Column("DataDoDocumento").OnTable(_nomeDaTabela).AsDateTime().Nullable();
        }

        public override void Down()
        {
            Delete.Column("ParcelaId").FromTable(_nomeDaTabela);
            Delete.Column("ValorDaParcela").FromTable(_nomeDaTabela);
            Delete.Column("VencimentoBoleto").FromTable(_nomeDaTabela);
            Delete.Column("DataDoDocumento").FromTable(_nomeDaTabela);
        }
    }
}
