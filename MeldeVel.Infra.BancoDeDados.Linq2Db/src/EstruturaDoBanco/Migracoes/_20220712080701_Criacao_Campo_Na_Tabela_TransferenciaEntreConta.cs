/*
 * Adds the nullable integer column LcmDestino to TransferenciaEntreConta; Down drops it together
 * with its values.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 12/07/2022 - Criação de Campo [LcmDestino] na Tabela TransferenciaEntreConta
    /// </summary>
    [Migration(20220712080701, "Criação de Campo [LcmDestino] na Tabela TransferenciaEntreConta")]
    public class _20220712080701_Criacao_Campo_Na_Tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaEntreConta");

        public override void Up()
        {
            // Nullable with no default, so transfers already stored get null in LcmDestino until
            // something writes it.
            Create.Column("LcmDestino").OnTable(_nomeDaTabela).AsInt32().Nullable();
        }

        public override void Down()
        {
            Delete.Column("LcmDestino").
                FromTable(_nomeDaTabela);
        }

    }
}
