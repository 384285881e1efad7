/*
 * Creates the ParametroAnaliseFinanceira table with an identity integer Codigo as primary key and
 * a DateTime DataCriacao column; Down drops the whole table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(20220106171401, "Criação da Tabela ParametroAnaliseFinanceira")]
    public class _20220106171401_Criacao_Da_Tabela_ParametroAnaliseFinanceira : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ParametroAnaliseFinanceira");

        public override void Up()
            => Create.Table(_nomeDaTabela)
                .WithColumn("Codigo")
                .AsInt32()
                .PrimaryKey($"PK_{_nomeDaTabela}_Id")
                .Identity()
                .WithColumn("DataCriacao")
                .AsDateTime();

        public override void Down()
            => Delete.Table(_nomeDaTabela);
    }
    

}
