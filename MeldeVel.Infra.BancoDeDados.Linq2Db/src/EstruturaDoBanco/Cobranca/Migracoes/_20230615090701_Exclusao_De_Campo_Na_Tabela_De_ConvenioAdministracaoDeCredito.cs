/*
 * Drops the SequenciaRemessa, NomeDoArquivoDeRemessa and DiretorioParaRemessa columns from
 * ConvenioAdministracaoDeCredito, whose name passes through PrefixoDaCobranca first.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230615090701, "Exclusao dos Campos [SequenciaRemessa], [NomeDoArquivoDeRemessa] e [DiretorioParaRemessa] na Tabela ConvenioAdministracaoDeCredito")]
    public class _20230615090701_Exclusao_De_Campo_Na_Tabela_De_ConvenioAdministracaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = "ConvenioAdministracaoDeCredito".PrefixoDaCobranca();

        public override void Up()
        {
            // Each Delete is its own expression, and any value in these columns is gone once Up
            // runs. The Layout migration adds columns with the same names but starts them empty,
            // with no data moved across.
            Delete.Column("SequenciaRemessa").FromTable(_nomeDaTabela);
            Delete.Column("NomeDoArquivoDeRemessa").FromTable(_nomeDaTabela);
            Delete.Column("DiretorioParaRemessa").FromTable(_nomeDaTabela);
        }

        public override void Down()
        {
        }
    }
}
