/*
 * A FluentMigrator migration that creates the table linking a remessa to a custody cheque on Up
 * and drops it on Down. The runner orders migrations by the number in the Migration attribute.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas;

// ReSharper disable once CheckNamespace
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20221118145635, "Criação tabela CustodiaDeChequeRemessaCheque")]
    public class _20221118145635_Criacao_Da_Tabela_De_CustodiaDeChequeRemessaCheque : Migration
    {
        /// <summary>
        /// The name is computed once per instance from the domain class name, so Up and Down always
        /// target the same table.
        /// </summary>
        private readonly string _nomeDaTabela = PrefixoDaCobranca(nameof(CustodiaDeChequeRemessaCheque));

        public override void Up() => Create
            .Table(_nomeDaTabela)
            .WithColumn("Codigo").AsInt32().PrimaryKey("PK_" + _nomeDaTabela + "_Id").Identity().NotNullable()
            .WithColumn("RemessaId").AsInt32().Nullable()
            .WithColumn("CodigoCustodiaCheque").AsInt32().Nullable()
            ;


        public override void Down() => Delete
            .Table(_nomeDaTabela);

    }
}
