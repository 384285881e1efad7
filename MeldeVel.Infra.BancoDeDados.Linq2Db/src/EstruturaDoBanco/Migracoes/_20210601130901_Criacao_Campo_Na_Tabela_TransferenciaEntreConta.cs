/*
 * Adds FilialDestinoCodigo as a nullable integer and ProjetoDestino as a nullable Unicode string
 * of up to 20 characters to TransferenciaEntreConta. Down drops both.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210601130901, "Criação de Campos [FilialDestinoCodigo,ProjetoDestino] na Tabela TransferenciaEntreConta")]
    public class _20210601130901_Criacao_Campo_Na_Tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TransferenciaEntreConta");

        public override void Up()
        {
            // Unlike the Favorecido columns, ProjetoDestino uses AsString, a Unicode type, and
            // FilialDestinoCodigo holds an integer rather than text.
            Create.Column("FilialDestinoCodigo").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("ProjetoDestino").OnTable(_nomeDaTabela).AsString(20).Nullable();
        }

        public override void Down()
        {
            Delete.Column("FilialDestinoCodigo").FromTable(_nomeDaTabela);
            Delete.Column("ProjetoDestino").FromTable(_nomeDaTabela);
        }
    }
}
