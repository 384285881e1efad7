/*
 * Adds three user fields to the SBO table OCRH: a manual-conciliation flag, a voucher number and
 * an installment number. Each field has its own private builder. Up passes the three definitions
 * to UserFieldRepository.Add one after another, and Down passes freshly built copies to Delete in
 * the same order. Because the builders are shared, each Delete names the same table and field as
 * the matching Add.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20170301143510, "Criação de Campo de Usuario na Tabela de Comprovante de Cartao do SAP")]
    public class _20170301143510_Sbo_Criacao_Campo_Usuario_Tabela_Comprovante_Cartao : MigrationSbo
    {
        public override void Up()
        {
            // Fields are added one at a time. If one call throws, the fields added before it are
            // not removed here.
            UserFieldRepository.Add(ObterCampoConciliadoManual());
            UserFieldRepository.Add(ObterCampoComprovante());
            UserFieldRepository.Add(ObterCampoParcela());
        }

        /// <summary>
        /// A single-character flag. EditSize 1 holds exactly one of the codes "1" and "0", and the
        /// default "0" is one of them.
        /// </summary>
        private UserField ObterCampoConciliadoManual()
        {
            return new UserField
            {
                FieldName = "ConciliadoMan",
                SboTableName = "OCRH",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 1,
                FieldDescription = "Conciliado Manual",
                ValidValues = new Dictionary<string, string>
                {
                    { "1", "Sim" },
                    { "0", "Não" },
                },
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                DefaultValue = "0"
            };
        }

        /// <summary>
        /// Up to 20 characters. Unlike ConciliadoMan, it sets no ValidValues and no DefaultValue.
        /// </summary>
        private UserField ObterCampoComprovante()
        {
            return new UserField
            {
                FieldName = "Comprovante",
                SboTableName = "OCRH",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 20,
                FieldDescription = "Nº Comprovante Manual",
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
            };
        }

        /// <summary>
        /// EditSize 2 holds installment numbers of up to two characters, such as "12".
        /// </summary>
        private UserField ObterCampoParcela()
        {
            return new UserField
            {
                FieldName = "Parcela",
                SboTableName = "OCRH",
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                EditSize = 2,
                FieldDescription = "Nº Parcela",
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
            };
        }

        public override void Down()
        {
            // Each delete rebuilds its definition through the same builder that Up used.
            UserFieldRepository.Delete(ObterCampoConciliadoManual());
            UserFieldRepository.Delete(ObterCampoComprovante());
            UserFieldRepository.Delete(ObterCampoParcela());
        }
    }
}
