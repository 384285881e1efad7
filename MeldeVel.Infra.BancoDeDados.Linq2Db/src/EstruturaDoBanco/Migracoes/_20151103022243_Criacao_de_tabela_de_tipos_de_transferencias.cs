/*
 * Creates a lookup table of transfer kinds and seeds it with one row per listed
 * TiposDeTransferenciaEnum member, each with a Portuguese description. Up creates the table before
 * queuing the inserts that fill it. Down drops the table, so the seeded rows go with it. The
 * 16-bit Codigo has the same type as CodigoDoTipoDeTransferencia in the payment transfer table.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20151103022243)]
    public class _20151103022243_Criacao_de_tabela_de_tipos_de_transferencias : Migration
    {
        public static string NomeDaTabelaTiposDeTransferencias = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeTransferencia");

        /// <summary>
        /// Keys are the enum values cast to short, so each row's Codigo equals the numeric value of
        /// its TiposDeTransferenciaEnum member; renumbering the enum after this has run leaves existing
        /// rows out of step.
        /// </summary>
        private readonly Dictionary<short, string> _listaDeTransferencias = new Dictionary<short, string>
                                                                            {
                                                                                { ((short) TiposDeTransferenciaEnum.NaoDefinido), "Não Definido" },
                                                                                { ((short) TiposDeTransferenciaEnum.TedCip), "TED CIP" },
                                                                                { ((short) TiposDeTransferenciaEnum.TED_STR), "TED STR" },
                                                                                { ((short) TiposDeTransferenciaEnum.DOC), "DOC COMPE" },
                                                                                { ((short) TiposDeTransferenciaEnum.CreditoEmConta), "Credito em Conta" },
                                                                            };

        public override void Up()
        {
            // Codigo is not an identity column, so each row's value comes only from the dictionary
            // key.
            Create.Table(NomeDaTabelaTiposDeTransferencias)
                .WithColumn("Codigo").AsInt16().PrimaryKey("PK_" + NomeDaTabelaTiposDeTransferencias + "_Codigo")
                .WithColumn("Descricao").AsString(300);

            // Each entry becomes one insert, and the anonymous object's property names Codigo and
            // Descricao must match the columns created above. The keys are already short, so
            // nothing is narrowed between the dictionary and the 16-bit column.
            foreach (var item in _listaDeTransferencias)
            {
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
            Delete.Table(NomeDaTabelaTiposDeTransferencias);
        }
    }
}
