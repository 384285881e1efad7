/*
 * Adds a boolean PermitirImportarArquivosComMesmoNome column to ExtratoConfiguracao whose false
 * default is written according to the connection type resolved from DefaultKernelBaseForDb; Down
 * drops the column again.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using Ninject;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20220121145122, "Criação do Campo [PermitirImportarArquivosComMesmoNome] na tabela ExtratoConfiguracao")]
    public class _20220121145122_Criacao_Campos_Na_Tabela_ExtratoConfiguracao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracao");

        public override void Up()
        {
            var TiposDeConexaoComBancoDeDados = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // EhHana selects the raw SQL literal false, inserted into the DDL without quoting; any
            // other connection gets the integer 0, boxed as object so both branches have one type.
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
