/*
 * Adds a nullable string column ContaTransitoria to the prefixed FilialDoContratoDePagamento
 * table. Down drops it, and anything stored in it is lost.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230420095700, "Criação do Campo [ContaTransitoria] na tabela IV_IB_FilialDoContratoDePagamento")]
    public class _20230420095700_Criacao_Coluna_Conta_Transitoria_Na_Tabela_IV_IB_FilialDoContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FilialDoContratoDePagamento");

        public override void Up()
        {
            // Because the column is nullable, rows that already exist can take the column without
            // a default value.
            Create.Column("ContaTransitoria").OnTable(_nomeDaTabela).AsString().Nullable();
        }

        public override void Down() => Delete.Column("ContaTransitoria").FromTable(_nomeDaTabela);
    }
}
