/*
 * Creates a customer down payment invoice in SAP Business One through the DI API, then an incoming
 * payment that settles it. Both are created inside one transaction scope from the transaction
 * control. Incluir first picks the company connection through ConverteParaEmpresaDoSapConectada,
 * fills and adds the down payment, and reads back its new key. It then points the payment at that
 * key and returns the key to the caller.
 */
using System;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using SAPbobsCOM;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Adiantamentos
{
    public class TodosOsAdiantamentoDeCliente : ITodosOsAdiantamentoDeCliente
    {
        #region Constructors and Destructors

        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IUsuarioConectado _usuarioConectado;
        public TodosOsAdiantamentoDeCliente(IEmpresaDoSapConectada empresaDoSapConectada, IControleDeTransacao controleDeTransacao, IUsuarioConectado usuarioConectado)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _controleDeTransacao = controleDeTransacao;
            _usuarioConectado = usuarioConectado;
        }

        #endregion Constructors and Destructors

        #region Public methods



        /// <summary>
        /// Returns the DocEntry of the new down payment. If either Add fails, the error code and
        /// description from the company are thrown, and the exception leaves the using block before
        /// the payment step or the return. When empresaLocal is null, the injected company is used.
        /// </summary>
        public int Incluir(AdiantamentoCliente adiantamentoCliente, EmpresaLocal empresaLocal = null)
        {
            var empresa = ConverteParaEmpresaDoSapConectada(empresaLocal);
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var company = controleDeTransacao.Company<ICompany>(empresa, _usuarioConectado);
                var adiantamento = company.GetBusinessObject(BoObjectTypes.oDownPayments) as Documents;

                // The "as" cast yields null rather than throwing when the returned object is not
                // Documents, so this check is the only guard before the fields are filled.
                if (adiantamento == null) throw new Exception("Não foi possivel criar o Objeto para gerar o adiantamento");

                // A FilialId of 0 or below leaves the branch unassigned, so the document gets
                // whatever default the connection gives.
                if (adiantamentoCliente.FilialId > 0)
                    adiantamento.BPL_IDAssignedToInvoice = adiantamentoCliente.FilialId;
                adiantamento.CardCode = adiantamentoCliente.ParceiroCodigo;
                adiantamento.CardName = adiantamentoCliente.ParceiroNome;
                adiantamento.DocDate = adiantamentoCliente.DataDocumento;
                adiantamento.TaxDate = adiantamentoCliente.DataLancamento;
                adiantamento.DocDueDate = adiantamentoCliente.DataVencimento;
                adiantamento.DownPaymentType = DownPaymentTypeEnum.dptInvoice;
                // The document has a single line of quantity 1 whose LineTotal is the paid amount.
                // For example, ValorPago 150.00 gives one line totalling 150.0.
                adiantamento.Lines.Quantity = 1.To<double>();
                adiantamento.Lines.LineTotal = adiantamentoCliente.ValorPago.To<double>();
                adiantamento.Lines.ItemCode = adiantamentoCliente.ItemCodigo;


                // Each key in CamposDeUsuario is written to the user field of that name on the
                // document header.
                foreach (KeyValuePair<string, object> campo in adiantamentoCliente.CamposDeUsuario)
                {
                    adiantamento.UserFields.Fields.Item(campo.Key).Value = campo.Value;
                }

                adiantamento.PaymentMethod = adiantamentoCliente.FormaDePagamento;
                adiantamento.Comments = adiantamentoCliente.Comentarios;

                // Add returns 0 on success. Any other value is turned into an exception carrying
                // GetLastErrorCode and GetLastErrorDescription.
                if (adiantamento.Add() != 0.To<int>())
                    throw new Exception(string.Format("Erro ao gerar adiantamento:{0}-{1}", company.GetLastErrorCode(),
                        company.GetLastErrorDescription()));

                // GetNewObjectKey returns the key of the object just added, as a string, so it is
                // converted to int. That key is both the payment's link and the return value.
                var key = company.GetNewObjectKey().To<int>();
                adiantamento.GetByKey(key);

                // This is a direct cast, so an unexpected object type throws InvalidCastException
                // instead of giving null.
                var pagamento = (Payments)company.GetBusinessObject(BoObjectTypes.oIncomingPayments);
                if (adiantamentoCliente.FilialId > 0)
                    pagamento.BPLID = adiantamentoCliente.FilialId;
                pagamento.CardCode = adiantamentoCliente.ParceiroCodigo;
                pagamento.DocDate = adiantamentoCliente.DataDocumento;
                pagamento.TaxDate = adiantamentoCliente.DataLancamento;
                pagamento.DueDate = adiantamentoCliente.DataVencimento;
                pagamento.CashAccount = adiantamentoCliente.ContaContabil;
                // CashSum equals ValorPago, and the single Invoices line targets the down payment
                // by DocEntry with type it_DownPayment. The payment therefore covers the full down
                // payment amount.
                pagamento.CashSum = adiantamentoCliente.ValorPago.To<double>();
                pagamento.Invoices.DocEntry = key;
                pagamento.Invoices.InvoiceType = BoRcptInvTypes.it_DownPayment;
                if (pagamento.Add() != 0)
                    throw new Exception(string.Format("Erro ao gerar pagamento para adiantamento:{0}-{1}",
                       company.GetLastErrorCode(),
                       company.GetLastErrorDescription()));
                return key;
            }
        }

        /// <summary>
        /// With no empresaLocal, the shared injected connection is returned as is. Otherwise,
        /// database, branch code and company name are overridden on the object returned by Copy()
        /// rather than on the injected field.
        /// </summary>
        private IEmpresaDoSapConectada ConverteParaEmpresaDoSapConectada(EmpresaLocal empresaLocal)
        {
            if (empresaLocal == null)
                return _empresaDoSapConectada;

            var novaEmpresa = _empresaDoSapConectada.Copy();
            novaEmpresa.CompanyDb = empresaLocal.BancoDeDados;
            novaEmpresa.CodigoDaFilial = empresaLocal.CodigoDaFilial;
            novaEmpresa.NomeDaEmpresa = empresaLocal.NomeDaEmpresa;
            return novaEmpresa;
        }
        #endregion
    }
}
