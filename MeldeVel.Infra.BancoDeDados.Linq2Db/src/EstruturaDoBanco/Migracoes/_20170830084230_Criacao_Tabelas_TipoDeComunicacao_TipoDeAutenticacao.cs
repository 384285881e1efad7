/*
 * Creates two lookup tables, TipoDeComunicacao and TipoDeAutenticacao, each with an int Codigo
 * primary key and a Descricao of up to 50 characters. It seeds each table with three rows from its
 * dictionary method. The tables must exist before the inserts in Up run. Down drops both tables,
 * and the seeded rows go with them.
 */
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170830084230, "Criação das Tabelas [TipoDeComunicacao,TipoDeAutenticacao] na tabela")]
    public class _20170830084230_Criacao_Tabelas_TipoDeComunicacao_TipoDeAutenticacao : Migration
    {
        private readonly string _nomeDaTabelaTipoDeComunicacao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeComunicacao");
        private readonly string _nomeDaTabelaTipoDeAutenticacao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeAutenticacao");

        public override void Up()
        {
            Create.Table(_nomeDaTabelaTipoDeComunicacao)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(50);

            Create.Table(_nomeDaTabelaTipoDeAutenticacao)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(50);

            // Issues one INSERT per dictionary entry, with codes 0, 1 and 2 taken straight from
            // the keys. A duplicate key would throw in the dictionary initializer before any
            // insert is queued.
            foreach (var difinicao in GetTipoDeComunicacaoDictionary())
            {
                Insert.IntoTable(_nomeDaTabelaTipoDeComunicacao)
                .Row(new { Codigo = difinicao.Key, Descricao = difinicao.Value });
            }

            foreach (var difinicao in GetTipoDeAutenticacaoDictionary())
            {
                Insert.IntoTable(_nomeDaTabelaTipoDeAutenticacao)
                .Row(new { Codigo = difinicao.Key, Descricao = difinicao.Value });
            }

        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabelaTipoDeComunicacao);
            Delete.Table(_nomeDaTabelaTipoDeAutenticacao);
        }

        /// <summary>
        /// Internal rather than private, so other code in the same assembly can read the seeded
        /// values. Code 0, "Arquivo Texto", is the default used by the ConsolidadorDeCartao column
        /// migration.
        /// </summary>
        internal Dictionary<int, string> GetTipoDeComunicacaoDictionary()
        {
            return new Dictionary<int, string>()
            {
                {0, "Arquivo Texto"},
                {1, "Web Service - SOAP"},
                {2, "Web Service - REST"}
            };
        }

        /// <summary>
        /// Code 2, "Chave de Autorização", is the authentication type stored for the consolidator
        /// seeded in a later migration.
        /// </summary>
        internal Dictionary<int, string> GetTipoDeAutenticacaoDictionary()
        {
            return new Dictionary<int, string>()
            {
                {0, "Nenhuma"},
                {1, "Login / Senha"},
                {2, "Chave de Autorização"}
            };
        }
    }
}
