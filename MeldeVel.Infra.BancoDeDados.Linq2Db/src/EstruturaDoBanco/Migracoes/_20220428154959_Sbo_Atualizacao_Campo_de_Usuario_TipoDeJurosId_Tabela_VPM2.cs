using FluentMigrator;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// 28/04/2022 - Atualização do Campo [TipoDeJurosId] na Tabela VPM2
    /// 
    /// </summary>
    [Migration(version: 20220428154959, description: "Atualização do Campo [U_TipoDeJurosId] na Tabela VPM2")]
    public class _20220428154959_Sbo_Atualizacao_Campo_de_Usuario_TipoDeJurosId_Tabela_VPM2 : MigrationSbo
    {
        /// <summary>
        /// Down is empty, so rolling back this migration leaves the updated VPM2 field definition
        /// in place.
        /// </summary>
        public override void Down()
        {
        }

        public override void Up()
        {
            // Updates the existing user field rather than adding it, so the field must already
            // exist on VPM2.
            UserFieldRepository.Update(GetUserFieldTipoDeJuros());
        }


        private UserField GetUserFieldTipoDeJuros()
        {
            // Valid values are built from the enum at run time, so adding an enum member changes
            // the field's allowed list the next time this runs.
            var validValues = ObterValoresValidos();

            var result = new UserField
            {
                SboTableName = "VPM2",
                FieldName = "TipoDeJurosId",
                FieldDescription = "Tipo de Juros",
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO,
                EditSize = 7,
                SubType = SAPbobsCOM.BoFldSubTypes.st_None,
                Type = SAPbobsCOM.BoFieldTypes.db_Alpha,
                ValidValues = validValues,
                DefaultValue = ParcelaTipoDeJurosEnum.PorMilhar.To<int>().ToString()    //O valor padrão é 0,
                                                                                        //pois esse campo no banco de dados é do Tipo [STR] 
                                                                                        //e o valor padrão precisa bater como ele está sendo gravado na tabela VPM2
                                                                                        //Em caso de alteração desse valor padrão é OBRIGATÓRIO alterar o valor padrão na coluna do banco de dados
            };

            return result;
        }

        /// <summary>
        /// Keys are the enum IDs as integer strings, which must match how DefaultValue is formatted
        /// or the default would not be one of the valid values.
        /// </summary>
        private Dictionary<string, string> ObterValoresValidos()
        {
            var result = new Dictionary<string, string>();

            var enums = this.Resolve<ITodosOsEnumeradores>().ObterTodos<ParcelaTipoDeJurosEnum>();

            foreach (var item in enums)
                result.Add(item.ID.To<int>().ToString(), item.Description);

            return result;
        }

    }
}
