/*
 * Adds a nullable boolean VinculoAutomaticoParaTerceiro column with a default of false to the
 * ContratoDePagamento table, and Down drops it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231103161502,"Implementação do Campo [VinculoAutomaticoParaTerceiro] na Tabela ContratoDePagamento")]
    public class _20231103161502_Criacao_Campo_Na_Tabela_ContatoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
        public override void Up()
        {
            // The default false is part of the column definition, so inserts that leave this
            // column out receive false, while the column still accepts an explicit null.
            Create.Column("VinculoAutomaticoParaTerceiro").OnTable(_nomeDaTabela)
                .AsBoolean().Nullable().WithDefaultValue(false);
        }

        public override void Down()
        {
            Delete.Column("VinculoAutomaticoParaTerceiro").FromTable(_nomeDaTabela);
        }
    }
}
