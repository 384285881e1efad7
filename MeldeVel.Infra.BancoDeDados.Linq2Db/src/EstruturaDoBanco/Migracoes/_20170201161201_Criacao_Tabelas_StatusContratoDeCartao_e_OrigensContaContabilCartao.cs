/*
 * Creates two small lookup tables, StatusDoContratoDeCartao and OrigensContaContabilCartao, each
 * with a manually assigned integer Codigo key and a 100-character Descricao. Up creates both
 * tables and then seeds them with one row per entry from the two private dictionary methods. The
 * rows are inserted after both tables are created. Down drops both tables.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170201161201, "Criação das Tabelas StatusDoContratoDeCartao e OrigensContaContabilCartao")]
    public class
        _20170201161201_Criacao_Tabelas_StatusContratoDeCartao_e_OrigensContaContabilCartao : Migration
    {
        private readonly string _nomeDaTabelaStatusDoContratoDeCartao =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("StatusDoContratoDeCartao");
        private readonly string _nomeDaTabelaOrigensContaContabilCartao =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OrigensContaContabilCartao");

        public override void Up()
        {
            // Codigo is a primary key but not an identity, so every row's key comes from the seed
            // dictionaries rather than from the database.
            Create.Table(_nomeDaTabelaStatusDoContratoDeCartao)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(100);

            Create.Table(_nomeDaTabelaOrigensContaContabilCartao)
                .WithColumn("Codigo").AsInt32().PrimaryKey()
                .WithColumn("Descricao").AsString(100);

            // Seeds two status rows: 0 for Inativo and 1 for Ativo.
            foreach (var status in ObterDicionaryStatusDoContrato())
            {
                Insert.IntoTable(_nomeDaTabelaStatusDoContratoDeCartao).Row(new
                {
                    Codigo = status.Key,
                    Descricao = status.Value,
                });
            }

            // Seeds two origin rows: 1 for Contrato and 2 for Produto.
            foreach (var origem in ObterDicionaryOrigemDaContaDoContratoDoCartao())
            {
                Insert.IntoTable(_nomeDaTabelaOrigensContaContabilCartao).Row(new
                {
                    Codigo = origem.Key,
                    Descricao = origem.Value,
                });
            }
        }

        /// <summary>
        /// Dropping the tables also removes their seeded rows. No foreign key between the two
        /// tables is declared in this migration.
        /// </summary>
        public override void Down()
        {
            Delete.Table(_nomeDaTabelaStatusDoContratoDeCartao);
            Delete.Table(_nomeDaTabelaOrigensContaContabilCartao);
        }

        /// <summary>
        /// A duplicate key in this initializer would throw when the dictionary is built, before any
        /// insert is issued.
        /// </summary>
        private static Dictionary<int, string> ObterDicionaryStatusDoContrato()
        {
            return new Dictionary<int, string>
            {
                {0,"Inativo"},
                {1, "Ativo"}
            };
        }

        /// <summary>
        /// Codes start at 1 here, unlike the status table, which starts at 0.
        /// </summary>
        private static Dictionary<int, string> ObterDicionaryOrigemDaContaDoContratoDoCartao()
        {
            return new Dictionary<int, string>
            {
                {1, "Contrato"},
                {2, "Produto"},
            };
        }
    }
}
