/*
 * Turns an accounts-payable record into an XML payment document, built into a StringBuilder
 * through callbacks passed to the StringBuilder extension methods (AppendXmlBomFor, AppendGroup,
 * AppendRow, Append). Each field is written by handing Append both the record taken from SAP and
 * the matching record from the database, plus a selector for the value. A null database record is
 * replaced by an empty one, and nested items (invoices, checks, transfer, bill of exchange) with
 * no database match are paired with empty instances. Groups are emitted in a fixed sequence: the
 * payment header row, then the bill of exchange and checks when present, then accounts for
 * ledger-type payments, then invoices.
 */
using System.Linq;
using System.Text;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Xmls;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasPagar
{
    public class ConversaoContasAPagarEmXml
    {
        /// <summary>
        /// Integer zero used as the threshold in amount checks; it converts implicitly when
        /// compared with the decimal and double amounts below.
        /// </summary>
        private const int Zero = 0;

        /// <summary>
        /// Entry point: the SAP record supplies the values, and the optional database record is the
        /// counterpart handed with it to every Append call.
        /// </summary>
        public string ObterXml(Dominio.Sbo.ContasPagar.ContaPagar contaPagarDoSap, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados = null)
        {
            // Replacing null with an empty record means every later Append and lookup has a
            // database-side object to read from.
            contaPagarBancoDeDados = contaPagarBancoDeDados ?? new Dominio.Sbo.ContasPagar.ContaPagar();
            // The payment content is written inside the callback, so AppendXmlBomFor controls what
            // surrounds it; the resulting string is returned as is.
            var s = new StringBuilder().AppendXmlBomFor(46,
                (bom) => AppendPayments(contaPagarDoSap, contaPagarBancoDeDados, bom)
            ).ToString();

            return s;
        }

        /// <summary>
        /// This overload places the groups in order; the overload taking the StringBuilder first
        /// fills the single header row of Payments.
        /// </summary>
        private void AppendPayments(Dominio.Sbo.ContasPagar.ContaPagar contaPagarDoSap, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados, StringBuilder bom)
        {
            bom.AppendGroup("Payments", payment => payment.AppendRow(row => AppendPayments(row, contaPagarDoSap, contaPagarBancoDeDados)));
            // The bill-of-exchange block is written only when the boleto amount is positive, and
            // the checks block only when there is at least one check; both helpers return without
            // writing otherwise.
            PreencherDadosDoBoletoSapCasoNecessario(contaPagarDoSap, contaPagarBancoDeDados, bom);
            PreencherDadosDeChequesCasoNecessario(contaPagarDoSap, contaPagarBancoDeDados, bom);
            // Payments_Accounts is written only for ledger (Contabil) payments; other types go
            // straight to the invoices group.
            if (contaPagarDoSap.TipoDeObjeto == Dominio.Sbo.ContasPagar.ContaPagarTipoEnum.Contabil)
            {
                bom.AppendGroup("Payments_Accounts", paymentAccountsSb => AppendPaymentsAccounts(paymentAccountsSb, contaPagarDoSap, contaPagarBancoDeDados));
            }
            bom.AppendGroup("Payments_Invoices", paymentsInvoicesSb => AppendPaymentsInvoices(paymentsInvoicesSb, contaPagarDoSap, contaPagarBancoDeDados));
        }

        private void AppendPaymentsInvoices(StringBuilder stringBuilder, Dominio.Sbo.ContasPagar.ContaPagar contaPagarDoSap, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados)
        {
            // Installments are written in document order, then installment order; for example keys
            // (10,2), (5,1), (10,1) come out as (5,1), (10,1), (10,2).
            foreach (var invoiceDoSap in contaPagarDoSap.Parcelas.OrderBy(c => c.DocumentoId).ThenBy(c => c.ParcelaId))
            {
                // The database counterpart must match on both document and installment id; with no
                // match an empty installment is used, so the row is still written.
                var docLineFromDb = contaPagarBancoDeDados.Parcelas.FirstOrDefault(c => c.DocumentoId == invoiceDoSap.DocumentoId && c.ParcelaId == invoiceDoSap.ParcelaId) ?? new Dominio.Sbo.ContasPagar.ContaPagarParcela();

                stringBuilder.AppendRow(xb => AppendPaymentInvoices(xb, invoiceDoSap, docLineFromDb));
            }
        }

        /// <summary>
        /// Writes one invoice row: fixed fields first, then DocLine when it applies, then the user
        /// fields of the SAP installment.
        /// </summary>
        private void AppendPaymentInvoices(StringBuilder stringBuilder, Dominio.Sbo.ContasPagar.ContaPagarParcela parcelaContaApagarSap, Dominio.Sbo.ContasPagar.ContaPagarParcela parcelaContaApagaBanco)
        {
            stringBuilder
                .Append("DocEntry", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.DocumentoId)
                .Append("InvoiceType", GetInvoiceType(parcelaContaApagarSap))
                .Append("InstallmentId", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.ParcelaId)
                .Append("SumApplied", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.ValorTotalDocumento, false)
                .Append("PaidSum", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.ValorTotalPagamento, false)
                .Append("TotalDiscount", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.ValorDoDesconto, false)
                .Append("DistributionRule", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.Dimensao1)
                .Append("DistributionRule2", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.Dimensao2)
                .Append("DistributionRule3", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.Dimensao3)
                .Append("DistributionRule4", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.Dimensao4)
                .Append("DistributionRule5", parcelaContaApagarSap, parcelaContaApagaBanco, x => x.Dimensao5)
                ;
            // Only document type 30, which GetInvoiceType maps to it_JournalEntry, gets a DocLine,
            // and it carries the installment id.
            if (parcelaContaApagarSap.TipoDocumentoId == 30)
            {
                stringBuilder.Append("DocLine", parcelaContaApagarSap.ParcelaId);
            }

            // Each user field is written as an element named by its key, after all fixed fields,
            // with no database counterpart passed in.
            foreach (var campoDeUsuario in parcelaContaApagarSap.CamposDeUsuario)
            {
                stringBuilder.Append(campoDeUsuario.Key, campoDeUsuario.Value);
            }
        }

        private int GetDocLine(Dominio.Sbo.ContasPagar.ContaPagarParcela invoiceDoSap)
        {
            switch (invoiceDoSap.TipoDocumentoId)
            {
                case 30:
                    return invoiceDoSap.ParcelaId;
                default:
                    return Zero;
            }
        }

        /// <summary>
        /// Maps the numeric document type to the enum name used in the XML; any type not listed,
        /// such as 15, yields an empty string instead of throwing.
        /// </summary>
        private string GetInvoiceType(ContaPagarParcela invoiceDoSap)
        {
            switch (invoiceDoSap.TipoDocumentoId)
            {
                case -2:
                    return "it_OpeningBalance";
                case 13:
                    return "it_Invoice";
                case 14:
                    return "it_CredItnote";
                case 18:
                    return "it_PurchaseInvoice";
                case 19:
                    return "it_PurchaseCreditNote";
                case 30:
                    return "it_JournalEntry";
                case 204:
                    return "it_PurchaseDownPayment";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Header fields: payment type, object code and priority are fixed literals; the rest come
        /// from the record through the SAP/database pair.
        /// </summary>
        private void AppendPayments(StringBuilder stringBuilder, Dominio.Sbo.ContasPagar.ContaPagar contaPagarParaSalvar, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados)
        {
            stringBuilder
                .Append("PaymentType", "bopt_None")
                .Append("DocObjectCode", "bopot_OutgoingPayments")
                .Append("PaymentPriority", "bopp_Priority_6")
                .Append("DocTypte", ObterDocType(contaPagarParaSalvar.TipoDeObjeto))
                .Append("CardCode", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.CodigoDoParceiro)
                .Append("CardName", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.NomeDoParceiro)
                .Append("DocDate", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.DataDeLancamento)
                .Append("TaxDate", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.DataDoDocumento)
                .Append("DueDate", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.DataDeVencimento)
                .Append("ProjectCode", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.Projeto)
                .Append("BPLID", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.CodigoDaFilial)
                .Append("JournalRemarks", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.ObervacoesDoDiario)
                .Append("AttachmentEntry", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.AnexoId)
                ;

            // Cash fields are written only when both a positive cash amount and a cash account
            // exist; a positive amount with an empty account writes nothing here.
            if (contaPagarParaSalvar.ValorPagamentoDinheiro > Zero && !string.IsNullOrEmpty(contaPagarParaSalvar.ContaContabilDinheiro))
            {
                stringBuilder
                    .Append("CashAccount", contaPagarParaSalvar, contaPagarBancoDeDados, x=>x.ContaContabilDinheiro)
                    .Append("CashSum", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.ValorPagamentoDinheiro, false);

                // Currency and rate are written inside the cash block only, so without cash they
                // come from the transfer block or not at all.
                if (!string.IsNullOrEmpty(contaPagarParaSalvar.Moeda))
                    stringBuilder.Append("DocCurrency", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.Moeda);

                if (contaPagarParaSalvar.TaxaMoeda > Zero)
                    stringBuilder.Append("DocRate", contaPagarParaSalvar, contaPagarBancoDeDados, x => x.TaxaMoeda.To<double>(), false);
            }

            // A null transfer is treated as amount zero through ?. and ??, so the block is skipped
            // without dereferencing it.
            if ((contaPagarParaSalvar.Transferencia?.ValorTotal ?? Zero) > Zero)
            {
                var transferenciaSalva = contaPagarParaSalvar.Transferencia;
                // The database transfer falls back to an empty instance; the SAP transfer is not
                // null here because the amount test above passed.
                var transferenciaBancoDeDados  = contaPagarBancoDeDados.Transferencia ?? new ContaPagarTransferencia();

                stringBuilder
                    .Append("TransferAccount", transferenciaSalva, transferenciaBancoDeDados, x => x.ContaContabil)
                    .Append("TransferSum", transferenciaSalva, transferenciaBancoDeDados, x => x.ValorTotal.To<double>(), false)
                    .Append("TransferDate", transferenciaSalva, transferenciaBancoDeDados, x => x.DataTransferencia )
                    .Append("TransferReference", transferenciaSalva, transferenciaBancoDeDados, x => x.Referencia );

                // The transfer carries its own currency and rate, written only when set and
                // positive respectively.
                if (!string.IsNullOrEmpty(transferenciaSalva.Moeda))
                    stringBuilder.Append("DocCurrency", transferenciaSalva, transferenciaBancoDeDados, x => x.Moeda);

                if (transferenciaSalva.TaxaMoeda > Zero)
                    stringBuilder.Append("DocRate", transferenciaSalva, transferenciaBancoDeDados, x => x.TaxaMoeda.To<double>(), false);
            }
        }

        /// <summary>
        /// Unlike GetInvoiceType, an unmapped enum value throws ArgumentOutOfRangeException, which
        /// aborts ObterXml for that record.
        /// </summary>
        private string ObterDocType(ContaPagarTipoEnum contaReceberTipoEnum)
        {
            switch (contaReceberTipoEnum)
            {
                case ContaPagarTipoEnum.Comercial:
                    return "rCustomer";
                case ContaPagarTipoEnum.Contabil:
                    return "rAccount";
                case ContaPagarTipoEnum.Fornecedor:
                    return "rSupplier";
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(contaReceberTipoEnum), contaReceberTipoEnum, null);
            }
        }

        /// <summary>
        /// Writes exactly one account row for the whole payment.
        /// </summary>
        private void AppendPaymentsAccounts(StringBuilder stringBuilder, Dominio.Sbo.ContasPagar.ContaPagar contaPagarDoSap, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados)
        {
            stringBuilder.AppendRow(xb => AppendPaymentAccounts(xb, contaPagarDoSap, contaPagarBancoDeDados));
        }

        /// <summary>
        /// The cash amount is written as both SumPaid and GrossAmount, so the two always carry the
        /// same value.
        /// </summary>
        private void AppendPaymentAccounts(StringBuilder stringBuilder,Dominio.Sbo.ContasPagar.ContaPagar contaPagarDoSap, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados)
        {
            stringBuilder
                .Append("AccountCode", contaPagarDoSap, contaPagarBancoDeDados, x => x.ContaContabil)
                .Append("SumPaid", contaPagarDoSap, contaPagarBancoDeDados, x => x.ValorPagamentoDinheiro, false)
                .Append("GrossAmount", contaPagarDoSap, contaPagarBancoDeDados, x => x.ValorPagamentoDinheiro, false);
        }

        private void PreencherDadosDeChequesCasoNecessario(Dominio.Sbo.ContasPagar.ContaPagar contaPagarParaSalvar, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados, StringBuilder stringBuilder)
        {
            // Returns on a null record, a null check list or an empty check list, so the
            // Payments_Checks group is written only when there is at least one check.
            if (contaPagarParaSalvar?.Cheques == null || !contaPagarParaSalvar.Cheques.Any())
                return;

            stringBuilder.AppendGroup("Payments_Checks", stringChechs => AppendChecks(contaPagarParaSalvar, contaPagarBancoDeDados, stringChechs));
        }

        private void AppendChecks(Dominio.Sbo.ContasPagar.ContaPagar contaPagarParaSalvar, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados, StringBuilder stringChechs)
        {
            foreach (var chequeSap in contaPagarParaSalvar.Cheques)
            {
                // A database check matches only when bank code, current account, agency and ledger
                // account are all equal; with no match an empty check is used, and with duplicates
                // the first match is taken.
                var chequeBancoDeDados = contaPagarBancoDeDados.Cheques.FirstOrDefault(c => c.CodigoDoBanco == chequeSap.CodigoDoBanco && c.ContaCorrente == chequeSap.ContaCorrente && c.Agencia == chequeSap.Agencia && c.ContaContabil == chequeSap.ContaContabil) ?? new ContaPagarCheque();
                stringChechs.AppendRow(stringBuilder => AppendCheques(stringBuilder, chequeSap, chequeBancoDeDados));
            }
        }

        /// <summary>
        /// Writes one check row; ManualCheck is converted to tYES/tNO by ObterChequeManual.
        /// </summary>
        private void AppendCheques(StringBuilder stringBuilder, Dominio.Sbo.ContasPagar.ContaPagarCheque chequeSap, Dominio.Sbo.ContasPagar.ContaPagarCheque chequeBancoDeDados)
        {
            stringBuilder
                .Append("BankCode", chequeSap, chequeBancoDeDados, x => x.CodigoDoBanco)
                .Append("AccounttNum", chequeSap, chequeBancoDeDados, x => x.ContaCorrente)
                .Append("CountryCode", chequeSap, chequeBancoDeDados, x => x.PaisDoBanco)
                .Append("Branch", chequeSap, chequeBancoDeDados, x => x.Agencia)
                .Append("DueDate", chequeSap, chequeBancoDeDados, x => x.DataVencimento)
                .Append("Details", chequeSap, chequeBancoDeDados, x => x.Observacao)
                .Append("CheckAccount", chequeSap, chequeBancoDeDados, x => x.ContaContabil)
                .Append("CheckSum", chequeSap, chequeBancoDeDados, x => x.Valor.To<double>(), false)
                .Append("ManualCheck", chequeSap, chequeBancoDeDados, x => ObterChequeManual(x.ChequeManual))
                ;

            // The check number is written only for manual checks.
            if (chequeSap.ChequeManual)
                stringBuilder.Append("CheckNumber", chequeSap, chequeBancoDeDados, x => x.NumeroCheque);
        }

        private string ObterChequeManual(bool ehChequeManul)
        {
            return ehChequeManul ? "tYES" : "tNO";
        }

        private void PreencherDadosDoBoletoSapCasoNecessario(Dominio.Sbo.ContasPagar.ContaPagar contaPagarParaSalvar, Dominio.Sbo.ContasPagar.ContaPagar contaPagarBancoDeDados, StringBuilder stringBuilder)
        {
            // A null boleto becomes zero through ?. and ??, and zero or negative amounts skip the
            // whole block.
            if ((contaPagarParaSalvar.Boleto?.ValorPagamento ?? Zero).To<decimal>() <= Zero)
                return;

            var boletoSalva = contaPagarParaSalvar.Boleto;
            var boletoBancoDeDados = contaPagarBancoDeDados.Boleto ?? new ContaPagarBoleto();

            // BillOfExchangeAmount is chained after the group call rather than inside its
            // callback, so it is written outside the Payments_BillOfExchange group.
            stringBuilder
                .AppendGroup("Payments_BillOfExchange", stringBillOfExchange => AppendBillOfExchange(boletoSalva, boletoBancoDeDados, stringBillOfExchange))
                .Append("BillOfExchangeAmount", boletoSalva, boletoBancoDeDados, x => x.ValorPagamento, false);
        }

        /// <summary>
        /// Fills the bill-of-exchange group from the SAP boleto and its database counterpart;
        /// Remarks passes through MaxLength(250).
        /// </summary>
        private void AppendBillOfExchange(ContaPagarBoleto boletoSalva, ContaPagarBoleto boletoBancoDeDados, StringBuilder billOfExchange)
        {
            billOfExchange
                .Append("PaymentMethodCode", boletoSalva, boletoBancoDeDados, x => x.FormaDePagamento)
                .Append("Remarks", boletoSalva, boletoBancoDeDados, x => x.Observacoes.MaxLength(250))
                .Append("BPBankCountry", boletoSalva, boletoBancoDeDados, x => x.PaisDoBanco)
                .Append("BPBankCode", boletoSalva, boletoBancoDeDados, x => x.CodigoDoBanco)
                .Append("BPBankAct", boletoSalva, boletoBancoDeDados, x => x.ContaCorrente)
                .Append("BillOfExchangeDueDate", boletoSalva, boletoBancoDeDados, x => x.DataPagamento)
                .Append("BillOfExchangeDueDate", boletoSalva, boletoBancoDeDados, x => x.DataPagamento)
                ;
        }
    }
}
