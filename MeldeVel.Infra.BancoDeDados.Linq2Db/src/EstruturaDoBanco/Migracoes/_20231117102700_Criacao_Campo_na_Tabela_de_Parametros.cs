/*
 * Re-creates DefinirPorPadraoPixTransferenciaEmLote on the Parametro table as a nullable integer
 * after migration 20231117101700 dropped the boolean column of that name; Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231117102700, "Criação do campo [DefinirPorPadraoPixTransferenciaEmLote] na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20231117102700_Criacao_Campo_na_Tabela_de_Parametros : Migration
    {

        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        public override void Up()
        {
            // The column must not exist when this runs, so this version has to stay after the drop
            // in 20231117101700; migration 20231121113000 drops it again.
            Create.Column("DefinirPorPadraoPixTransferenciaEmLote")
                .OnTable(_nomeDaTabelaParametro)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("DefinirPorPadraoPixTransferenciaEmLote")
                .FromTable(_nomeDaTabelaParametro);
        }
    }
}
