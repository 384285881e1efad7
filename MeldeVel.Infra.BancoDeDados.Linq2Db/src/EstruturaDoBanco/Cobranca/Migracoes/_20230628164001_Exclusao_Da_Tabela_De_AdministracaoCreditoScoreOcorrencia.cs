/*
 * Drops on upgrade the occurrence table that the earlier migrations created, extended and renamed.
 * It must run after the rename to find the table under its newer base name.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;
// ReSharper disable All

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230628164001,"Exclusão da Tabela [IV_IB_AdministracaoCreditoScoreOcorrencia]")]
    public class _20230628164001_Exclusao_Da_Tabela_De_AdministracaoCreditoScoreOcorrencia : Migration
    {
        /// <summary>
        /// The field is static, so it is computed once when the type is first used. Being internal,
        /// other code in the same assembly can read it.
        /// </summary>
        internal static readonly string TabelaPagamento = PrefixoDeTabela("AdministracaoCreditoScoreOcorrencia");
        
        public override void Up()
        {
            Delete
                .Table(TabelaPagamento);
        }

        public override void Down()
        {
           
        }
    }
}
