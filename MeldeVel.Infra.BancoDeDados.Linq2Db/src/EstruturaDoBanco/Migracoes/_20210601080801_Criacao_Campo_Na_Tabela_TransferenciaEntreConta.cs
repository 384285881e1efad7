/*
 * Adds four nullable non-Unicode columns, FavorecidoPaisBanco, FavorecidoBanco, FavorecidoAgencia
 * and FavorecidoConta, to the TransferenciaEntreConta table. Down drops the same four.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FilialDestinoCodigo, named in the description, is added by migration 20210601130901, not by
    /// this one.
    /// </summary>
    [Migration(20210601080801, "Criação de Campos [FavorecidoPaisBanco, FavorecidoBanco, FavorecidoAgencia, FavorecidoConta,FilialDestinoCodigo] na Tabela TransferenciaEntreConta")]
    public class _20210601080801_Criacao_Campo_Na_Tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TransferenciaEntreConta");

        public override void Up()
        {
            // The two bank columns allow 10 characters each, and the agency and account columns
            // allow 20.
            Create.Column("FavorecidoPaisBanco").OnTable(_nomeDaTabela).AsAnsiString(10).Nullable();
            Create.Column("FavorecidoBanco").OnTable(_nomeDaTabela).AsAnsiString(10).Nullable();
            Create.Column("FavorecidoAgencia").OnTable(_nomeDaTabela).AsAnsiString(20).Nullable();
            Create.Column("FavorecidoConta").OnTable(_nomeDaTabela).AsAnsiString(20).Nullable();
        }

        public override void Down()
        {
            // Down drops exactly the columns Up created, so any column added to Up needs a
            // matching drop here.
            Delete.Column("FavorecidoPaisBanco").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoBanco").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoAgencia").FromTable(_nomeDaTabela);
            Delete.Column("FavorecidoConta").FromTable(_nomeDaTabela);
        }
    }
}
