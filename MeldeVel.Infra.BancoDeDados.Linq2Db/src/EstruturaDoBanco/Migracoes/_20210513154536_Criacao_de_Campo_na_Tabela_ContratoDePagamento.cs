/*
 * Adds CodigoCei, a nullable non-Unicode string of up to 100 characters, to ContratoDePagamento,
 * and Down drops it.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210513154536, "Criação do Campo [CodigoCei] na Tabela ContratoDePagamento")]
    public class _20210513154536_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // AsAnsiString maps to a non-Unicode character type, such as varchar on SQL Server,
            // while AsString maps to a Unicode type.
            Create.Column("CodigoCei").OnTable(_nomeDaTabela).AsAnsiString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Column("CodigoCei").FromTable(_nomeDaTabela);
        }
    }
}
