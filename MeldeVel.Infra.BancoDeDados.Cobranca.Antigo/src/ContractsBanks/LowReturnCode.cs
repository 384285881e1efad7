/*
 * Lookup domain keyed by LowReturnCodeType. Its OnBeforeLoadValues handler seeds four rows: None,
 * DownReturn ("Baixar / Devolver"), DontDownDontReturn ("Não Baixar / Não Devolver") and
 * CanceDeadlineDownReturn ("Cancelar Prazo para Baixa / Devolução").
 */
using Obberel.DI;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class LowReturnCode : TableAdapterDomain<LowReturnCodeType>
    {
        public LowReturnCode() : base(Definition.TableName) => OnBeforeLoadValues += LowReturnCode_OnBeforeLoadValues;

        /// <summary>
        /// Each raise builds a new list of new LowReturnCode instances, and each one subscribes its
        /// own handler when it is constructed.
        /// </summary>
        private void LowReturnCode_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e) =>
            InicialValues = new List<TableAdapter>
            {
                new LowReturnCode() { ID = LowReturnCodeType.None, Description = "Não Informado" },
                new LowReturnCode() { ID = LowReturnCodeType.DownReturn, Description = "Baixar / Devolver" },
                new LowReturnCode() { ID = LowReturnCodeType.DontDownDontReturn, Description = "Não Baixar / Não Devolver" },
                new LowReturnCode() { ID = LowReturnCodeType.CanceDeadlineDownReturn, Description = "Cancelar Prazo para Baixa / Devolução" }
            };

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("LowReturnCode");

        }
    }
}
