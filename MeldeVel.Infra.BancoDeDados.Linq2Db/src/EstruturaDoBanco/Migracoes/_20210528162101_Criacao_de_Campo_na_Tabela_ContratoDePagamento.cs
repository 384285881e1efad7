/*
 * Adds TipoCompromisso, a nullable non-Unicode string of up to 10 characters, to
 * ContratoDePagamento, and Down drops it.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210528162101, "Criação do Campo [TipoCompromisso] na Tabela ContratoDePagamento")]
    public class _20210528162101_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Values longer than 10 characters do not fit. Because the column is nullable,
            // existing rows stay valid after it is added.
            Create.Column("TipoCompromisso").OnTable(_nomeDaTabela).AsAnsiString(10).Nullable();
        }

        public override void Down()
        {
            Delete.Column("TipoCompromisso").FromTable(_nomeDaTabela);
        }
    }
}
