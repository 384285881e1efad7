/*
 * Adds three nullable columns to ConvenioAdministracaoDeCreditoLayout: SequenciaRemessa as an
 * integer, NomeDoArquivoDeRemessa up to 100 characters and DiretorioParaRemessa up to 300
 * characters.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230615091001, "Inclusão dos Campos [SequenciaRemessa], [NomeDoArquivoDeRemessa] e [DiretorioParaRemessa] na Tabela ConvenioAdministracaoDeCreditoLayout")]
    public class _20230615091001_Inclusao_De_Campo_Na_Tabela_De_ConvenioAdministracaoDeCreditoLayout : Migration
    {
        private readonly string _nomeDaTabela = "ConvenioAdministracaoDeCreditoLayout".PrefixoDaCobranca();

        public override void Up()
        {
            // All three columns are nullable, so existing layout rows start with NULL. Nothing
            // here fills them from the same-named columns dropped from
            // ConvenioAdministracaoDeCredito.
            Alter.Table(_nomeDaTabela).AddColumn("SequenciaRemessa").AsInt32().Nullable();
            // The length of 100 is the maximum a stored file name can have. A directory path gets
            // 300 in the next line.
            Alter.Table(_nomeDaTabela).AddColumn("NomeDoArquivoDeRemessa").AsString(100).Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("DiretorioParaRemessa").AsString(300).Nullable();
        }

        public override void Down()
        {
        }
    }
}
