/*
 * Adds a nullable 32-bit integer column SequencialPagamentoOnline to the prefixed
 * ContratoDePagamento table, and removes it on rollback.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221028093901L, "Criação do Campo [SequencialPagamentoOnline] na Tabela ContratoDePagamento")]
    public class _20221028093901_Criacao_Campo_Na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Nullable, so contracts already in the table get no value rather than needing a
            // default.
            Create.Column("SequencialPagamentoOnline")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("SequencialPagamentoOnline").FromTable(_nomeDaTabela);
        }
    }
}
