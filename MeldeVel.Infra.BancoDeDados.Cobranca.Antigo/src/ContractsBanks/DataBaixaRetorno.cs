/*
 * Lookup table, keyed by DataBaixaRetornoEnum, of which date a return posting uses. The choices
 * are the occurrence date, the credit date, or the occurrence date for posting with the credit
 * date for the document. The constructor hooks the handler that supplies these three rows before
 * values load.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// DataBaixaRetorno
    /// </summary>
    public class DataBaixaRetorno : TableAdapterDomain<DataBaixaRetornoEnum>
    {
        public DataBaixaRetorno() : base(Definition.TableName)
        {
            OnBeforeLoadValues += TipoIdentificadorDebCc_OnBeforeLoadValues;
        }

        private void TipoIdentificadorDebCc_OnBeforeLoadValues(object sender, TableAdapterEventArgs e)
        {
            // Replaces InicialValues on each load, so these three rows are the whole list; the
            // handler keeps the name TipoIdentificadorDebCc_OnBeforeLoadValues.
            InicialValues = new List<TableAdapter> { new DataBaixaRetorno { ID = DataBaixaRetornoEnum.DataDaOcorrencia, Description = "Data da Ocorrência" },
               new DataBaixaRetorno { ID = DataBaixaRetornoEnum.DataDoCredito, Description = "Data do Crédito"},
                new DataBaixaRetorno { ID = DataBaixaRetornoEnum.DataOcorrenciaEDataCredito, Description = "Data de Lançamento = data da ocorrência e data do documento = data do crédito"} };
        }

        /// <summary>
        /// Definição
        /// </summary>
        public struct Definition
        {
            /// <see cref="TableAdapter.TableName"/>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("TipoDataBaixaRetorno");
        }
    }
}
