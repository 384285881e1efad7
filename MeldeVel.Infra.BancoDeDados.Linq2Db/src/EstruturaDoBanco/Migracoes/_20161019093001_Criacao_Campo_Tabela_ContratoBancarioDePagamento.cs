/*
 * Adds a nullable boolean column, SequenciaDiariaDoArquivoPorConvenio, to the ContratoDePagamento
 * table. Its default is chosen by database type.
 */
using FluentMigrator;

using MeldeVel.Dominio.ContextoDaAplicacao;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20161019093001, "Criação do campo [SequenciaDiariaDoArquivoPorConvenio] na Tabela de Contrato bancario de Pagamento")]
    public class _20161019093001_Criacao_Campo_Tabela_ContratoBancarioDePagamento : Migration
    {
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // The connection type is resolved at run time to find out whether the target is HANA.
            var conexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // On HANA the default is emitted as the raw SQL literal false. Otherwise it is the
            // integer 0. The cast to object gives both branches of the conditional a common type.
            object valorPadrao = conexao.EhHana ? FluentMigrator.RawSql.Insert("false") : 0 as object;

            Alter.Table(_nomeDaTabela)
                .AddColumn("SequenciaDiariaDoArquivoPorConvenio")
                .AsBoolean()
                .Nullable()
                .WithDefaultValue(valorPadrao);
        }

        public override void Down()
        {
            Delete.Column("SequenciaDiariaDoArquivoPorConvenio").FromTable(_nomeDaTabela);
        }
    }
}
