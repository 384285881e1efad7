/*
 * Adds a nullable string column ContaOperacao to the prefixed ContratoDePagamento table; Down
 * drops it by the same name.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190919151601, "Criação do Campo [OperacaoConta] na Tabela ContratoDePagamento")]
    public class _20190919151601_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // No length is given, so the column takes the processor's default string size. The
            // column name here and in Down must match.
            Create
                .Column("ContaOperacao")
                .OnTable(_nomeDaTabela)
                .AsString()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("ContaOperacao").FromTable(_nomeDaTabela);
        }
    }
}
