/*
 * Adds a nullable integer MeioPagamentoPadraoTransferenciaEmLote column to the Parametro table,
 * and Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231121114000, "Criação do campo [MeioPagamentoPadraoTransferenciaEmLote] na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20231121114000_Criacao_Campo_na_Tabela_de_Parametros : Migration
    {

        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        public override void Up()
        {
            // The column is created without a default, so existing rows hold null; migration
            // 20231121124600 later sets a default of 1, and 20231130195101 writes 1 into rows
            // whose Id is at least 1.
            Create.Column("MeioPagamentoPadraoTransferenciaEmLote")
                .OnTable(_nomeDaTabelaParametro)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("MeioPagamentoPadraoTransferenciaEmLote")
                .FromTable(_nomeDaTabelaParametro);
        }
    }
}
