/*
 * FluentMigrator migration that creates the contract point-of-sale table on Up and drops it on
 * Down. Both steps use one table name built by the shared prefix helper.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(20170112110301, "Criação da Tabela PontosDeVendaDoContrato")]
    public class _20170112110301_Criacao_da_Tabela_PontosDeVendaDoContrato : Migration
    {
        /// <summary>
        /// Built once when the migration is constructed, so Up and Down always name the same
        /// prefixed table.
        /// </summary>
        private readonly string _nomeDaTabelaPontosDeVendaDoContrato = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PontosDeVendaDoContrato");
        public override void Up()
        {
            // Id is an auto-incrementing key. Only the two ContaDoAluguel columns accept null,
            // ValorDoAluguel is a double, and Status is a plain integer.
            Create.Table(_nomeDaTabelaPontosDeVendaDoContrato)
                .WithColumn("Id").AsInt32().PrimaryKey().Identity()
                .WithColumn("CodigoDoContrato").AsInt32()
                .WithColumn("NumeroDoPv").AsString(30)
                .WithColumn("DescricaoDoPv").AsString(100)
                .WithColumn("ContaDoAluguel").AsString(30).Nullable()
                .WithColumn("ContaDoAluguelDescricao").AsString(200).Nullable()
                .WithColumn("ValorDoAluguel").AsDouble()
                .WithColumn("Status").AsInt32();
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaPontosDeVendaDoContrato);
        }
    }
}
