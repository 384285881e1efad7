/*
 * Adds nullable TaxaMoedaCorrente and Moeda columns to the prefixed PagamentoParcela table and
 * removes both on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230331153250, "Criação de Campos [TaxaMoedaCorrente, Moeda] na Tabela PagamentoParcela")]
    public class _20230331153250_Criacao_Campos_Na_Tabela_PagamentoParcela : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentoParcela");
        
        public override void Up()
        {
            // No precision or scale is given, so the size of the decimal comes from the
            // generator's defaults.
            Alter.Table(this._nomeDaTabela).AddColumn("TaxaMoedaCorrente").AsDecimal().Nullable();
            // No length is given either, so the generator for the target database decides the size
            // of the string.
            Alter.Table(this._nomeDaTabela).AddColumn("Moeda").AsString().Nullable();           
        }

        public override void Down()
        {
            Delete.Column("TaxaMoedaCorrente").FromTable(this._nomeDaTabela);
            Delete.Column("Moeda").FromTable(this._nomeDaTabela);
        }
    }
}
