/*
 * Creates the receipt-identifier-type lookup table with an integer primary key Codigo and a
 * 60-character Descricao, then seeds it with two fixed rows. Down drops the table and its rows,
 * and both methods share one prefixed table name.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170217102130, "Criação da Tabela TiposIdenticadorDeComprovante")]
    public class _20170217102130_Criacao_da_Tabela_TiposIdenticadorDeComprovante : Migration
    {
        public override void Up()
        {
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(60);

            foreach (var tipoDeIdentificadorDeComprovante in ObterListaDeTipoDeIdentificadorDeComprovante())
            {
                // One row per dictionary entry, key to Codigo and value to Descricao; an entry
                // with a repeated key throws while the dictionary is built, before any insert is
                // queued.
                Insert.IntoTable(_nomeDaTabela).Row(new { Codigo = tipoDeIdentificadorDeComprovante.Key, Descricao = tipoDeIdentificadorDeComprovante.Value });
            }
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }

        private Dictionary<int, string> ObterListaDeTipoDeIdentificadorDeComprovante()
        {
            return new Dictionary<int, string>()
            {
                { 1, "Número Doc/NSU" },
                { 2, "Número da Autorização" }
            };
        }

        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposIdenticadorDeComprovante");
    }
}
