/*
 * Creates the TipoSegmentoDoBoleto lookup table with Codigo and Descricao, then inserts one row
 * for each dictionary entry. That gives nine segment types. Down drops the table along with its
 * rows.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using System.Collections.Generic;
    using BancoDeDados;
    using FluentMigrator;

    [Migration(20160818110825L, "Criação da Tabela [TipoSegmentoDeBoleto]")]
    public class _20160818110825_Criacao_Tabela_TipoSegmentoDeBoleto : Migration
    {
        private readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(@"TipoSegmentoDoBoleto");

        /// <summary>
        /// The codes are not contiguous: they run 0 to 7 and then jump to 9, with no 8.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeTipoSegmentoDoBoleto = new Dictionary<int, string>
            {
                {0, "Não Definido"},
                {1, "Prefeituras"},
                {2, "Saneamento"},
                {3, "Energia Elétrica e Gás"},
                {4, "Telecomunicações"},
                {5, "Órgãos Governamentais"},
                {6, "Carnes e Assemelhados Idenficiado pelo CNPJ"},
                {7, "Multas de trânsito"},
                {9, "Uso interno do banco"}
            };

        public override void Up()
        {
            // No primary key or unique constraint is declared, so the schema itself does not stop
            // a Codigo from being repeated.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32()
                .WithColumn("Descricao").AsString(100)
            ;

            // Rows are inserted in dictionary enumeration order, one insert expression per entry.
            foreach (var item in this._listaDeTipoSegmentoDoBoleto)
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
