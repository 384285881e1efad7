/*
 * Loads two transfer types, codes 5 and 6, into TiposDeTransferencia, deleting any row with the
 * same code and description before inserting it so Up does not add a second identical row; Down
 * deletes the two rows.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200924151701L, "Carga de dados na Tabela [TiposDeTransferencia]")]
    public class _20200924151701_Atualizacao_da_tabela_de_tipos_de_transferencias : Migration
    {
        /// <summary>
        /// Public and static, so the prefixed table name is computed once for the type and can be
        /// read from outside this migration.
        /// </summary>
        public static string NomeDaTabelaTiposDeTransferencias
            = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeTransferencia");

        private readonly Dictionary<short, string> _listaDeTransferencias = new()
        {
            {5, "Pix Transf. Próprio Banco"},
            {6, "Pix Transf. Outro Banco"},
        };

        public override void Up()
        {
            foreach (var item in _listaDeTransferencias)
            {
                // The delete matches on both Codigo and Descricao; a row with code 5 but different
                // text stays in the table and meets the following insert.
                Delete.FromTable(NomeDaTabelaTiposDeTransferencias)
                      .Row(new
                      {
                          Codigo = item.Key,
                          Descricao = item.Value
                      });

                Insert.IntoTable(NomeDaTabelaTiposDeTransferencias)
                      .Row(new
                      {
                          Codigo = item.Key,
                          Descricao = item.Value
                      });
            }
        }

        public override void Down()
        {
            foreach (var item in _listaDeTransferencias)
            {
                Delete.FromTable(NomeDaTabelaTiposDeTransferencias)
                      .Row(new
                      {
                          Codigo = item.Key,
                          Descricao = item.Value
                      });
            }
        }
    }
}
