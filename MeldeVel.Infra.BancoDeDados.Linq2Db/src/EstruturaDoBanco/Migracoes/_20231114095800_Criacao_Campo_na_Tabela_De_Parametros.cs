/*
 * Adds a nullable boolean DefinirPorPadraoPixTransferenciaEmLote column to the Parametro table,
 * and Down drops it. Migration 20231117101700 later removes this column, and 20231117102700
 * re-creates it as an integer.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231114095800, "Criação do campo [DefinirPorPadraoPixTransferenciaEmLote] na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20231114095800_Criacao_Campo_na_Tabela_De_Parametros : Migration
    {
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        public override void Up()
        {
            // No default is set, so the column reads null in existing rows until something writes
            // it.
            Create.Column("DefinirPorPadraoPixTransferenciaEmLote")
                .OnTable(_nomeDaTabelaParametro)
                .AsBoolean()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("DefinirPorPadraoPixTransferenciaEmLote")
                .FromTable(_nomeDaTabelaParametro);
        }
    }
}
