/*
 * Creates the table of cheque custody return records on Up and drops it on Down. Every column
 * except Codigo is nullable, and no foreign keys or indexes are declared, so the database does not
 * check ContratoId against any contract.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;

// ReSharper disable once CheckNamespace
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221122105410, "Criação tabela CustodiaDeChequeRetorno")]
    public class _20221122105410_Criacao_Da_Tabela_De_CustodiaDeChequeRetorno : Migration
    {
        /// <summary>
        /// The name is built from the domain class name, so renaming that class changes the table
        /// these methods target.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(CustodiaDeChequeRetorno));

        /// <summary>
        /// Descrição: Tabela que registra os retornos da custódia de cheque.
        /// </summary>
        public override void Up() => Create
            .Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
            .WithColumn("Status").AsInt32().Nullable()
            .WithColumn("ContratoId").AsInt32().Nullable()
            .WithColumn("Descricao").AsAnsiString(150).Nullable()
            .WithColumn("DataArquivo").AsDateTime().Nullable()
            .WithColumn("ErroProcessamento").AsBoolean().Nullable()
            .WithColumn("UsuarioProcesso").AsAnsiString(150).Nullable()
            ;


        /// <summary>
        /// Dropping the table also discards every stored return row.
        /// </summary>
        public override void Down() => Delete
            .Table(_nomeDaTabela);

    }
}
