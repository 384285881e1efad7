/*
 * Adds the boolean column SugerirObservacaoDoumentoNaPrevisao to Parametro with a false default,
 * and drops it on rollback.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211119074301, "Criação do Campo [SugerirObservacaoDoumentoNaPrevisao] na Tabela Parametro")]
    public class _20211119074301_Criacao_Campo_Na_Tabela_Parametro : Migration {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro"); 

        public override void Up() {
            var isHana = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this).EhHana;
            // On HANA the default is the unquoted SQL literal false, and elsewhere it is the
            // number 0. The column name is used as spelled here, and Down must drop it with
            // exactly the same spelling.
            var valorPadraoDoCampo = isHana ? RawSql.Insert("false") : (object)0;
            Alter
                .Table(_nomeDaTabela)
                .AddColumn("SugerirObservacaoDoumentoNaPrevisao")
                .AsBoolean()
                .WithDefaultValue(valorPadraoDoCampo);

        }

        public override void Down() {
            Delete.Column("SugerirObservacaoDoumentoNaPrevisao").FromTable(_nomeDaTabela);
        }
    }
}
