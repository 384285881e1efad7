/*
 * Lookup table, keyed by TipoIdentificadorDebCcEnum, of which customer identifier is used: the
 * customer's code at the bank or at the company. Its two labels match the CustomerIdBank and
 * CustomerIdEmp descriptions in ContractBankCustomerIdBank. The constructor hooks the handler that
 * supplies both rows before values load.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// TipoIdentificadorDebCc
    /// </summary>
    public class TipoIdentificadorDebCc : TableAdapterDomain<TipoIdentificadorDebCcEnum>
    {
        public TipoIdentificadorDebCc() : base(Definition.TableName)
        {
            OnBeforeLoadValues += TipoIdentificadorDebCc_OnBeforeLoadValues;
        }

        private void TipoIdentificadorDebCc_OnBeforeLoadValues(object sender, TableAdapterEventArgs e)
        {
            // Replaces the list on every load, leaving exactly these two rows.
            InicialValues = new List<TableAdapter> { new TipoIdentificadorDebCc { ID = TipoIdentificadorDebCcEnum.CodigoDoClienteNoBanco, Description = "Código do Cliente no Banco" },
               new TipoIdentificadorDebCc { ID = TipoIdentificadorDebCcEnum.CodigoDoClienteNaEmpresa, Description = "Código do Cliente na Empresa"} };
        }

        /// <summary>
        /// Definição
        /// </summary>
        public struct Definition
        {
            /// <see cref="TableAdapter.TableName"/>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("TipoIdentificadorDebCc");
        }

    }
}
