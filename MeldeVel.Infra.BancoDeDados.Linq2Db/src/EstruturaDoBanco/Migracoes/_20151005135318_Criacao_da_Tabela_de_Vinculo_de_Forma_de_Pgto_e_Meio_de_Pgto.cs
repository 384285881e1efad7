/*
 * Creates a two-column table that pairs a payment form name of up to 30 characters with an Int16
 * payment means type. It declares no primary key, so the schema does not reject duplicate pairs.
 * Down deletes the table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151005135318, TransactionBehavior.None)]
    public class _20151005135318_Criacao_da_Tabela_de_Vinculo_de_Forma_de_Pgto_e_Meio_de_Pgto : Migration
    {
        public static readonly string VinculoDeFormaDePagamentoComMeioDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FormaDePagamentoPorMeioDePagamento");
      
        public override void Up()
        {
            Create.Table(VinculoDeFormaDePagamentoComMeioDePagamento).WithColumn("FormaDePagamento").AsString(30).WithColumn("TipoDoMeioPagamento").AsInt16();
        }

        public override void Down()
        {
            Delete.Table(VinculoDeFormaDePagamentoComMeioDePagamento);
        }
    }
}
