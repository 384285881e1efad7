/*
 * Rewrites the Descricao of the TipoDeAutenticacao rows with Codigo 0, 1 and 2, using the texts
 * from GetTipoDeAutenticacaoDictionary.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200601110601, "Atualização da Tabela [TipoDeAutenticacao] na tabela")]
    public class _20200601110601_Atualizacao_da_Tabelas_TipoDeAutenticacao : Migration
    {
        readonly string _nomeDaTabelaTipoDeAutenticacao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeAutenticacao");

        public override void Up()
        {
            // Each update finds a row by Codigo and sets Codigo to the same value, so only
            // Descricao changes. A code with no matching row is not inserted.
            foreach (var tipodeAutenticacao in GetTipoDeAutenticacaoDictionary())
                Update.Table(_nomeDaTabelaTipoDeAutenticacao).Set(new { Codigo = tipodeAutenticacao.Key, Descricao = tipodeAutenticacao.Value }).Where(new { Codigo = tipodeAutenticacao.Key });
        }

        public override void Down()
        {
        }

        /// <summary>
        /// Returns a new code-to-description dictionary on each call. Because the method is
        /// internal, other code in the assembly can read the same three texts.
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
