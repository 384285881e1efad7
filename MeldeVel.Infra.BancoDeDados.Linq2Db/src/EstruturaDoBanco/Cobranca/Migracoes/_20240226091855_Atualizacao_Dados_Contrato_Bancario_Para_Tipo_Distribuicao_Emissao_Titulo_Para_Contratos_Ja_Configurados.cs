/*
 * Rewrites TipoEmissaoDistribuicaoTitulo on ContractBank from two older flag columns, mapping each
 * flag pair to code 0, 1 or 2. A property builds one UPDATE text. SQL Server runs it unchanged,
 * and HANA runs it with ISNULL swapped for IFNULL. IfDatabase guards each copy, so only the
 * matching provider executes its own.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240226091855, "Atualização do contratos ja configurado para nova lista de opções de emissão e distribuição do Titulo")]
    public class _20240226091855_Atualizacao_Dados_Contrato_Bancario_Para_Tipo_Distribuicao_Emissao_Titulo_Para_Contratos_Ja_Configurados : Migration
    {

        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ContractBank");
        private readonly int EmpresaEmiteEnvia = 0;
        private readonly int BancoEmiteEnvia = 1;
        private readonly int BancoEmiteEnviaEmail = 2;

        private string ObterQueryAtualizacaoContrato
        {
            // The statement has no WHERE clause, so it updates every row, and a NULL flag counts
            // as 0. For example, flags 1 and 0 give code 1. Flags 0 and 1 match no WHEN, and a
            // CASE without ELSE yields NULL for that row.
            get => string.Format("UPDATE  \"{0}\" \r\nSET \"TipoEmissaoDistribuicaoTitulo\" = (CASE \r\n\tWHEN ISNULL(\"BankEmitBillOfExchange\", 0) = 0 AND ISNULL(\"BancoEnviaBoletoPorEmail\", 0) = 0 THEN {1}  --  Empresa emite e envia\r\n\tWHEN ISNULL(\"BankEmitBillOfExchange\", 0) = 1 AND ISNULL(\"BancoEnviaBoletoPorEmail\", 0) = 0 THEN {2}  -- Banco emite e envia\r\n\tWHEN ISNULL(\"BankEmitBillOfExchange\", 0) = 1 AND ISNULL(\"BancoEnviaBoletoPorEmail\", 0) = 1 THEN {3}  -- Banco emite e envia e-mail\r\nEND)"
                , _nomeDaTabela
                , EmpresaEmiteEnvia
                , BancoEmiteEnvia
                , BancoEmiteEnviaEmail);
        }

        public override void Up()
        {
            string queryUpdateSqlServer = ObterQueryAtualizacaoContrato;

            // HANA's two-argument null-coalescing function is IFNULL. Replace changes all three
            // occurrences in the text.
            string queryUpdateHana = ObterQueryAtualizacaoContrato.Replace("ISNULL", "IFNULL");

            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.Sql(queryUpdateSqlServer);

            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.Sql(queryUpdateHana);
        }

        public override void Down()
        {
        }
    }
}
