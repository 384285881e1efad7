/*
 * Adds the nullable ProtocoloPagamentoOnline column, up to 100 characters, to
 * TransferenciaParaCliente, matching the column added to TransferenciaEntreConta and
 * BoletoComplemento. Down drops it.
 */
using FluentMigrator;
using System;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(
    version: 20210910112401,
    description: "Criacao de Campo [] na Tabela TransferenciaParaCliente")]
    public class _20210910112401_Criacao_Campo_Na_Tabela_TransferenciaParaCliente : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("TransferenciaParaCliente");
        public override void Up()
        {
            Create.Column("ProtocoloPagamentoOnline").OnTable(_nomeDaTabela).AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Column("ProtocoloPagamentoOnline").FromTable(_nomeDaTabela);
        }
    }
}
