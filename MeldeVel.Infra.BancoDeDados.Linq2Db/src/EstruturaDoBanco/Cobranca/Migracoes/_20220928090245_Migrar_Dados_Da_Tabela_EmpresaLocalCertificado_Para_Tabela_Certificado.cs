/*
 * Copies every row of IV_IB_EmpresaLocalCertificado into IV_IB_Certificado with one INSERT ...
 * SELECT. It keeps each Codigo, maps Certificado to Descricao and replaces the company code with a
 * branch id.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    using FluentMigrator;

    [Migration(20220928090245, "Migrar Dados da Tabela EmpresaLocalCertificado para tabela Certificado")]
    public class _20220928090245_Migrar_Dados_Da_Tabela_EmpresaLocalCertificado_Para_Tabela_Certificado : Migration
    {
        /// <summary>
        /// Empty, so rolled-back copies stay in place until the table itself is dropped.
        /// </summary>
        public override void Down()
        {
        }

        public override void Up()
        {
            // For each row, the subquery takes Max(BPLId) from IV_IB_CompanyLocal where Id equals
            // EmpresaCodigo. If no company matches, FilialCodigo gets NULL. A Codigo already
            // present in IV_IB_Certificado makes the insert fail on the primary key.
            string sql = "INSERT INTO [IV_IB_Certificado] ([Codigo], [Descricao], [SerieCertificado], [DataDeExpiracao], [SenhaCertificado], [FilialCodigo], [ArquivoId], [NomeDoArquivo], [DataCriacao], [UsuarioCriacao], [DataAlteracao], [UsuarioAlteracao]) \r\n" +
                "SELECT  [Codigo], [Certificado], [SerieCertificado], [DataDeExpiracao], [SenhaCertificado], (SELECT Max([BPLId]) FROM [IV_IB_CompanyLocal] [emrpesa] WHERE [emrpesa].[Id] = [IV_IB_EmpresaLocalCertificado].[EmpresaCodigo]), [ArquivoId], [NomeDoArquivo], [DataCriacao], [UsuarioCriacao], [DataAlteracao], [UsuarioAlteracao] \r\n" +
                "FROM [IV_IB_EmpresaLocalCertificado]";

            // Every bracket becomes a double quote, so [Codigo] is sent as "Codigo", the standard
            // quoted-identifier form.
            Execute.Sql(sql.Replace("[", @"""").Replace("]", @""""));
        }
    }
}
