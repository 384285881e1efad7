/*
 * Registers an optional user field TipoTransfRealizar on the INV6 table, limited to a fixed set of
 * coded values, and deletes it on rollback. One helper builds the field definition and takes its
 * allowed values from a second helper. Up and Down each pass a freshly built definition to
 * UserFieldRepository.
 */
using System.Collections.Generic;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221020140229L, "Criaçao do Campo [TipoTransfARealizar] na Tabela INV6")]
    public class _20221020140229_Sbo_Criacao_Campo_Usuario_Tipo_Transf_Realizar_Tabela_INV6 : MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoUsuarioIbTipoTransfARealizarParaINV6());
        }

        private UserField ObterCampoUsuarioIbTipoTransfARealizarParaINV6()
        {
            var validValues = ObterValoresValidos();

            var userField = new UserField();
            userField.SboTableName = "INV6";
            userField.FieldName = "TipoTransfRealizar";
            userField.FieldDescription = "Tipo Transferencia Realizar";
            userField.Mandatory = BoYesNoEnum.tNO;
            // Two characters hold every one-digit key that ObterValoresValidos returns.
            userField.EditSize = 2;
            userField.SubType = BoFldSubTypes.st_None;
            userField.Type = BoFieldTypes.db_Alpha;
            userField.ValidValues = validValues;
            // The default "0" is one of the valid keys, the one described as not configured, so
            // new rows start with no transfer type chosen.
            userField.DefaultValue = "0";

            return userField;
        }
        
        /// <summary>
        /// Maps each stored code to the description shown for it: 0 not configured, 1 transfer by
        /// TED, 2 PIX, 3 transfer by DOC. Each call returns a new Dictionary, so no caller shares
        /// or alters another's copy.
        /// </summary>
        private Dictionary<string, string> ObterValoresValidos()
        {
            var listaDeValoresValidos = new Dictionary<string, string>()
            {
                {"0", "Não Configurado"},
                {"1", "Transferência/TED"},
                {"2", "PIX"},
                {"3", "Transferência/DOC"}
            };

            return listaDeValoresValidos;
        }
        
        /// <summary>
        /// Rebuilds the same definition that Up added, valid values included, and passes it to the
        /// repository for removal.
        /// </summary>
        public override void Down()
        {
            UserFieldRepository.Delete(ObterCampoUsuarioIbTipoTransfARealizarParaINV6());
        }
    }
}
