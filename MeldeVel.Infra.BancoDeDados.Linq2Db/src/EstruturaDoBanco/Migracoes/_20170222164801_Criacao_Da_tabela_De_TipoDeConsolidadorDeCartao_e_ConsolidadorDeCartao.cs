/*
 * Creates two card consolidator lookup tables and seeds them from in-memory dictionaries. Up first
 * creates and fills the type table, then creates the consolidator table. For each consolidator
 * code, Up reads the name, type code and layout flag from three dictionaries keyed by that code
 * and inserts one row. Down drops the two tables in the reverse of creation order.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170222164801, "Criação da Tabelas TipoDeConsolidadorDeCartao e ConsolidadorDeCartao")]
    public class _20170222164801_Criacao_Da_tabela_De_TipoDeConsolidadorDeCartao_e_ConsolidadorDeCartao : Migration
    {
       /// <summary>
       /// Table names are resolved once per instance through PrefixoDeTabela, so Up and Down refer
       /// to the same names.
       /// </summary>
       private readonly string _nomeDaTabelaTipoDeConsilidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TipoDeConsolidadorDeCartao");
        private readonly string _nomeDaTabelaConsilidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");
        /// <summary>
        /// Type codes stored in the Tipo column of consolidator rows: 1 is "Adquirente" and 2 is
        /// "Van".
        /// </summary>
        private readonly Dictionary<int, string> _listaDeTipoDeConsolidador = new Dictionary<int, string> { { 1, "Adquirente" }, { 2, "Van" } };
        /// <summary>
        /// Consolidator codes are three-character strings, which fit the five-character Codigo
        /// column.
        /// </summary>
        private readonly Dictionary<string, string> _listaDeConsolidador = new Dictionary<string, string> { { "001", "Rede" }, { "002", "Ralnodex" }, { "003", "Accesstage" } };
        /// <summary>
        /// Assigns each consolidator code a type code. For example, "003" maps to 2, which is "Van"
        /// in the type table.
        /// </summary>
        private readonly Dictionary<string, int> _listaDeTipoDeConsolidadorComConsolidador = new Dictionary<string, int> { { "001", 1 }, { "002", 1 }, { "003", 2 } };
        /// <summary>
        /// The layout flag for each consolidator code. Every shown code has 1.
        /// </summary>
        private readonly Dictionary<string, int> _listaDeConsolidadorSeTemLayout = new Dictionary<string, int> { { "001", 1 }, { "002", 1 }, { "003", 1 } };

        public override void Up()
        {
            // Criando Tabela de Tipo de Consolidador de Cartao
            Create.Table(_nomeDaTabelaTipoDeConsilidadorDeCartao)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(100);

            foreach (var item in _listaDeTipoDeConsolidador)
            {
                var criarTipoDeConsolidador = new { Codigo = item.Key, Descricao = item.Value };
                Insert.IntoTable(_nomeDaTabelaTipoDeConsilidadorDeCartao).Row(criarTipoDeConsolidador);
            }

            // Criando Tabela de Consolidadores

            Create.Table(_nomeDaTabelaConsilidadorDeCartao)
                .WithColumn("Codigo").AsString(5).PrimaryKey()
                .WithColumn("Nome").AsString(100)
                .WithColumn("Tipo").AsInt32()
                .WithColumn("TemLayout").AsInt32();


            foreach (var item in _listaDeConsolidador)
            {
                var codigo = item.Key;
                var nome = item.Value;
                // The indexer throws KeyNotFoundException if a code added to _listaDeConsolidador
                // is missing from either side dictionary, so all three dictionaries must carry the
                // same codes. Trace for "002": Nome "Ralnodex", Tipo 1, TemLayout 1.
                var tipo = _listaDeTipoDeConsolidadorComConsolidador[ item.Key ];
                var temLayout = _listaDeConsolidadorSeTemLayout[ item.Key ];
                // The anonymous type's property names come from the local variable names codigo,
                // nome, tipo and temLayout.
                var criarConsolidador = new { codigo, nome, tipo, temLayout };
                Insert.IntoTable(_nomeDaTabelaConsilidadorDeCartao).Row(criarConsolidador);
            } 
        }
         
        public override void Down()
        {
            // Drops the consolidator table first, the reverse of the order in which Up created the
            // two tables.
            Delete.Table(_nomeDaTabelaConsilidadorDeCartao);
            Delete.Table(_nomeDaTabelaTipoDeConsilidadorDeCartao);
        }
    }
}
