/*
 * Adds a nullable integer column, TipoGerarCreditoRegistroNaoIdentificado, to
 * ExtratoConfiguracaoCategoria in Up and drops it in Down.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20240304110433, "Criação do Campo [TipoGerarCreditoRegistroNaoIdentificado] na Tabela ExtratoConfiguracaoCategoria")]
    public class _20240304110433_Criacao_de_Campo_na_Tabela_ExtratoConfiguracaoCategoria : Migration
    {
        private readonly string _nomeDaTabela =
            BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoCategoria");

        public override void Up()
        {
            Create
                .Column("TipoGerarCreditoRegistroNaoIdentificado")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("TipoGerarCreditoRegistroNaoIdentificado")
                .FromTable(_nomeDaTabela);
        }
    }
}
