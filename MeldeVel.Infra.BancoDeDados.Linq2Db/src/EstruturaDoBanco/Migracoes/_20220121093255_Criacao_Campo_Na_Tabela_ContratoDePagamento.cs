/*
 * Adds a boolean PermitirImportarArquivosComMesmoNome column to ContratoDePagamento with a false
 * default, choosing how that default is written from the database type reported by the resolved
 * ITiposDeConexaoComBancoDeDados; Down drops the column.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using Ninject;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220121093255, "Criação de campo [PermitirImportarArquivosComMesmoNome] na Tabela ContratoDePagamento")]
    public class _20220121093255_Criacao_Campo_Na_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            var TiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // When EhHana is true the default is the raw SQL literal false; otherwise it is the
            // integer 0, boxed as object so both branches share one type for WithDefaultValue.
            var valorPadraoFalsoDependendoBanco = TiposDeConexaoComBancoDeDados.EhHana
                                                                        ? RawSql.Insert("false")
                                                                        : (object)0;
            this.Create.Column("PermitirImportarArquivosComMesmoNome")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .WithDefaultValue(valorPadraoFalsoDependendoBanco);
        }

        public override void Down()
            => this.Delete.Column("PermitirImportarArquivosComMesmoNome")
                    .FromTable(_nomeDaTabela);

    }
}
