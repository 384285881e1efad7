/*
 * Adds two nullable ANSI string columns to the CustodiaDeCheque table and removes both on
 * rollback. AgenciaContrato holds up to 20 characters and ContaContrato up to 50. Up and Down use
 * the same prefixed table name, held in _nomeDaTabela.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230518165559, "Criação de campos [] na tabela CustodiaDeCheque")]
    public class _20230518165559_Criacao__De_Campos_Na_Tabela_De_CustodiaDeCheque : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDaCobranca("CustodiaDeCheque");

        public override void Up()
        {
            // AsAnsiString asks for a non-Unicode type. Nullable lets the columns be added to a
            // table that already has rows without giving those rows a value.
            Alter.Table(_nomeDaTabela)
                .AddColumn("AgenciaContrato").AsAnsiString(20).Nullable()
                .AddColumn("ContaContrato").AsAnsiString(50).Nullable();
        }
        public override void Down()
        {
            // Each column is dropped by its own Delete expression.
            Delete.Column("AgenciaContrato").FromTable(_nomeDaTabela);
            Delete.Column("ContaContrato").FromTable(_nomeDaTabela);
        }
    }
}
