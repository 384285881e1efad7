/*
 * Records an outgoing supplier payment through SAPbobsCOM for a set of installments and returns
 * the key of the bill of exchange created for it. Incluir opens a transaction and calls
 * IncluirContasAPagar, which gets the company from that transaction, has ObterPayment build the
 * Payments object, and calls Add, retrying on two specific return codes. ObterPayment writes one
 * invoice line per installment and calls PreencherDadosDoBoletoSap on each pass for the
 * bill-of-exchange and project data. After a successful Add, the new payment key is read back and
 * GetBoeKey queries OBOE for the matching BoeKey.
 */
using System;
using System.Linq;
using System.Threading;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.OrdensDePagamentoADisposicao;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;


namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento.ContasAPagar
{
    public class TodasAsContasAPagar : ITodasAsContasAPagar
    {
        /// <summary>
        /// Read only by GetBoeKey, to choose between the HANA and non-HANA forms of the OBOE query.
        /// </summary>
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        /// <summary>
        /// Together with _usuarioConectado, passed to transacao.Company on the first attempt and on
        /// every retry to get the company the payment is added to.
        /// </summary>
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;

        private readonly IControleDeTransacao _controleDeTransacao;
        /// <summary>
        /// May be null; ObterPayment treats a null value as LancamentoPrevisaoDataPagamento being
        /// off.
        /// </summary>
        private readonly Parametro _parametro;

        public TodasAsContasAPagar(IControleDeTransacao controleDeTransacao, ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado, ITodosOsParametros todosOsParametros)
        {
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _controleDeTransacao = controleDeTransacao;
            // Obter runs once per instance, so every payment this object builds uses the Parametro
            // read here.
            _parametro = todosOsParametros.Obter();
        }

        /// <summary>
        /// Returns the BoeKey from IncluirContasAPagar. Complete is reached only when that call
        /// returns without throwing, so a failed Add or lookup leaves the transaction uncompleted
        /// when it is disposed.
        /// </summary>
        public int Incluir(ContaAPagarBoletoSap contaAPagarBoletoSap, ContratoBancarioDePagamento contrato)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var boeKey = IncluirContasAPagar(transacao, contaAPagarBoletoSap, contrato);

                transacao.Complete();
                return boeKey;
            }

        }

        #region Payments
        /// <summary>
        /// Builds the payment but does not add it. Header fields and PreencherDadosDoBoletoSap run
        /// inside the loop, so they are rewritten on every pass, and values that vary per
        /// installment, such as a ProjectCode taken from parcela.Projeto, end up coming from the
        /// last installment. With no installments, only DocObjectCode and DocType are set.
        /// </summary>
        private SAPbobsCOM.Payments ObterPayment(SAPbobsCOM.ICompany empresaDoSap, ContaAPagarBoletoSap contaAPagarBoletoSap, ContratoBancarioDePagamento contrato)
        {
            var retorno = (SAPbobsCOM.Payments)empresaDoSap.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oVendorPayments);
            retorno.DocObjectCode = (SAPbobsCOM.BoObjectTypes)SAPbobsCOM.BoPaymentsObjectType.bopot_OutgoingPayments; // the SAPbobsCOM stand-in types DocObjectCode as BoObjectTypes (same value, 46)
            retorno.DocType = SAPbobsCOM.BoRcptTypes.rSupplier;

            // A new Payments object already holds one empty invoice line, so the first installment
            // reuses it and only later ones call Invoices.Add. SetCurrentLine(Count - 1) then
            // points at the line just made.
            var invoiceAdicionado = true;
            foreach (var parcela in contaAPagarBoletoSap.Parcelas)
            {
                if (!invoiceAdicionado)
                {
                    retorno.Invoices.Add();
                }

                retorno.Invoices.SetCurrentLine(retorno.Invoices.Count - 1);
                retorno.Invoices.DocEntry = parcela.NumeroInterno;
                retorno.Invoices.InvoiceType = (SAPbobsCOM.BoRcptInvTypes)parcela.TipoDeDocumento;

                // Down payments are matched by document line and other documents by installment;
                // both values come from NumeroDaParcela.
                if (retorno.Invoices.InvoiceType == SAPbobsCOM.BoRcptInvTypes.it_PurchaseDownPayment)
                {
                    retorno.Invoices.DocLine = (int)parcela.NumeroDaParcela;
                }
                else
                {
                    retorno.Invoices.InstallmentId = (int)parcela.NumeroDaParcela;
                }

                var campoPersonalizado = retorno.Invoices.UserFields.Fields;
                campoPersonalizado.Item("U_TotalAPagar").Value = parcela.TotalAPagar.To<double>();
                campoPersonalizado.Item("U_ValorDoDesconto").Value = parcela.ValorDoDesconto.To<double>();
                campoPersonalizado.Item("U_PorcentMulta").Value = parcela.PorcentagemMulta.To<double>();
                campoPersonalizado.Item("U_ValorMulta").Value = parcela.ValorMulta.To<double>();
                campoPersonalizado.Item("U_PrcJurosMora").Value = parcela.PorcentagemJurosMora.To<double>();
                campoPersonalizado.Item("U_TipoDeJurosId").Value = parcela.TipoDeJurosId.To<string>();
                campoPersonalizado.Item("U_ValorDoJurosMora").Value = parcela.ValorTotalJurosMora.To<double>();
                campoPersonalizado.Item("U_TotalDoPagamento").Value = parcela.TotalDoPagamento.To<double>();
                campoPersonalizado.Item("U_ImpostoRetidoPag").Value = parcela.ValorDoImpostoRetido.To<double>();


                // Line discounts are set only for non-Adiantamento documents with a non-zero
                // discount, using the foreign-currency percent and amount; the percent is rounded
                // to 6 places, e.g. 3.3333333 becomes 3.333333.
                if ((parcela.ValorDoDesconto != 0.00m) && (parcela.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.Adiantamento))
                {
                    retorno.Invoices.DiscountPercent = decimal.Round(parcela.PercentualDescontoMoedaEstrangeira, 6).To<double>(); // round por erro do SAP
                    retorno.Invoices.TotalDiscount = parcela.ValorDescontoMoedaEstrangeira.To<double>();
                }

                // The applied amount starts as the foreign-currency total. For document type 204
                // with retained tax, that tax is subtracted, e.g. a total of 1000 with 50 retained
                // gives 950.
                var sum = parcela.TotalMoedaEstrangeira.To<double>();

                if (parcela.ValorDoImpostoRetido > 0.00m && (int)parcela.TipoDeDocumento == 204)
                {
                    sum = (parcela.TotalMoedaEstrangeira - parcela.ValorDoImpostoRetido).To<double>();
                }

                // AppliedFC and SumApplied get the same amount, both here and in the Adiantamento
                // adjustment below.
                retorno.Invoices.AppliedFC = retorno.Invoices.SumApplied = sum;

                // For an Adiantamento with a positive discount, the discount is added back to the
                // applied amount rather than sent as a line discount, e.g. 900 plus a discount of
                // 100 gives 1000.
                if ((parcela.ValorDoDesconto > 0) && (parcela.TipoDeDocumento == TiposDeDocumentosDaParcelaEnum.Adiantamento))
                {
                    retorno.Invoices.AppliedFC = retorno.Invoices.SumApplied = sum + parcela.ValorDescontoMoedaEstrangeira.To<double>();
                }

                // Each distribution rule is assigned only when its dimension has non-whitespace
                // text; otherwise the property is left untouched.
                if (!String.IsNullOrWhiteSpace(parcela.Dimensao1))
                    retorno.Invoices.DistributionRule = parcela.Dimensao1;

                if (!String.IsNullOrWhiteSpace(parcela.Dimensao2))
                    retorno.Invoices.DistributionRule2 = parcela.Dimensao2;

                if (!String.IsNullOrWhiteSpace(parcela.Dimensao3))
                    retorno.Invoices.DistributionRule3 = parcela.Dimensao3;

                if (!String.IsNullOrWhiteSpace(parcela.Dimensao4))
                    retorno.Invoices.DistributionRule4 = parcela.Dimensao4;

                if (!String.IsNullOrWhiteSpace(parcela.Dimensao5))
                    retorno.Invoices.DistributionRule5 = parcela.Dimensao5;

                invoiceAdicionado = false;
                PreencherDadosDoBoletoSap(contaAPagarBoletoSap, contrato, retorno, parcela);

                retorno.CardCode = contaAPagarBoletoSap.CodigoDoParceiro;

                //Nome do parceiro de negócios pode ser em branco ou nulo, nestes casos, o ERP retorna erro.  
                if (!String.IsNullOrWhiteSpace(contaAPagarBoletoSap.NomeDoParceiro))
                {
                    retorno.CardName = contaAPagarBoletoSap.NomeDoParceiro;
                }

                if (!String.IsNullOrWhiteSpace(contaAPagarBoletoSap.Observacoes))
                {
                    retorno.Remarks = contaAPagarBoletoSap.Observacoes.MaxLength(250);
                }

                // Falls back to the first installment's NomeFornecedor when CardName is still null
                // or empty.
                if (string.IsNullOrEmpty(retorno.CardName))
                {
                    retorno.CardName = contaAPagarBoletoSap.Parcelas.FirstOrDefault()?.NomeFornecedor;
                }

                retorno.DocDate = contaAPagarBoletoSap.DataDeLancamento;

                retorno.TaxDate = contaAPagarBoletoSap.DataDeLancamento;

                retorno.DueDate = contaAPagarBoletoSap.Pagamento.MeioDePagamento.DataDePagamento;

                //Verifica se o parametro de lançamentos previsão data Pagamento esta marcado, se estiver, modifica a data do DocDate e TaxDate 
                //para a data de pagamento, caso contraio mantém as datas padrões
                if (_parametro?.LancamentoPrevisaoDataPagamento ?? false)
                {
                    retorno.DocDate = contaAPagarBoletoSap.Pagamento.MeioDePagamento.DataDePagamento;
                    retorno.TaxDate = contaAPagarBoletoSap.Pagamento.MeioDePagamento.DataDePagamento;
                }

                // A CodigoDaFilial of 0 leaves BPLID unassigned.
                if (contaAPagarBoletoSap.CodigoDaFilial != 0)
                    retorno.BPLID = contaAPagarBoletoSap.CodigoDaFilial;

                if (!string.IsNullOrEmpty(contaAPagarBoletoSap.ObervacoesDoDiario))
                    retorno.JournalRemarks = contaAPagarBoletoSap.ObervacoesDoDiario;
            }

            return retorno;
        }

        /// <summary>
        /// A non-zero Add result outside the retry list throws at once with the last SAP error and
        /// the partner. -2038 or -2035 starts up to 3 retries, each after 500 ms, with a freshly
        /// obtained company and a rebuilt payment. Trace: results -2038, -2035, -2038, -2038 mean
        /// one first try plus three retries, and the third retry's failure throws, so Add runs at
        /// most four times.
        /// </summary>
        private int IncluirContasAPagar(IControleDeTransacao transacao, ContaAPagarBoletoSap contaAPagarBoletoSap, ContratoBancarioDePagamento contrato)
        {
            SAPbobsCOM.Payments paymentsObject = null;
            try
            {
                var empresaSap = transacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                int[] erros = new int[] { -2038, -2035 };//Try realizar iserção do pagamento 3 vezes antes de lançar Exception, aguardando 500ms a cada tentatida, isso para ignorar erros do SAP Business One 9.2

                paymentsObject = ObterPayment(empresaSap, contaAPagarBoletoSap, contrato);

                var retorno = paymentsObject.Add();

                if (retorno != 0)
                {
                    if (!erros.Contains(retorno))
                        throw new Exception($"{empresaSap.GetLastErrorCode()} - {empresaSap.GetLastErrorDescription()}, Parceiro [ {contaAPagarBoletoSap.CodigoDoParceiro} - {contaAPagarBoletoSap.NomeDoParceiro}] ");

                    int qtdErros = 0;
                    while (erros.Contains(retorno) && qtdErros < 3)
                    {
                        qtdErros += 1;
                        Thread.Sleep(500);

                        empresaSap = transacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                        paymentsObject = ObterPayment(empresaSap, contaAPagarBoletoSap, contrato);
                        retorno = paymentsObject.Add();
                        if (retorno == 0)
                        {
                            break;
                        }
                        else if (!erros.Contains(retorno) || qtdErros == 3)
                        {
                            throw new Exception($"{empresaSap.GetLastErrorCode()} - {empresaSap.GetLastErrorDescription()}, Parceiro [ {contaAPagarBoletoSap.CodigoDoParceiro} - {contaAPagarBoletoSap.NomeDoParceiro}] ");
                        }
                    }
                }

                // Reached only after an Add returned 0. GetNewObjectKey gives the new payment's
                // key as text, which is converted to int for the OBOE lookup.
                var paymentCode = empresaSap.GetNewObjectKey().To<int>();

                var boeKey = GetBoeKey(empresaSap, paymentCode);

                return boeKey;
            }
            finally
            {
                // Releases the COM object referenced by paymentsObject whether the method returns
                // or throws; it is still null if getting the company or building the first payment
                // failed.
                if (paymentsObject != null)
                    paymentsObject.ReleaseCom();
            }
        }

        /// <summary>
        /// Looks up the bill of exchange of type 'O' created for the given payment number.
        /// paymentCode is an int, so only digits are interpolated into the SQL. The with(nolock)
        /// table hint is SQL Server syntax and is kept out of the HANA query.
        /// </summary>
        private int GetBoeKey(SAPbobsCOM.ICompany empresaDoSap, int paymentCode)
        {

            var sql = _tiposDeConexaoComBancoDeDados.IsHana() ? $"SELECT \"BoeKey\" FROM OBOE WHERE \"BoeType\"= 'O' and \"PmntNum\"={paymentCode}" : $"SELECT \"BoeKey\" FROM OBOE with(nolock) WHERE \"BoeType\"= 'O' and \"PmntNum\"={paymentCode}";

            var BoeKey = empresaDoSap.SqlExecuteScalar<int>(sql);

            return BoeKey;
        }

        /// <summary>
        /// Fills bill-of-exchange and project data shared by all installments; it is called once
        /// per installment, so each call rewrites the same fields. In each case, an explicit
        /// RestrigirProjeto of true sets meio.Projeto, and AtribuirProjetoDocumentoPagamento on the
        /// contract then overrides it with the installment's Projeto.
        /// </summary>
        private static void PreencherDadosDoBoletoSap(ContaAPagarBoletoSap contaAPagarBoletoSap, ContratoBancarioDePagamento contrato, SAPbobsCOM.Payments payments, Parcela parcela)
        {
            //Preenche os dados do boleto comum para qualquer tipo de boleto
            if (!string.IsNullOrWhiteSpace(contaAPagarBoletoSap.FormaDePagamentoDoBoleto))
                payments.BillOfExchange.PaymentMethodCode = contaAPagarBoletoSap.FormaDePagamentoDoBoleto;

            // Whitespace-only Observacoes pass this check, while the header Remarks in
            // ObterPayment requires non-whitespace text.
            if (!String.IsNullOrEmpty(contaAPagarBoletoSap.Observacoes))
            {
                payments.BillOfExchange.Remarks = contaAPagarBoletoSap.Observacoes.MaxLength(250);
            }

            payments.BillOfExchange.BPBankCountry = contrato.PaisDoBanco;
            payments.BillOfExchange.BPBankCode = contrato.CodigoDoBanco;
            payments.BillOfExchange.BPBankAct = contrato.ContaCorrente;

            //Obrigatoriamente tem que preencher o Address com string.empty, caso contrário, aparece um erro no Payments do SAP
            payments.Address = String.Empty;


            // Each case requires MeioDePagamento to be the matching concrete type; on a mismatch
            // the method returns early and skips BillOfExchangeAmount below. Any type not listed
            // throws.
            switch (contaAPagarBoletoSap.Pagamento.MeioDePagamento.TipoDePagamento)
            {
                case TiposDeMeioPagamento.TransferenciaAutomatica:
                case TiposDeMeioPagamento.TransferenciaRealTempo:
                    {
                        //Preenche os dados do documento de pagamento e o projeto
                        if (!(contaAPagarBoletoSap.Pagamento.MeioDePagamento is MeioDePagamentoTransferencia meio)) return;

                        payments.BillOfExchange.BillOfExchangeDueDate = meio.DataDePagamento;

                        if (meio.RestrigirProjeto == true)
                        {
                            payments.ProjectCode = meio.Projeto;
                        }

                        if (contrato.AtribuirProjetoDocumentoPagamento)
                            payments.ProjectCode = parcela.Projeto;
                    }
                    break;
                case TiposDeMeioPagamento.BoletoDeCobranca:
                case TiposDeMeioPagamento.BoletoDePagamento:
                    {
                        //Preenche o projeto
                        if (!(contaAPagarBoletoSap.Pagamento.MeioDePagamento is MeioDePagamentoBoleto meio)) return;

                        if (meio.RestrigirProjeto == true)
                        {
                            payments.ProjectCode = meio.Projeto;
                        }

                        if (contrato.AtribuirProjetoDocumentoPagamento)
                            payments.ProjectCode = parcela.Projeto;

                        payments.BillOfExchange.BillOfExchangeDueDate = meio.DataDePagamento;
                    }
                    break;
                case TiposDeMeioPagamento.PixQrCode:
                    {
                        //Preenche o projeto
                        if (!(contaAPagarBoletoSap.Pagamento.MeioDePagamento is MeioDePagamentoPixQrCode meio)) return;

                        if (meio.RestrigirProjeto == true)
                        {
                            payments.ProjectCode = meio.Projeto;
                        }

                        if (contrato.AtribuirProjetoDocumentoPagamento)
                            payments.ProjectCode = parcela.Projeto;

                        payments.BillOfExchange.BillOfExchangeDueDate = meio.DataDePagamento;
                    }
                    break;
                case TiposDeMeioPagamento.Tributos:
                    {
                        //Preenche os dados do projeto
                        if (!(contaAPagarBoletoSap.Pagamento.MeioDePagamento is MeioDePagamentoTributoSemCodigoDeBarra meio)) return;

                        if (meio.RestrigirProjeto == true)
                        {
                            payments.ProjectCode = meio.Projeto;
                        }

                        if (contrato.AtribuirProjetoDocumentoPagamento)
                            payments.ProjectCode = parcela.Projeto;

                        payments.BillOfExchange.BillOfExchangeDueDate = meio.DataDePagamento;
                    }
                    break;
                case TiposDeMeioPagamento.OrdemDePagamentoADisposicao:
                    {
                        //Preenche o projeto
                        if (!(contaAPagarBoletoSap.Pagamento.MeioDePagamento is MeioDePagamentoOrdemDePagamentoADisposicao meio)) return;

                        if (meio.RestrigirProjeto == true)
                        {
                            payments.ProjectCode = meio.Projeto;
                        }

                        if (contrato.AtribuirProjetoDocumentoPagamento)
                            payments.ProjectCode = parcela.Projeto;

                        payments.BillOfExchange.BillOfExchangeDueDate = meio.DataDePagamento;
                    }
                    break;
                default:
                    throw new Exception("Tipo de Pagamento não implementado!");
            }

            // Sums TotalDoPagamento over all installments, not just the current one, e.g. 100.50
            // and 200.00 give 300.50; every call recomputes the same total.
            payments.BillOfExchangeAmount = (double)contaAPagarBoletoSap.Parcelas.Sum(c => c.TotalDoPagamento);
        }
        #endregion
    }
}
