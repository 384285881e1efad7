/*
 * Adds the nullable string column CnpjFilial, up to 30 characters, to the prefixed
 * ExtratoProcessamentoLinha table. Down deletes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180619171016, "Criacao de Campo [CnpjFilial] na Tabela ExtratoProcessamentoLinha")]
    public class _20180619171016_Criacao_de_Campo_na_Tabela_ExtratoProcessamentoLinha : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");

        public override void Up()
        {
            // The name passed to OnTable has been through PrefixoDeTabela, so the column lands on
            // the prefixed table rather than the bare name.
            Create
                .Column("CnpjFilial").OnTable(_nomeDaTabela).AsString(30).Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("CnpjFilial")
                .FromTable(_nomeDaTabela);
        }
    }
}
