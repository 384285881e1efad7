/*
 * Replaces two numeric user fields on the SBO table OCRH with two new ones. Up first passes the
 * ConciliacaoVendaId and ConciliacaoPagId definitions to UserFieldRepository.Delete, then passes
 * MovVendaId and MovPagamentoId to Add. Down passes only the two added fields to Delete. Each
 * field comes from a private builder, so a name used in Up and Down matches exactly.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170302102901, "Criação de Campo e Remocáo de Usuario na Tabela de Comprovante de Cartao do SAP")]
    public class _20170302102901_Sbo_Criacao_e_Remove_Campo_Usuario_Tabela_Comprovante_Cartao : MigrationSbo
    {
        public override void Up()
        {
            // Deletes come before adds. Both sets of fields use the same table, type and width,
            // and only the names differ.
            UserFieldRepository.Delete(ObterCampoIdConciliacaoVenda());
            UserFieldRepository.Delete(ObterCampoIdConciliacaoPagamento()); ;
            UserFieldRepository.Add(ObterCampoMovVendaId());
            UserFieldRepository.Add(ObterCampoMovPagamentoId());
        }

        public override void Down()
        {
            // Uses the same builders as Up, so Delete targets exactly the two fields that Up
            // added.
            UserFieldRepository.Delete(ObterCampoMovVendaId());
            UserFieldRepository.Delete(ObterCampoMovPagamentoId());
        }

        /// <summary>
        /// Used only for deletion. Its table and field name must match the existing field on OCRH
        /// for Delete to target it.
        /// </summary>
        private UserField ObterCampoIdConciliacaoPagamento()
        {
            return new UserField
            {
                FieldName = "ConciliacaoPagId",
                SboTableName = "OCRH",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Conciliação de Pagamento Id",
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
            };
        }
        /// <summary>
        /// Same shape as the payment field above: db_Numeric with EditSize 11.
        /// </summary>
        private UserField ObterCampoIdConciliacaoVenda()
        {
            return new UserField
            {
                FieldName = "ConciliacaoVendaId",
                SboTableName = "OCRH",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Conciliação de Venda Id",
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
            };
        }

        /// <summary>
        /// A numeric field 11 wide, the same width as the field it takes over from in Up.
        /// </summary>
        private UserField ObterCampoMovVendaId()
        {
            return new UserField
            {
                FieldName = "MovVendaId",
                SboTableName = "OCRH",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Nº Movimento de Venda",
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
            };
        }

        /// <summary>
        /// Paired with MovVendaId, with the same type and width.
        /// </summary>
        private UserField ObterCampoMovPagamentoId()
        {
            return new UserField
            {
                FieldName = "MovPagamentoId",
                SboTableName = "OCRH",
                Type = SAPbobsCOM.BoFieldTypes.db_Numeric,
                EditSize = 11,
                FieldDescription = "Nº Movimento de Pagamento",
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
            };
        }
    }
}
