/*
 * Lookup domain keyed by DrawerGuaranterCnpjCpfTypeEnum. Before values load, the handler sets
 * InicialValues to three rows, None, Cpf and Cnpj, whose descriptions are "Não Definido", "CPF"
 * and "CNPJ".
 */
using Obberel.DI;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class DrawerGuaranterCnpjCpfType : TableAdapterDomain<DrawerGuaranterCnpjCpfTypeEnum>
    {
        public DrawerGuaranterCnpjCpfType() : base(Definition.TableName) => OnBeforeLoadValues += DrawerGuaranterCnpjCpfType_OnBeforeLoadValues;

        /// <summary>
        /// Builds fresh instances on every raise. The None row is described as "Não Definido",
        /// while the other domains here use "Não Informado".
        /// </summary>
        private void DrawerGuaranterCnpjCpfType_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e) =>
            InicialValues = new List<TableAdapter>
            {
                new DrawerGuaranterCnpjCpfType() { ID = DrawerGuaranterCnpjCpfTypeEnum.None, Description = "Não Definido" },
                new DrawerGuaranterCnpjCpfType() { ID = DrawerGuaranterCnpjCpfTypeEnum.Cpf, Description = "CPF" },
                new DrawerGuaranterCnpjCpfType() { ID = DrawerGuaranterCnpjCpfTypeEnum.Cnpj, Description = "CNPJ" }
            };


        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("DrawerGuaranterCnpjCpfType");

        }
    }
}
