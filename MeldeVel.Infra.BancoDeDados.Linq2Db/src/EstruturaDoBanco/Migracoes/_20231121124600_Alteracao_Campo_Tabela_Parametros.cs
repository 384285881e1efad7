/*
 * Redefines MeioPagamentoPadraoTransferenciaEmLote on the Parametro table as a nullable integer
 * with a default of 1, taken from the constant.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231121124600, "Alteração do campo [MeioPagamentoPadraoTransferenciaEmLote] na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20231121124600_Alteracao_Campo_Tabela_Parametros : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        const int ValorPadraoMostradroTransferênciaTed = 1;
        public override void Up()
        {
            // A column default applies to later inserts that omit the column; rows already present
            // keep their values, which migration 20231130195101 sets separately.
            Alter.Table(_nomeDaTabela).AlterColumn("MeioPagamentoPadraoTransferenciaEmLote")
                .AsInt32().Nullable().WithDefaultValue(ValorPadraoMostradroTransferênciaTed);
        }

        public override void Down()
        { }
    }
}
