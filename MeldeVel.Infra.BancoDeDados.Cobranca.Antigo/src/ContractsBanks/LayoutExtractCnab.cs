/*
 * Holds the lookup table of bank statement extract layouts: undefined, CNAB 240, DEB668/DEB558 and
 * a simplified Banco do Brasil extract. It is built like the other adapters: the constructor
 * subscribes to OnBeforeLoadValues, and the handler assigns four fixed rows to InicialValues.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class LayoutExtractCnab : TableAdapterDomain<LayoutExtractCnabEnum>
    {
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("LayoutExtractCnab");
        }
        public LayoutExtractCnab() : base(Definition.TableName)
        {
            this.OnBeforeLoadValues += new TableAdapterEventHandler(LayoutExtractCnab_OnBeforeLoadValues);
        }
        void LayoutExtractCnab_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            // None comes first, with the description for "not defined". The DEB668 row's
            // description covers both DEB668 and DEB558 under a single enum value.
            this.InicialValues = new System.Collections.Generic.List<TableAdapter>()
            {
                new LayoutExtractCnab(){ID=LayoutExtractCnabEnum.None,Description="Não Definido"},
                new LayoutExtractCnab(){ID=LayoutExtractCnabEnum.Cnab240,Description="Cnab240"},
                new LayoutExtractCnab(){ID=LayoutExtractCnabEnum.DEB668,Description="DEB668 e DEB558"},
                new LayoutExtractCnab(){ID=LayoutExtractCnabEnum.BBCSV,Description="Banco do Brasil - Extrato Simplificado"}
            };
        }
    }
}
