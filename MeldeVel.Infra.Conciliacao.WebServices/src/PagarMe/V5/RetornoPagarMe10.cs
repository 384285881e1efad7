/*
 * Reads a Pagar.me V5 account through four HTTP requests (recipients, payables, balance operations
 * and charges) and turns the replies into one sales-and-payments reconciliation on the inherited
 * ConciliacaoDeCartao. ObterDoWebService runs the requests in order, and any reply other than 200
 * stops the run with an exception. The results go into one shared List<object>, and
 * ConverterRespostaEmTransacao later finds each kind in it by its exact runtime type. Sales
 * records are built from charges joined to payables, payment records from balance operations, and
 * both look up bank details in the recipient data. All requests send the same Basic Authorization
 * header, built from the reconciliation's key and password.
 */
#region DLLs

using System;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe.V5.Retorno;
using MeldeVel.Infra.Tipos.Formatadoess;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp.Deserializers;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using TipoCapturaCartao = MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao;
using RestSharp;

#endregion

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe.V5
{
    public class RetornoPagarMe10 : BaseLeitorDeWebService
    {
        /// <summary>
        /// Holds the objects every request adds. The same instance is cleared and then returned by
        /// ObterDoWebService, so a later fetch empties the list handed out by the one before.
        /// </summary>
        private readonly List<object> _listaDeRegistros = new List<object>();

        /// <summary>
        /// The communicator gets a Conversor as its decimal converter. The layout supplies the
        /// layout code, operator code, brand table and capture types read below.
        /// </summary>
        public RetornoPagarMe10()
        {
            IConversor conversorDecimal = new Conversor();
            ComunicadorWebService = new ComunicadorWebServicePagarMeV5(conversorDecimal);
            
            LayoutDeConciliacaoDeCartao = new LayoutPagarMeV5();
        }

        protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService)
        {
            // A payload of another type fails the cast. An empty list means no request added
            // anything, and it is rejected before any record is built.
            var listaDeRegistros = (List<object>) respostaDoWebService;
            if (!listaDeRegistros.Any()) throw new Exception("Nenhum informação retornou das requisições do webservice");

            ObterTransacoesDoConciliador(listaDeRegistros);

            return ConciliacaoDeCartao;
        }

        private void ObterTransacoesDoConciliador(List<object> listaDeRegistros)
        { 
            // Clearing the collection first means running the conversion again on the same
            // reconciliation replaces its records instead of appending to them. The header is set
            // before the sales records, and the payment records are added after them.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistros);
            ObtemTransacoesDeVendas(listaDeRegistros);
            ObtemTransacoesDePagamento(listaDeRegistros);
        }

        private void ObtemHeaderDaConciliacao(List<object> listaDeRegistros)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            // The name joins the layout code, the fixed text "_VendaEPagamento_" and the operation
            // day written as dd-MM-yyyy, with a .json extension.
            ConciliacaoDeCartao.NomeDoArquivo = $"{LayoutDeConciliacaoDeCartao.CodigoDoLayout}_VendaEPagamento_{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}.json";
            
            ConciliacaoDeCartao.TipoDeConciliacao = TipoDeConciliacao.VendasEPagamento;
            // The file timestamp is the local clock at conversion time, not any time from the API
            // data.
            ConciliacaoDeCartao.DataEHoraDoArquivo = DateTime.Now;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.ArquivoRetornoWebService;
        }

        protected override object ObterDoWebService()
        {
            // Emptying the list first keeps records from an earlier fetch out of this run.
            _listaDeRegistros.Clear();
            
            // Each request throws on a non-200 reply, so a failure here stops the calls after it.
            // Recipients are fetched first, but the converter finds data by type, so the order of
            // the list does not matter to it.
            RealizarRequisicaoRecebedor(_listaDeRegistros);
            RealizarRequisicaoPagamentos(_listaDeRegistros);
            RealizarRequisicaoSaldoEPagamentos(_listaDeRegistros);
            RealizarRequisicaoCobranca(_listaDeRegistros);
            
            return _listaDeRegistros;
        }

        private void ObtemTransacoesDeVendas(List<object> listaDeRegistros)
        {
            // Each lookup matches the exact runtime type, so subclasses are not found, and only
            // the first match of each type is read. A type with no match gives null, and reading
            // its data then throws.
            var resultado  = (CobrancaPagarMeV5)listaDeRegistros.FirstOrDefault(c => c.GetType() == typeof(CobrancaPagarMeV5));
            var pagamentos = (PagamentoPagarMeV5)listaDeRegistros.FirstOrDefault(c => c.GetType() == typeof(PagamentoPagarMeV5));
            var recebedores = (RecipientPagarMeV5)listaDeRegistros.FirstOrDefault(c => c.GetType() == typeof(RecipientPagarMeV5));

            var bandeiras = LayoutDeConciliacaoDeCartao.ObterBandeiras();

            // Every charge can produce several sales records, one for each payable whose id equals
            // the charge id. A charge with no such payable produces none.
            foreach (var cobranca in resultado.data)
            {
                var listaDePagamentos = pagamentos.data
                    .Where(x => x.id == cobranca.id)
                    .ToList();

                // The ISO text has "T" replaced by a space and the trailing "Z" removed before
                // conversion. .Date then drops the time, so only the calendar day is kept.
                var dataDeOperacao = cobranca.created_at.Replace("T", " ").Replace("Z", "").To<DateTime>().Date;
                // A missing installment count counts as 1, and it is trimmed before the int
                // conversion. This count drives the credit-card choice in ObterTipoDeOperacao.
                var parcelas     = (cobranca.last_transaction.installments?.Trim() ?? "1").To<int>();
                var valorDaVenda = Math.Abs(cobranca.amount);
                
                // This is the bank account of the last recipient returned. It is the fallback when
                // a payable's recipient_id matches no recipient, or that recipient has no default
                // account.
                var recebedor2 = recebedores.data.LastOrDefault()?.default_bank_account;
                foreach (var pagamento in listaDePagamentos)
                {
                    var recebedor = recebedores.data.FirstOrDefault(x => x.id == pagamento.recipient_id);
                
                
                    var conciliacao = recebedor?.default_bank_account ?? recebedor2;
                    var banco       = conciliacao?.bank;
                    // When a check digit is present it is added with a hyphen, for example branch
                    // 1234 with digit 5 gives "1234-5". Without a digit only the number is used,
                    // or "" when there is no account at all. The account number below follows the
                    // same rule.
                    var agencia     = string.IsNullOrEmpty(conciliacao?.branch_check_digit)?conciliacao?.branch_number??"":conciliacao?.branch_number+"-"+conciliacao?.branch_check_digit;
                    var conta       = string.IsNullOrEmpty(conciliacao?.account_check_digit)?conciliacao?.account_number??"":conciliacao?.account_number+"-"+conciliacao?.account_check_digit;
                    // Here the trailing "Z" becomes a space rather than being removed, unlike the
                    // charge date above. Both payable dates keep only the day.
                    var dataDoPagamento = pagamento.payment_date.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
                    var createDateObject = pagamento.created_at.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
                    
                    var taxa          = Math.Abs(pagamento.fee.ConvertTo2Decimal());
                    var valorDeVenda  = Math.Abs(pagamento.amount.ConvertTo2Decimal());
                    var parcela       = (pagamento.installment?.Trim() ?? "1").To<int>();
                    var valorDeVendaL = valorDeVenda - taxa;
                    // The fee as a percentage of the payable amount, rounded to two places. For
                    // example, fee 2.50 on 100.00 gives 2.5, and the net value above is 100.00 −
                    // 2.50 = 97.50.
                    var percentualDeTaxaDeDesconto = Math.Round(taxa / valorDeVenda * 100, 2);
                    var numeroDocNsu = cobranca.last_transaction.acquirer_nsu?.Trim();
                    // The branch field keeps at most the last 15 characters of the trimmed
                    // recipient id. A 20-character id keeps characters 6 to 20. A missing
                    // recipient gives "".
                    var numeroFilial = (recebedor?.id?.Trim() ?? " ").Length <= 15 ? recebedor?.id?.Trim() ?? "" : recebedor?.id?.Trim().Substring((recebedor?.id?.Trim() ?? "").Length - 15, 15);
                    // The card brand is preferred, with the operation type as fallback. The table
                    // entry's code is trimmed but this code is not, so matching needs exact,
                    // case-sensitive equality.
                    var codigoExternoBandeira = cobranca.last_transaction.card?.brand ?? cobranca.last_transaction.operation_type ?? "";
                    var bandeira = bandeiras.FirstOrDefault(x => x.CodigoExterno.Trim() == codigoExternoBandeira);
                    // The operation type, not the brand, picks the operation kind in the sales
                    // branch of ObterTipoDeOperacao.
                    var tipoDeOperacao = ObterTipoDeOperacao(TipoDeConciliacao.Vendas, cobranca.last_transaction.operation_type ?? " ", parcelas);

                    // Transaction type "2" marks ReceitaAntecipada and VendaCartaoDebito; every
                    // other kind gets "1". In the sales branch that means debit card, pix, boleto
                    // and ted.
                    var tipoDeTransacao = tipoDeOperacao == TipoDeOperacao.ReceitaAntecipada 
                        || tipoDeOperacao == TipoDeOperacao.VendaCartaoDebito 
                            ? "2" : "1";
                    
                    // Operator "016" is fixed here, while the header uses the layout's operator
                    // code. The net value fills ValorLiquidoParcela1 when the installment is 1 and
                    // ValorLiquidoDemaisParcelas otherwise; for installment 3 the second gets the
                    // net and the first 0. The card number is the first six digits, seven
                    // asterisks and the last four, or empty without the first six. Status "1"
                    // marks sales records, while payment records use "2".
                    var transacaoConciliador = new TransacaoDeCartao
                    {
                        TipoDeConciliacao = TipoDeConciliacao.Vendas,
                        AgenciaCredito = agencia,
                        ContaCredito = conta,
                        BancoCredito = banco,
                        TipoDeOperacao = tipoDeOperacao,
                        Operadora = "016",
                        DataTransacaoCv = dataDeOperacao,
                        ValorLiquido = valorDeVendaL,
                        ValorVenda = valorDaVenda,
                        NumeroDaParacelaRv = parcela.ToString("00"),
                        NumeroRvRo = numeroDocNsu.To<int>(),
                        NumeroDocNsu = numeroDocNsu,
                        NumeroAutorizacao = cobranca.last_transaction.acquirer_auth_code,
                        NumeroCv = numeroDocNsu,
                        NumeroFilial = numeroFilial,
                        ValorLiquidoDemaisParcelas = parcela != 1M ? valorDeVendaL : 0,
                        ValorLiquidoParcela1 = parcela == 1M ? valorDeVendaL : 0,
                        NumeroDeParcelas = (cobranca.last_transaction.installments?.Trim() ?? "1").To<int>(),
                        DataRvRo = createDateObject,
                        Bandeira = bandeira?.Codigo ?? codigoExternoBandeira?.Trim(),
                        DataProcessamento = createDateObject,
                        DataVencimento = dataDoPagamento,
                        NumeroDoCartao = !string.IsNullOrEmpty(cobranca.last_transaction.card?.first_six_digits)?(cobranca.last_transaction.card.first_six_digits+"*******"+cobranca.last_transaction.card.last_four_digits):string.Empty,
                        TipoDeCaptura = LayoutDeConciliacaoDeCartao.ObterTipoDeCaptura()?.FirstOrDefault()?.Codigo,
                        Produto = bandeira?.Codigo??codigoExternoBandeira?.Trim(),
                        MotivoAjuste = string.Empty,
                        TipoDeAjuste = string.Empty,
                        IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoInformado,
                        StatusTransacao = "1",
                        ValorTaxaDeDesconto = taxa,
                        PercentualTaxaDeDesconto = percentualDeTaxaDeDesconto,
                        ResumoId = numeroDocNsu,
                        Tid = cobranca.last_transaction.acquirer_tid,
                        TransacaoId = cobranca.id,
                        TipoDeTransacao = tipoDeTransacao
                    };

                    // The record goes into the same collection the payment records are added to
                    // later.
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoConciliador);
                }
                
            }
        }

        private void ObtemTransacoesDePagamento(List<object> listaDeRegistros)
        {
            // As with the sales lookup, only the first balance-operation object and the first
            // recipient object are read. Either one missing leaves a null that fails on use.
            var resultado = (SaldoEPagamentoPagarMeV5) listaDeRegistros.FirstOrDefault(c => c.GetType() == typeof(SaldoEPagamentoPagarMeV5));
            var recebedores = (RecipientPagarMeV5) listaDeRegistros.FirstOrDefault(c => c.GetType() == typeof(RecipientPagarMeV5));
            var bandeiras = LayoutDeConciliacaoDeCartao.ObterBandeiras();
            // The last recipient's default bank account is the fallback when an operation's
            // recipient is not found.
            var recebedorAtual = recebedores.data.LastOrDefault()?.default_bank_account;

            var saldosNaoPagos = new List<string>()
            {
                "refused",
                "transfer",
            };
            
            
            // Operations whose status is "refused" or "transfer" are skipped, and so is any
            // operation of type "transfer". A null status is compared as "", so it is kept.
            foreach (var saldoEPagamento in resultado.data.Where(x => !saldosNaoPagos.Contains(x.status??"") && x.type != "transfer").ToList())
            {
                // The nested movement_object holds the payable-like fields: amounts, fees,
                // installment and recipient.
                var pagamento = saldoEPagamento.movement_object;

                var dataDeOperacao = pagamento.created_at.Replace("T", " ").Replace("Z", "").To<DateTime>().Date;
                var parcelas     = (pagamento.installment?.Trim() ?? "1").To<int>();
                var valorDaParcela =  Math.Abs(pagamento.amount.ConvertTo2Decimal());
                var recebedor = recebedores.data.FirstOrDefault(x => x.id == pagamento.recipient_id);
                var recebedorConta = recebedor?.default_bank_account ?? recebedorAtual;
                
                var banco       = recebedorConta?.bank;
                var agencia     = string.IsNullOrEmpty(recebedorConta?.branch_check_digit)?recebedorConta?.branch_number??"":recebedorConta.branch_number+"-"+recebedorConta.branch_check_digit;
                var conta       = string.IsNullOrEmpty(recebedorConta?.account_check_digit)?recebedorConta?.account_number??"":recebedorConta?.account_number+"-"+recebedorConta?.account_check_digit;
                // The payment day, due day and debit/credit day all come from the nested object's
                // created_at. The settlement day just below comes from the balance operation
                // itself.
                var dataDoPagamento = pagamento.created_at.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;
                var dataDoVencimento = dataDoPagamento;

                var dataDoPagamentoLiquidacao = saldoEPagamento.created_at.Replace("T", " ").Replace("Z", " ").To<DateTime>().Date;

                var valorDaRavenda = Math.Abs(pagamento.amount.ConvertTo2Decimal());
                var taxa = Math.Abs(pagamento.fee.ConvertTo2Decimal());
                var parcela         = (pagamento.installment?.Trim() ?? "1").To<int>();
                var taxaAntecipacao = Math.Abs(pagamento.anticipation_fee.ConvertTo2Decimal());
                // Net value takes off both the fee and the anticipation fee. For example, 100.00 −
                // (2.50 + 1.20) = 96.30. The percentage below counts only the regular fee.
                var valorDeVendaL   = valorDaRavenda - (taxa + taxaAntecipacao);

                var percentualDeTaxaDeDesconto = Math.Round(taxa / valorDaRavenda * 100, 2);
                // The payment method is used, then the type, then a single space when both are
                // null. The same value is the brand code and the operation-kind key.
                var codigoExternoBandeira = pagamento.payment_method ?? pagamento.type ?? " ";
                
                var bandeira = bandeiras.FirstOrDefault(x => x.CodigoExterno.Trim() == codigoExternoBandeira);

                // In the payments branch credit_card maps to VendaCartaoCredito, and debit_card,
                // pix, boleto and ted map to VendaCartaoDebito.
                var tipoDeOperacao = ObterTipoDeOperacao(
                    TipoDeConciliacao.AntecipacaoEPagamento, 
                    pagamento.payment_method ?? pagamento.type ?? " ",
                    parcelas
                    );
                
                // The transaction type is fixed here, before the anticipation check below. A
                // record switched to Antecipacao keeps the "1" or "2" chosen from its payment
                // method.
                var tipoDeTransacao = tipoDeOperacao == TipoDeOperacao.ReceitaAntecipada 
                                      || tipoDeOperacao == TipoDeOperacao.VendaCartaoDebito 
                    ? "2" : "1";

                var valorAntecipacao = Math.Abs(pagamento.anticipation_fee.ConvertTo2Decimal());

                // Any nonzero anticipation fee changes the operation kind to Antecipacao, whatever
                // the payment method.
                if (valorAntecipacao > 0)
                {
                    tipoDeOperacao = TipoDeOperacao.Antecipacao;
                }

                // Document, voucher, summary and Tid numbers all use the trimmed nested id, or the
                // operation id when it is null. The branch field holds the raw recipient_id with
                // no 15-character cut. Status "2" marks payment records.
                var transacaoConciliador = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.AntecipacaoEPagamento,
                    AgenciaCredito = agencia,
                    ContaCredito = conta,
                    BancoCredito = banco,
                    TipoDeOperacao = tipoDeOperacao,
                    Operadora = "016",
                    DataTransacaoCv = dataDeOperacao,
                    ValorLiquido = valorDeVendaL,
                    ValorVenda = valorDaParcela,
                    NumeroDaParacelaRv = parcela.ToString("00"),
                    NumeroDocNsu = pagamento.id?.Trim() ?? saldoEPagamento.id,
                    NumeroCv = pagamento.id?.Trim() ?? saldoEPagamento.id,
                    NumeroFilial = pagamento.recipient_id,
                    ValorLiquidoDemaisParcelas = parcela != 1M ? valorDeVendaL : 0,
                    ValorLiquidoParcela1 = parcela == 1M ? valorDeVendaL : 0,
                    DataRvRo = dataDoPagamentoLiquidacao,
                    Bandeira = bandeira?.Codigo ?? codigoExternoBandeira,
                    DataProcessamento = dataDoPagamentoLiquidacao,
                    DataVencimento = dataDoVencimento,
                    DataDebitoCredito = dataDoPagamento,
                    TipoDeCaptura = LayoutDeConciliacaoDeCartao.ObterTipoDeCaptura()?.FirstOrDefault()?.Codigo,
                    Produto = bandeira?.Codigo ?? codigoExternoBandeira,
                    MotivoAjuste = string.Empty,
                    TipoDeAjuste = string.Empty,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NaoInformado,
                    StatusTransacao = "2",
                    ValorTaxaDeDesconto = taxa,
                    PercentualTaxaDeDesconto = percentualDeTaxaDeDesconto,
                    ResumoId = pagamento.id?.Trim() ?? saldoEPagamento.id,
                    Tid = pagamento.id?.Trim() ?? saldoEPagamento.id,
                    TransacaoId = saldoEPagamento.id,
                    TipoDeTransacao = tipoDeTransacao,
                    ValorTaxaDeAntecipacao = valorAntecipacao
                };

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoConciliador);
                
            }
        }

        /// <summary>
        /// Maps a payment-method string to an operation kind, with separate tables for sales and
        /// for every other reconciliation kind. Matching is exact and case-sensitive.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(TipoDeConciliacao tipoDeConciliacao, string tipoPagamento, int parcelas)
        {
            if (tipoDeConciliacao == TipoDeConciliacao.Vendas)
            {
                switch (tipoPagamento)
                {
                    case "credit_card":
                        // Only credit card in the sales table looks at the installment count: more
                        // than 1 gives ReceitaAntecipadaComDesconto, otherwise Receita.
                        return parcelas > 1? TipoDeOperacao.ReceitaAntecipadaComDesconto : TipoDeOperacao.Receita;
                    case "debit_card":
                        return TipoDeOperacao.ReceitaAntecipada;
                    case "pix":
                        return TipoDeOperacao.ReceitaAntecipada;
                    case "boleto":
                    case "ted":
                        return TipoDeOperacao.ReceitaAntecipada;
                }

                // Unlisted methods, including the " " passed when none is known, are treated as
                // Receita in the sales table.
                return TipoDeOperacao.Receita;
            }
            
            switch (tipoPagamento)
            {
                case "credit_card":
                    return TipoDeOperacao.VendaCartaoCredito;
                case "debit_card":
                    return TipoDeOperacao.VendaCartaoDebito;
                case "pix":
                case "boleto":
                case "ted":
                    return TipoDeOperacao.VendaCartaoDebito;
            }
            
            // Unlisted methods are treated as credit card outside the sales table.
            return TipoDeOperacao.VendaCartaoCredito;
        }

        private void RealizarRequisicaoRecebedor(List<object> listaDeRegistros, int maxCount = 1000)
        {
            // Params and headers are cleared because the communicator is shared by all four
            // requests. Without this, a request would also send filters or headers left by the
            // previous one.
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            // A null URL becomes "". No query parameters are added for recipients, and maxCount is
            // not used.
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl ?? "";
            ComunicadorWebService.WsApi     = "v5/recipients";

            // Standard Basic credentials: "key:password" encoded as ISO-8859-1 and then Base64.
            // For example, key k and password p give "k:p" and the header "Basic azpw".
            var concat = System.Convert.ToBase64String(
                Encoding.GetEncoding("ISO-8859-1").GetBytes(
                    ConciliacaoDeCartao.WsChaveDeAutorizacao + ":" + ConciliacaoDeCartao.WsSenha));
            ComunicadorWebService.WsHeaders.Add("Authorization", "Basic " + concat);
            
            IRestResponse response = (IRestResponse) ComunicadorWebService.ObtenhaResposta();
            var json = response.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "")
                .Replace("\n", "")
                .Replace("\r", "")
                .Replace("\\", "");

            RecipientPagarMeV5? resultado;
            var erroFinal = new RetornoErroPagarMeV5();
            // Only 200 is accepted. The reply is read as one RecipientPagarMeV5, not a list, and
            // added whole.
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    resultado = new JsonDeserializer().Deserialize<RecipientPagarMeV5>(response);
                    listaDeRegistros.Add(resultado);
                    break;
                default:
                    // A non-empty body is read as the API's error object. With an empty body an
                    // error is made from the status code and transport message, for example "401 -
                    // " followed by the message.
                    if (!string.IsNullOrEmpty(response.Content))
                    {
                        erroFinal = new JsonDeserializer().Deserialize<RetornoErroPagarMeV5>(response);
                    }
                    else
                    {
                        erroFinal.errors = new List<ErroPagarMeV5>
                        {
                            new ErroPagarMeV5
                            {
                                message = $"{response.StatusCode.To<int>()} - {response.ErrorMessage}"
                            }
                        };
                    }

                    // Only the first error's message goes into the exception. All four requests
                    // use this same message text about sales transactions.
                    var error = erroFinal.errors.FirstOrDefault();
                    var message = error?.message;

                    throw new Exception(
                        $"Erro: [{message}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");
            }
        }

        private void RealizarRequisicaoCobranca(List<object> listaDeRegistros, int maxCount = 1000)
        {
            // Base URI and API are set again after the clear below, this time with the null-to-""
            // fallback.
            ComunicadorWebService.WsBaseUri     = ConciliacaoDeCartao.WsUrl;
            ComunicadorWebService.WsApi     = "v5/charges";
            
            // The search covers the whole operation day in UTC, from 00:00:00.000 to 23:59:59.999.
            // Both bounds pass through ConverteDataEmMilesegundosUtcZona.
            var vencimento = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year,ConciliacaoDeCartao.DataDeOperacao.Month,ConciliacaoDeCartao.DataDeOperacao.Day,0,0,0,0, DateTimeKind.Utc);
            var dataDeVencimentoParaPesquisa = vencimento.ConverteDataEmMilesegundosUtcZona(DateTimeKind.Utc);
            
            var vencimento2 = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day,23,59,59,999, DateTimeKind.Utc);
            var dataDeVencimento2ParaPesquisa = vencimento2.ConverteDataEmMilesegundosUtcZona(DateTimeKind.Utc);

            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl ?? "";
            ComunicadorWebService.WsApi     = "v5/charges";
            var concat = System.Convert.ToBase64String(
                Encoding.GetEncoding("ISO-8859-1").GetBytes(
                    ConciliacaoDeCartao.WsChaveDeAutorizacao + ":" + ConciliacaoDeCartao.WsSenha));
            // The lower bound goes under "created_at" and the upper under "#created_at", as ">="
            // and "<=" filters. maxCount is not sent here.
            ComunicadorWebService.WsParams.Add("created_at", $">={dataDeVencimentoParaPesquisa}");
            ComunicadorWebService.WsParams.Add("#created_at", $"<={dataDeVencimento2ParaPesquisa}");
            ComunicadorWebService.WsHeaders.Add("Authorization", "Basic " + concat);
            
            IRestResponse response = (IRestResponse) ComunicadorWebService.ObtenhaResposta();
            var json = response.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "")
                .Replace("\n", "")
                .Replace("\r", "")
                .Replace("\\", "");

            List<CobrancaPagarMeV5>? resultado;
            var erroFinal = new RetornoErroPagarMeV5();
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK: //Status 200

                    // The reply is read as a list, and each charge is added to the shared list one
                    // by one.
                    resultado = new JsonDeserializer().Deserialize<List<CobrancaPagarMeV5>>(response);
                    resultado.ForEach(listaDeRegistros.Add);

                    break;
                default:
                    if (!string.IsNullOrEmpty(response.Content))
                    {
                        erroFinal = new JsonDeserializer().Deserialize<RetornoErroPagarMeV5>(response);
                    }
                    else
                    {
                        erroFinal.errors = new List<ErroPagarMeV5>
                        {
                            new ErroPagarMeV5
                            {
                                message = $"{response.StatusCode.To<int>()} - {response.ErrorMessage}"
                            }
                        };
                    }

                    var error = erroFinal.errors.FirstOrDefault();
                    var message = error?.message;

                    throw new Exception(
                        $"Erro: [{message}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");
            }
        }

        private void RealizarRequisicaoPagamentos(List<object> listaDeRegistros, int maxCount = 1000)
        {
	        // API and base URI are set before the clear below, which empties only params and
	        // headers, so they survive it.
	        ComunicadorWebService.WsApi     = "v5/payables";
	        ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
	        
	        var dataInicio = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year,ConciliacaoDeCartao.DataDeOperacao.Month,ConciliacaoDeCartao.DataDeOperacao.Day,0,0,0,0, DateTimeKind.Utc);
            // The round-trip "O" format of a UTC value ends in seven fraction digits and "Z".
            // Cutting them to three gives millisecond text, so midnight becomes
            // "...T00:00:00.000Z".
            var dataInicioParaPesquisa = dataInicio.ToString("O").Replace(".0000000Z", ".000Z");
            
            var dataFim = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year,ConciliacaoDeCartao.DataDeOperacao.Month,ConciliacaoDeCartao.DataDeOperacao.Day,23,59,59,999, DateTimeKind.Utc);
            // 23:59:59.999 formats as "...T23:59:59.9990000Z", which becomes "...T23:59:59.999Z".
            var dataFimParaPesquisa = dataFim.ToString("O").Replace(".9990000Z", ".999Z");
	        
	        ComunicadorWebService.WsParams.Clear();
	        ComunicadorWebService.WsHeaders.Clear();
	        var concat = System.Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1")
		        .GetBytes(ConciliacaoDeCartao.WsChaveDeAutorizacao + ":" + ConciliacaoDeCartao.WsSenha));
	        ComunicadorWebService.WsHeaders.Add("Authorization", "Basic " + concat);

	        ComunicadorWebService.WsParams.Add("created_at", $">={dataInicioParaPesquisa}");
	        ComunicadorWebService.WsParams.Add("#created_at", $"<={dataFimParaPesquisa}");
            // maxCount (1000 by default) is sent as the page size. Only this request and the
            // balance-operations request send it.
            ComunicadorWebService.WsParams.Add("count", maxCount);
	        
            IRestResponse response = (IRestResponse) ComunicadorWebService.ObtenhaResposta();
            var json = response.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "")
                .Replace("\n", "")
                .Replace("\r", "")
                .Replace("\\", "");
            
            List<PagamentoPagarMeV5>? resultadoRequisicao;
            var erroFinal = new RetornoErroPagarMeV5();
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
	                resultadoRequisicao = new JsonDeserializer().Deserialize<List<PagamentoPagarMeV5>>(response);
	                // Each payable is added one by one. The sales step later reads the first
	                // PagamentoPagarMeV5 found in the list.
	                resultadoRequisicao.ForEach(listaDeRegistros.Add);
                    break;
                default:
                    if (!string.IsNullOrEmpty(response.Content))
	                {
		                erroFinal = new JsonDeserializer().Deserialize<RetornoErroPagarMeV5>(response);
	                }
	                else
	                {
		                erroFinal.errors = new List<ErroPagarMeV5>
		                {
			                new ErroPagarMeV5
			                {
				                message = $"{response.StatusCode.To<int>()} - {response.ErrorMessage}"
			                }
		                };
	                }

	                var error = erroFinal.errors.FirstOrDefault();
	                var message = error?.message;

	                throw new Exception(
		                $"Erro: [{message}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");
            }
        }
        
        private void RealizarRequisicaoSaldoEPagamentos(List<object> listaDeRegistros, int maxCount = 1000)
        {
	        // The same whole-UTC-day bounds as the charges request, converted the same way. Here
	        // they go under start_date and end_date instead of created_at filters.
	        var vencimento = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year,ConciliacaoDeCartao.DataDeOperacao.Month,ConciliacaoDeCartao.DataDeOperacao.Day,0,0,0,0, DateTimeKind.Utc);
            var dataDeVencimentoParaPesquisa = vencimento.ConverteDataEmMilesegundosUtcZona(DateTimeKind.Utc);
            
            var vencimento2 = new DateTime(ConciliacaoDeCartao.DataDeOperacao.Year, ConciliacaoDeCartao.DataDeOperacao.Month, ConciliacaoDeCartao.DataDeOperacao.Day,23,59,59,999, DateTimeKind.Utc);
            var dataDeVencimento2ParaPesquisa = vencimento2.ConverteDataEmMilesegundosUtcZona(DateTimeKind.Utc);
            
            ComunicadorWebService.WsParams.Clear();
	        ComunicadorWebService.WsHeaders.Clear();
	        ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
	        ComunicadorWebService.WsApi     = "v5/balance/operations";
	        
	        var concat = System.Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1")
		        .GetBytes(ConciliacaoDeCartao.WsChaveDeAutorizacao + ":" + ConciliacaoDeCartao.WsSenha));
	        ComunicadorWebService.WsHeaders.Add("Authorization", "Basic " + concat);

            ComunicadorWebService.WsParams.Add("start_date", dataDeVencimentoParaPesquisa);
            ComunicadorWebService.WsParams.Add("end_date", dataDeVencimento2ParaPesquisa);
            // The count limit works as in the payables request, with 1000 as the default.
            ComunicadorWebService.WsParams.Add("count", maxCount);
	        
            IRestResponse response = (IRestResponse) ComunicadorWebService.ObtenhaResposta();
            var json = response.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "")
                .Replace("\n", "")
                .Replace("\r", "")
                .Replace("\\", "");

            List<SaldoEPagamentoPagarMeV5> resultado;
            var erroFinal = new RetornoErroPagarMeV5();
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK: //Status 200

                    // The operations are added one by one. The payments step reads the first
                    // SaldoEPagamentoPagarMeV5 it finds.
                    resultado = new JsonDeserializer().Deserialize<List<SaldoEPagamentoPagarMeV5>>(response);
                    resultado.ForEach(listaDeRegistros.Add);

                    break;
                default:
                    if (!string.IsNullOrEmpty(response.Content))
                    {
                        erroFinal = new JsonDeserializer().Deserialize<RetornoErroPagarMeV5>(response);
                    }
                    else
                    {
                        erroFinal.errors = new List<ErroPagarMeV5>
                        {
                            new ErroPagarMeV5
                            {
                                message = $"{response.StatusCode.To<int>()} - {response.ErrorMessage}"
                            }
                        };
                    }

                    var error = erroFinal.errors.FirstOrDefault();
                    var message = error?.message;

                    throw new Exception(
                        $"Erro: [{message}] ao buscar as transações de vendas para a data [{ConciliacaoDeCartao.DataDeOperacao:dd-MM-yyyy}]");
            }
        }
        
        /// <summary>
        /// No token request is made: each call sends its own Basic Authorization header. This
        /// override only returns a new empty object.
        /// </summary>
        protected override object ObterToken()
        {
            return new object();
        }
    }
}
