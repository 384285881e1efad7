/*
 * Adds three nullable Pix columns to the TransferenciaParaCliente table, so existing rows get null
 * in each. Down is empty, so rolling this migration back leaves all three columns in place.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230925103101, "Criação de Campos pix na Tabela TransferenciaParaCliente")]
    public class _20230925103101_Criacao_Campo_Na_Tabela_TransferenciaParaCliente : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela(nameof(TransferenciaParaCliente));

        public override void Up()
        {
            // Column names come from nameof on the domain properties, so they follow the property
            // names at compile time.
            Alter.Table(_nomeDaTabela)
                .AddColumn(nameof(TransferenciaParaCliente.TipoChavePix)).AsInt32().Nullable()
                .AddColumn(nameof(TransferenciaParaCliente.ChavePix)).AsString(100).Nullable()
                .AddColumn(nameof(TransferenciaParaCliente.TxIdPix)).AsString(100).Nullable();
        }

        public override void Down()
        {
        }
    }
}
