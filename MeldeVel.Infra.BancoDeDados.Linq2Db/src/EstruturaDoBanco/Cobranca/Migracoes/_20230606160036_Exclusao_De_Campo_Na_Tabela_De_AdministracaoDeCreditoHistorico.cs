/*
 * Drops CodigoBoleto, CodigoDocumento, CodigoConvenio and CodigoRemessa from
 * AdministracaoDeCreditoHistorico at version 20230606160036. This runs ahead of 20230606160037,
 * which adds BoletoId, DocumentoId, ConvenioId and RemessaId, and values in the dropped columns
 * are not copied into the new ones.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160036, "Exclusão de Campo na Tabela AdministracaoDeCreditoHistorico")]
    public class _20230606160036_Exclusao_De_Campo_Na_Tabela_De_AdministracaoDeCreditoHistorico : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoHistorico");

        public override void Up()
        {
            Delete.Column("CodigoBoleto").FromTable(_nomeDaTabela);
            Delete.Column("CodigoDocumento").FromTable(_nomeDaTabela);
            Delete.Column("CodigoConvenio").FromTable(_nomeDaTabela);
            Delete.Column("CodigoRemessa").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
