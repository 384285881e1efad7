/*
 * Adds four nullable columns to AdministracaoDeCreditoHistorico at version 20230606160037.
 * BoletoId, ConvenioId and RemessaId are integers, and DocumentoId is a string of up to 40
 * characters, the same width as DocumentoId in AdministracaoDeCreditoRemessaLinha.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230606160037, "Inclusão de Campo na Tabela AdministracaoDeCreditoHistorico")]
    public class _20230606160037_Inclusao_De_Campo_Na_Tabela_De_AdministracaoDeCreditoHistorico : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("AdministracaoDeCreditoHistorico");

        public override void Up()
        {
            // Each column is nullable, so rows already in the history table take NULL. The columns
            // start empty because 20230606160036 dropped the old ones without copying their
            // values.
            Alter.Table(_nomeDaTabela)
                .AddColumn("BoletoId")
                .AsInt32()
                .Nullable();
            
            Alter.Table(_nomeDaTabela)
                .AddColumn("DocumentoId")
                .AsString(40)
                .Nullable();
            
            Alter.Table(_nomeDaTabela)
                .AddColumn("ConvenioId")
                .AsInt32()
                .Nullable();
            
            Alter.Table(_nomeDaTabela)
                .AddColumn("RemessaId")
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
