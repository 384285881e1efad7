/*
 * Creates a lookup table of the ways a repeated return occurrence can be resolved and seeds it
 * from TiposDeMultiplasOcorrencias. Each listed member becomes one row with a Portuguese
 * description. The table is created before the queued inserts so they have a target. Down drops
 * the table and its seeded rows together. Its 16-bit Codigo has the same type as
 * CodigoDeMultiplasOcorrencias in the bank configuration table.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151102155842)]
    public class _20151102155842_Criacao_da_tabela_de_tipos_de_multiplas_ocorrencias : Migration
    {
        public static readonly string NomeDaTabelaMultiplasOcorrencias = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MultiplasOcorrencias");

        /// <summary>
        /// Keys are TiposDeMultiplasOcorrencias values cast to int and stored in a 16-bit Codigo
        /// column, so every enum value must fit in a short.
        /// </summary>
        private readonly Dictionary<int, string> _listaDeStatus = new Dictionary<int, string>
                                                                  {
                                                                      { ((int) TiposDeMultiplasOcorrencias.NaoSelecionado), "Não Selecionado" },
                                                                      { ((int) TiposDeMultiplasOcorrencias.UsarAPrimeiraOcorrencia), "Usar primeira ocorrência" },
                                                                      { ((int) TiposDeMultiplasOcorrencias.UsarUltimaOcorrencia), "Usar última ocorrência" },
                                                                      { ((int) TiposDeMultiplasOcorrencias.EscolherNoRetorno), "Escolher no retorno" },
                                                                  };

        public override void Up()
        {
            Create.Table(NomeDaTabelaMultiplasOcorrencias)
                .WithColumn("Codigo").AsInt16().PrimaryKey("PK_" + NomeDaTabelaMultiplasOcorrencias + "_Codigo")
                .WithColumn("Descricao").AsString(300);

            // Each entry becomes one insert of an anonymous object. Its property names, Codigo and
            // Descricao, must match the column names created above, or the insert no longer lines
            // up with the table. A member left out of the dictionary gets no row.
            foreach (var item in _listaDeStatus)
            {
                Insert.IntoTable(NomeDaTabelaMultiplasOcorrencias)
                    .Row(new
                         {
                             Codigo = item.Key,
                             Descricao = item.Value
                         });
            }
        }

        public override void Down()
        {
            Delete.Table(NomeDaTabelaMultiplasOcorrencias);
        }
    }
}
