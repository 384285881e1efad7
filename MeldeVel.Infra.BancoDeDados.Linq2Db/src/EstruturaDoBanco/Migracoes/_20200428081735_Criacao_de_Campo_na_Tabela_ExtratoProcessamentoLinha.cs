/*
 * Adds seven nullable string columns to the ExtratoProcessamentoLinha table and removes them again
 * on rollback. Up and Down both work against the prefixed table name held in _nomeDaTabela.
 * Because every column is nullable and none has a default, existing rows simply get no value.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200428081735,"Criação dos Campos [DescricaoContraPartida] [Projeto] [Dimensao1] [Dimensao2] [Dimensao3] [Dimensao4] [Dimensao5] na Tabela ExtratoProcessamentoLinha")]
    public class _20200428081735_Criacao_de_Campo_na_Tabela_ExtratoProcessamentoLinha : Migration
    {
        /// <summary>
        /// PrefixoDeTabela turns the bare name into the real table name, and computing it once in a
        /// field keeps Up and Down pointed at the same table.
        /// </summary>
        readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");

        public override void Up()
        {
            // DescricaoContraPartida allows up to 100 characters, while Projeto and the five
            // Dimensao columns below are each capped at 20.
            Create.
                Column("DescricaoContraPartida").
                OnTable(_nomeDaTabela).
                AsString(100).
                Nullable();

            Create.
                Column("Projeto").
                OnTable(_nomeDaTabela).
                AsString(20).
                Nullable();

            Create.
                Column("Dimensao1").
                OnTable(_nomeDaTabela).
                AsString(20).
                Nullable();

            Create.
                Column("Dimensao2").
                OnTable(_nomeDaTabela).
                AsString(20).
                Nullable();

            Create.
                Column("Dimensao3").
                OnTable(_nomeDaTabela).
                AsString(20).
                Nullable();

            Create.
                Column("Dimensao4").
                OnTable(_nomeDaTabela).
                AsString(20).
                Nullable();

            Create.
                Column("Dimensao5").
                OnTable(_nomeDaTabela).
                AsString(20).
                Nullable();
 

        }

        /// <summary>
        /// Drops exactly the seven columns Up created. A column added to Up needs a matching Delete
        /// here, or rollback leaves it in place.
        /// </summary>
        public override void Down()
        {
            Delete.Column("DescricaoContraPartida").FromTable(_nomeDaTabela);
            Delete.Column("Projeto").FromTable(_nomeDaTabela);
            Delete.Column("Dimensao1").FromTable(_nomeDaTabela);
            Delete.Column("Dimensao2").FromTable(_nomeDaTabela);
            Delete.Column("Dimensao3").FromTable(_nomeDaTabela);
            Delete.Column("Dimensao4").FromTable(_nomeDaTabela);
            Delete.Column("Dimensao5").FromTable(_nomeDaTabela);

        }
    }
}
