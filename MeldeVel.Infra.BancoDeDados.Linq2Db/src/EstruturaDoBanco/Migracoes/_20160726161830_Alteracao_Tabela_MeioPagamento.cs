/*
 * Changes three payment-method code columns to Int32, then makes sure two primary keys exist: one
 * on Codigo of the payment-method table and one on the join table that links payment forms to
 * payment methods. The column changes come first in Up, so each key is built on a column that is
 * already Int32. Down drops only the two keys, by the same names Up creates.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using BancoDeDados;
    using FluentMigrator;

    [Migration(20160726161830, "Alteração do Tipo de Dado do Campo [Codigo] da tabela[IV_IB_MeiosDePagamento] de smallint para Int32")]
    public class _20160726161830_Alteracao_Tabela_MeioPagamento : Migration
    {
        private readonly string _nomeDaTabelDeFormaDePagamentoPorMeioDePagamento =
            ExtencoesParaObjetosDoBancoDeDados.
                PrefixoDeTabela(@"FormaDePagamentoPorMeioDePagamento");

        private readonly string _nomeDaTabelaDeMeioDePagamento =
            ExtencoesParaObjetosDoBancoDeDados.
                PrefixoDeTabela(@"MeiosDePagamento");

        public override void Up()
        {
            // These three tables are named literally with the IV_IB_ prefix, while the key steps
            // below use names built by PrefixoDeTabela.
            Alter.Table("IV_IB_Pagamento")
                .AlterColumn("CodigoDoMeioPagamento")
                .AsInt32()
            ;

            Alter.Table("IV_IB_FormaDePagamentoPorMeioDePagamento")
                .AlterColumn("TipoDoMeioPagamento")
                .AsInt32()
            ;

            Alter.Table("IV_IB_MeiosDePagamento")
                .AlterColumn("Codigo")
                .AsInt32()
            ;

            // The existence check asks the database's current schema, so the key is added only
            // when no constraint of this name is already there.
            if (!Schema.Table(_nomeDaTabelaDeMeioDePagamento).Constraint("PK_IV_IB_MeiosDePagamento_Codigo").Exists())
            {
                Create
                    .PrimaryKey("PK_IV_IB_MeiosDePagamento_Codigo")
                    .OnTable(_nomeDaTabelaDeMeioDePagamento)
                    .Column("Codigo")
                ;  
            }

            // The name checked here is the name of the key created below.
            if (!Schema.Table(_nomeDaTabelDeFormaDePagamentoPorMeioDePagamento).Constraint("PK_IV_IB_FormaDePagamentoPorMeioDePagamento")
                .Exists())
            {
                // The composite key allows each pair of FormaDePagamento and TipoDoMeioPagamento
                // at most once.
                Create
                    .PrimaryKey("PK_IV_IB_FormaDePagamentoPorMeioDePagamento")
                    .OnTable(_nomeDaTabelDeFormaDePagamentoPorMeioDePagamento)
                    .Columns("FormaDePagamento", "TipoDoMeioPagamento")
                ;
            }
        }

        public override void Down()
        {
            // The composite key is dropped before the single-column key, the reverse of the order
            // in which Up creates them.
            Delete.PrimaryKey("PK_IV_IB_FormaDePagamentoPorMeioDePagamento").FromTable(_nomeDaTabelDeFormaDePagamentoPorMeioDePagamento);

            Delete.PrimaryKey("PK_IV_IB_MeiosDePagamento_Codigo").FromTable(_nomeDaTabelaDeMeioDePagamento);

        }
    }
}
