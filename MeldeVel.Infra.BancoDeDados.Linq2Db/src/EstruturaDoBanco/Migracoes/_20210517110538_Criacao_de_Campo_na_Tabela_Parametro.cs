/*
 * Adds the boolean column NaoListaDocumentoComBloqueioPagmento to the Parametro table, with a
 * default that depends on the database engine. Both Up and Down skip their work when the column's
 * presence already matches the target state.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210517110538, "Criação do Campo [NaoListaDocumentoComBloqueioPagmento ] na tabela Parametro")]
    public class _20210517110538_Criacao_de_Campo_na_Tabela_Parametro : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // The connection type is resolved from the container for this migration so that Up can
            // tell whether it is running against HANA.
            var db = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);
            // HANA receives the literal false as raw SQL, while other engines get the number 0,
            // which SQL Server stores in a bit column as false.
            var valorPadraoParaCampoBoolean = db.EhHana ? FluentMigrator.RawSql.Insert("false") : (object)0;

            // Nullable is not called, so the column is created NOT NULL, and the default supplies
            // false for rows already in the table.
            if (!Schema.Table(_nomeDaTabela).Column("NaoListaDocumentoComBloqueioPagmento").Exists())
            {
                Create.Column("NaoListaDocumentoComBloqueioPagmento").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(valorPadraoParaCampoBoolean);
            }
        }

        public override void Down()
        {
            // Down drops the column only if it exists.
            if (Schema.Table(_nomeDaTabela).Column("NaoListaDocumentoComBloqueioPagmento").Exists())
            {
                Delete.Column("NaoListaDocumentoComBloqueioPagmento").FromTable(_nomeDaTabela);
            }
        }
    }
}
