/*
 * Creates the TipoDeFormaDePagamentoBanco lookup table, with Codigo as the primary key and a
 * required description, and seeds it with one row per dictionary entry. Down drops the table,
 * which removes its rows too.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using System.Collections.Generic;
    using BancoDeDados;
    using FluentMigrator;

    [Migration(20160822141735, "Criação da Tabela [TipoDeFormaDePagamentoBanco]")]
    public class _20160822141735_Criacao_Tabela_TipoDeFormaDePagamentoBanco : Migration
    {
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"TipoDeFormaDePagamentoBanco");

        /// <summary>
        /// The keys are sparse, 27 codes from 0 to 99, and each becomes one row. Codes must be
        /// distinct because Codigo is the primary key.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeFormaDePagamentoBanco = new Dictionary<int, string>
        {
            {0, "Não Configurada"},
            {1, "Crédito em Conta Corrente /Salário"},
            {3, "DOC/TED"},
            {5, "Crédito em Conta Poupança"},
            {11, "Tributos com Código de Barras"},
            {16, "Tributo - DARF Normal"},
            {17, "Tributo - Gps (Guia da Previdência Social)"},
            {18, "Tributo - DARF Simples"},
            {19, "Tributo - IPTU"},
            {21, "Tributo – DARJ"},
            {22, "Tributo - GARE-SP ICMS"},
            {23, "Tributo - GARE-SP DR"},
            {24, "Tributo - GARE-SP ITCMD"},
            {25, "Tributo - IPVA"},
            {26, "Tributo - Licenciamento"},
            {27, "Tributo – DPVAT"},
            {30, "Liquidação de Títulos do Próprio Banco"},
            {31, "Pagamento de Títulos de Outros Bancos"},
            {41, "TED – Outra Titularidade"},
            {43, "TED – Mesma Titularidade"},
            {44, "TED para Transferência de Conta Investimento"},
            {90, "Tributo - GNRE"},
            {91, "Tributo - GRRF"},
            {92, "Tributo - GRDE"},
            {93, "Tributo - Fgts GFIP"},
            {98, "Multa de Transito"},
            {99, "Pagamento de Concessionarias"}
        };
        public override void Up()
        {
            // Both columns are declared NotNullable, so every seed entry needs a description.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey().NotNullable()
                .WithColumn("Descricao").AsString(100).NotNullable()
            ;

            // Rows are inserted only after the table is created within Up, in dictionary
            // enumeration order.
            foreach (var item in _listaDeFormaDePagamentoBanco)
            {
                Insert.IntoTable(_nomeDaTabela)
                    .Row(new {Codigo = item.Key, Descricao = item.Value})
                ;
            }
        }

        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
