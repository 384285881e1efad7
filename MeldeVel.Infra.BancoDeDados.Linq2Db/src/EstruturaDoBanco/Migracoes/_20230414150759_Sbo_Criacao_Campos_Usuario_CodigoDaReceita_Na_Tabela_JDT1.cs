/*
 * Up registers a user field InformacaoCobranca on the SBO table JDT1 through UserFieldRepository,
 * and Down deletes it. Both methods take the definition from the same private builder, so what is
 * added and what is removed always agree on table, name and settings.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230414150759, "Criaçao do Campo InformacaoCobranca na Tabela JDT1")]
    public class _20230414150759_Sbo_Criacao_Campos_Usuario_CodigoDaReceita_Na_Tabela_JDT1 : MigrationSbo
    {
        public override void Down() => UserFieldRepository.Delete(GetUserFieldCodigoDaReceitaToJDT1());

        public override void Up() => UserFieldRepository.Add(GetUserFieldCodigoDaReceitaToJDT1());

        /// <summary>
        /// Builds a new definition on each call. The field is alphanumeric with no subtype,
        /// optional, and sized for 250 characters. Changing a value here changes both Up and Down.
        /// </summary>
        private UserField GetUserFieldCodigoDaReceitaToJDT1()
        {
            UserField udoFieldCodigoDaReceitaJDT1 = new()
            {
                SboTableName = "JDT1",
                FieldName = "InformacaoCobranca",
                FieldDescription = "Informação Cobrança",
                Type = BoFieldTypes.db_Alpha,
                SubType = BoFldSubTypes.st_None,
                Mandatory = BoYesNoEnum.tNO,
                EditSize = 250,
            };

            return udoFieldCodigoDaReceitaJDT1;
        }
    }
}
