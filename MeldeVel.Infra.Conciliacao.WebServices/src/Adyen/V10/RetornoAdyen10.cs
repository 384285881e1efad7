/*
 * Fetches an Adyen settlement report listing for the contract, downloads the settlement detail CSV
 * files for the operation date and turns their payment rows into card reconciliation transactions.
 * ObterDoWebService reads the listing, picks the file names, downloads each file and parses it
 * with a FileHelpers multi-record engine into header, detail and trailer records. Those records
 * are stored in a list field shared with ConverterRespostaEmTransacao, so the download must run
 * before the conversion. The conversion fills the header of the shared ConciliacaoDeCartao and
 * then adds one TransacaoDeCartao per accepted detail row, using bank data and payout date from a
 * trailer record.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Formatadoess;
using MeldeVel.Infra.Tipos.Timings;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Adyen.V10
{
    public class RetornoAdyen10 : BaseLeitorDeWebService
    {
        /// <summary>
        /// Records from every downloaded file, in file and read order, as the engine's typed
        /// objects. ObterDoWebService only appends to this list and nothing clears it, so a second
        /// download on the same instance adds to the earlier records.
        /// </summary>
        readonly List<dynamic> _listaDeRegistrosDoArquivoDeRetorno = new List<dynamic>();


        /// <summary>
        /// Sets up the shared communicator with its own converter and the V10 layout; both are used
        /// later for requests, brand lookup and capture type.
        /// </summary>
        public RetornoAdyen10()
        {
            IConversor conversorLocal = new Conversor();
            ComunicadorWebService = new ComunicadorWebServiceAdyenV10(conversorLocal);
            LayoutDeConciliacaoDeCartao = new LayoutAdyenV10();
        }

        /// <summary>
        /// Método que converte o objeto de retorno do webservice em transação
        /// </summary>
        /// <remarks>
        /// Esse objeto será o que o retornarei que esta implementando a interface IConciliacaoCartao.cs encontrada no projeto MeldeVel.Infra.Conciliacao
        /// </remarks>
        /// <returns>
        /// IConciliacaoCartao
        /// </returns>
        protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService)
        {
            // Empty means no matching settlement file for the operation date was found, or the
            // files held no records. The header is filled before the transactions are built from
            // the same records.
            if (!_listaDeRegistrosDoArquivoDeRetorno.Any())
                throw new Exception("Nenhum arquivo de pagamento encontrado disponivel no webservice");

            ObtemHeaderDaConciliacao();

            ObterTransacoesDoConciliador();

            return ConciliacaoDeCartao;
        }

        void ObterTransacoesDoConciliador()
        {
            ObtemTransacoesDePagamento();

        }

        private void ObtemTransacoesDePagamento()
        {
            // Rows are picked by exact runtime type, so header and trailer records are left out.
            var transacoes = _listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(RegistroExtratoPagamentoAdyenV10)).Cast<RegistroExtratoPagamentoAdyenV10>().ToList();
            
            if (!transacoes.Any())
                return;

            // If no trailer exists the dictionary is empty, FirstOrDefault yields a default pair
            // with a null Value, and the fallbacks give empty strings and DateTime.MinValue.
            var dadosBancarios = ObterDadosBancarioEPagamento(_listaDeRegistrosDoArquivoDeRetorno);
            var banco = dadosBancarios.FirstOrDefault(x => x.Key == "Banco").Value ?? "";
            var agencia = dadosBancarios.FirstOrDefault(x => x.Key == "Agencia").Value ?? "";
            var conta = dadosBancarios.FirstOrDefault(x => x.Key == "Conta").Value ?? "";
            var dataDoPagamento = Convert.ToDateTime(dadosBancarios.FirstOrDefault(x => x.Key == "DataPagamento").Value ?? DateTime.MinValue);

            // Only these five event kinds become transactions. Of the reversal kinds, only
            // Chargeback and DebitoEstornoParcela pass this filter.
            var tiposDeOperacao = new List<StatusOperacaoAdyenEnum> { StatusOperacaoAdyenEnum.CreditoDepositoParcelaCartao, StatusOperacaoAdyenEnum.CreditoDepositoTransacaoBoletoOuDebito, StatusOperacaoAdyenEnum.Chargeback, StatusOperacaoAdyenEnum.AjusteManualAdyen, StatusOperacaoAdyenEnum.DebitoEstornoParcela };
            foreach (var movimento in transacoes.Where(o => tiposDeOperacao.Contains(StatusOperacaoAdyen.StatusOperacaoAdyenEnum(o.TipoEvento.Trim()))))
            {
                // After the trim and symbol removal, the text is left-padded with zeros to at
                // least 8 characters and cut to its first 8, the shape the yyyyMMdd parse expects.
                // For example, a 7-digit value gets one leading zero.
                var dataProcessamento = movimento.DataTransacao?
                                                 .Trim().RemovaSimbolos()?
                                                 .PadLeft(8, '0').Substring(0, 8);
                var dataPagamento = movimento.DataEvento?
                                             .Trim().RetornaSomenteNumeros().RemovaSimbolos()?
                                             .PadLeft(8, '0').Substring(0, 8);
                // A value like "2/6" gives current installment 2 of 6. "3" with no slash gives
                // current 3 and keeps the total at 1. A null value keeps the defaults of 1 total
                // and 0 current.
                var numeroDaParcela = movimento.Parcela?.Trim().Split('/');
                var numeroDeParcelas = 1.To<int>();
                var numeroDaParcelaAtual = "0".To<int>();

                if (numeroDaParcela?.Length > 1)
                {
                    numeroDeParcelas = (numeroDaParcela[1] ?? "0").To<int>();
                }
                if (numeroDaParcela?.Length > 0)
                {
                    numeroDaParcelaAtual = numeroDaParcela[0].Trim().To<int>();
                }
                var bandeira = ObterBandairaEProduto(movimento, out string produto);
                var filial = movimento.NumeroDaFilial.RemovaSimbolos();
                var tipoOperacao = ObterTipoOperacao(movimento, numeroDeParcelas);
                // Status "2" is the default; reversal operations below switch it to "3".
                string statusTransacao = "2";
                var dataDebitoCredito = dataDoPagamento;
                var bruto = movimento.ValorLiquidoCredito.RemovaSimbolos().ConvertTo2Decimal();
                var liquido = movimento.ValorBrutoCredito.RemovaSimbolos().ConvertTo2Decimal();
                // For reversals, liquido falls back to the gross debit when the credit column is
                // not positive, and bruto is set equal to it, so the fee comes out as zero. For
                // example, a chargeback with credit 0 and debit 50.00 gives 50.00 for both values
                // and a fee of 0. The credit date then comes from the event date rather than the
                // trailer's payout date.
                var tiposDeOperacaoEstorno = new List<TipoDeOperacao> { TipoDeOperacao.Chargeback, TipoDeOperacao.Estorno_Chargeback, TipoDeOperacao.Estorno_Venda};
                if (tiposDeOperacaoEstorno.Contains(tipoOperacao))
                {
                    if (liquido <= 0)
                    {
                        liquido = movimento.ValorBrutoDebito.RemovaSimbolos().ConvertTo2Decimal();
                    }
                    statusTransacao = "3";
                    bruto = liquido;
                    dataDebitoCredito = dataPagamento.ConverteStringParaData("yyyyMMdd");
                }


                // Example: liquido 100.00 and bruto 97.50 give a taxa of 2.50 and, below, a
                // percentage of 2.5. The guard keeps the percentage at 0 when liquido is zero or
                // negative, avoiding a division by zero.
                decimal taxa = liquido - bruto;
                var valorBrutoLocal = bruto;
                decimal taxaPorcentual = (liquido > 0 ? (taxa / liquido) * 100 : 0);
                // When the trailer line gave no payout date, the event date is used. The value
                // applies only to the current record, since it is declared inside the loop.
                if (dataDebitoCredito == DateTime.MinValue)
                {
                    dataDebitoCredito = dataPagamento.ConverteStringParaData("yyyyMMdd");
                }
                // ValorLiquido takes bruto and ValorVenda takes liquido. The company reference
                // fills the NSU, CV, summary and Tid fields, while the PSP reference becomes the
                // transaction id. The installment number is padded to two digits, so 2 becomes
                // "02".
                TransacaoDeCartao transacaoDeCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.Financeiro,
                    AgenciaCredito = agencia?.ToString(),
                    ContaCredito = conta?.ToString(),
                    BancoCredito = banco?.ToString(),
                    TipoDeOperacao = tipoOperacao,
                    Operadora = "019",
                    DataTransacaoCv = dataProcessamento.ConverteStringParaData("yyyyMMdd"),
                    ValorLiquido = valorBrutoLocal,
                    ValorVenda = liquido,
                    NumeroDocNsu = movimento.ReferenciaEmpresa.Trim(),
                    NumeroCv = movimento.ReferenciaEmpresa.Trim(),
                    NumeroDeParcelas = numeroDeParcelas,
                    NumeroDaParacelaRv = numeroDaParcelaAtual.ToString("00"),
                    NumeroRvRo = movimento.LotePagamento.Trim().To<int>(),
                    NumeroFilial = filial,
                    DataRvRo = dataPagamento.ConverteStringParaData("yyyyMMdd"),
                    Bandeira = bandeira,
                    DataProcessamento = dataPagamento.ConverteStringParaData("yyyyMMdd"),
                    DataVencimento = dataPagamento.ConverteStringParaData("yyyyMMdd"),
                    DataDebitoCredito = dataDebitoCredito,
                    TipoDeCaptura = LayoutDeConciliacaoDeCartao.ObterTipoDeCaptura()?.FirstOrDefault()?.Codigo,
                    Produto = produto,
                    MotivoAjuste = string.Empty,
                    TipoDeAjuste = string.Empty,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ReferenciaAdquirente,
                    StatusTransacao = statusTransacao,
                    ValorTaxaDeDesconto = taxa,
                    PercentualTaxaDeDesconto = taxaPorcentual,
                    ResumoId = movimento.ReferenciaEmpresa?.Trim(),
                    Tid = movimento.ReferenciaEmpresa?.Trim(),
                    TransacaoId = movimento.ReferenciaPsp?.Trim(),
                    TipoDeTransacao = movimento.TipoEvento
                };

                // The amount goes to the first-installment field for installment 0 or 1, which
                // covers rows without installment data, and to the later-installments field
                // otherwise.
                if (numeroDaParcelaAtual > 1)
                {
                    transacaoDeCartao.ValorLiquidoDemaisParcelas = bruto;
                }
                else
                {
                    transacaoDeCartao.ValorLiquidoParcela1 = bruto;
                }

                // Transactions accumulate on the ConciliacaoDeCartao shared with the base class.
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }

        }

        /// <summary>
        /// A brand with "boleto" anywhere in its name, in any case, maps to the first layout brand
        /// whose external code contains "boleto". Other brands need a case-insensitive exact match
        /// on the trimmed external code. With no match, the raw trimmed payment method is used as
        /// the brand. The product follows the same lookup but falls back to the trimmed sub-brand.
        /// </summary>
        private string ObterBandairaEProduto(RegistroExtratoPagamentoAdyenV10 movimento, out string produto)
        {
            string bandeira;
            if (movimento.MeioPagamento.ToLower().Contains("boleto"))
            {
                bandeira = LayoutDeConciliacaoDeCartao.ObterBandeiras().FirstOrDefault(x => x.CodigoExterno.ToLower().Contains("boleto"))?.Codigo ?? movimento.MeioPagamento.Trim();
            }
            else
            {
                bandeira = LayoutDeConciliacaoDeCartao.ObterBandeiras().FirstOrDefault(x => x.CodigoExterno.Trim().ToUpper() == movimento.MeioPagamento.Trim().ToUpper())?.Codigo ?? movimento.MeioPagamento.Trim();

            }

            if (movimento.SubBandeira.ToLower().Contains("boleto"))
            {
                produto = LayoutDeConciliacaoDeCartao.ObterBandeiras().FirstOrDefault(x => x.CodigoExterno.ToLower().Contains("boleto"))?.Codigo ?? movimento.SubBandeira.Trim();
            }
            else
            {
                produto = LayoutDeConciliacaoDeCartao.ObterBandeiras().FirstOrDefault(x => x.CodigoExterno.Trim().ToUpper() == movimento.MeioPagamento.Trim().ToUpper())?.Codigo ?? movimento.SubBandeira.Trim();

            }

            return bandeira;
        }

        /// <summary>
        /// Uses only the first trailer record in the list. Because records from all files are
        /// concatenated, the bank data and payout date of the first file's trailer apply to every
        /// row. Keys whose entry is absent are still added, with a null value.
        /// </summary>
        private Dictionary<string, dynamic> ObterDadosBancarioEPagamento(List<dynamic> listaDeRegistrosDoArquivoDeRetorno)
        {
            var registroTrailler = (RegistroTraillerExtratoPagamentoAdyenV10)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(RegistroTraillerExtratoPagamentoAdyenV10));

            Dictionary<string, dynamic> dados = new Dictionary<string, dynamic>();
            if (registroTrailler == null)
                return dados;

            // The trailer line is a comma-separated list of key=value entries. For example, an
            // entry "Bank=001" yields "001" once the prefix is stripped.
            var linhaCabecalho = registroTrailler.LinhaCabecalho?.Split(',').ToList();
            var banco = linhaCabecalho?.FirstOrDefault(x => x.Trim().StartsWith("Bank"))?.Replace("Bank=", "").RemovaSimbolos();
            var agencia = linhaCabecalho?.FirstOrDefault(x => x.Trim().StartsWith("Branch"))?.Replace("Branch=", "").RemovaSimbolos();
            var conta = linhaCabecalho?.FirstOrDefault(x => x.Trim().StartsWith("Account"))?.Replace("Account=", "").RemovaSimbolos();
            // Quotes are removed before the prefix test, so both quoted and unquoted "Payout
            // Date=" entries match. The remaining digits are later parsed as yyyyMMdd.
            var data = linhaCabecalho?.FirstOrDefault(x => x.Trim().Replace("\"", "").StartsWith("Payout Date"))?.Replace("\"", "").Replace("Payout Date", "").Replace("=", "").RemovaSimbolos();

            dados.Add("Banco", banco?.Trim().RemoveCharacter("\"", ""));
            dados.Add("Agencia", agencia?.Trim().RemoveCharacter("\"", ""));
            dados.Add("Conta", conta?.Trim().RemoveCharacter("\"", ""));
            dados.Add("DataPagamento", data?.Trim().RemoveCharacter("\"", "").ConverteStringParaData("yyyyMMdd"));

            return dados;
        }


        /// <summary>
        /// Maps the Adyen event kind to the reconciliation operation. Boleto or debit deposits map
        /// to Boleto, and any kind not listed, including card installment credits, maps to
        /// Credito_Venda.
        /// </summary>
        private TipoDeOperacao ObterTipoOperacao(RegistroExtratoPagamentoAdyenV10 movimento, int parcelas)
        {
            switch (StatusOperacaoAdyen.StatusOperacaoAdyenEnum(movimento.TipoEvento))
            {
                case StatusOperacaoAdyenEnum.Chargeback:
                    return TipoDeOperacao.Chargeback;
                case StatusOperacaoAdyenEnum.ChargebackEstorno:
                    return TipoDeOperacao.Estorno_Chargeback;
                case StatusOperacaoAdyenEnum.EstornoRecusaDoEmissor:
                    return TipoDeOperacao.Estorno_Venda;
                case StatusOperacaoAdyenEnum.TransacaoEstornada:
                case StatusOperacaoAdyenEnum.DebitoEstornoParcela:
                    return TipoDeOperacao.Estorno_Venda;
                case StatusOperacaoAdyenEnum.CreditoDepositoTransacaoBoletoOuDebito:
                    return TipoDeOperacao.Boleto;
                case StatusOperacaoAdyenEnum.CreditoDepositoParcelaCartao:
                default:
                    return TipoDeOperacao.Credito_Venda;
            }
        }
        /// <summary>
        /// The file name combines the contract and operation date, for example
        /// PagamentosV10-{contract}-{yyyyMMdd}.csv. The file time is the local time at conversion,
        /// not a value read from the report.
        /// </summary>
        private void ObtemHeaderDaConciliacao()
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = $"PagamentosV10-{ConciliacaoDeCartao.ContratoAdquirente}-{ConciliacaoDeCartao.DataDeOperacao:yyyyMMdd}.csv";
            ConciliacaoDeCartao.TipoDeConciliacao = TipoDeConciliacao.Pagamento;
            ConciliacaoDeCartao.DataEHoraDoArquivo = DateTime.Now;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.GeraInterfaceDeBaixa;
        }

        /// <summary>
        /// The communicator is shared with ObterRequisicaoDoArquivo, which reconfigures it. Params
        /// and headers are therefore cleared and rebuilt on each call, so no values from an earlier
        /// request leak in. Here the API path is just the contract folder, which returns the
        /// listing of its files.
        /// </summary>
        protected override object ObterDoWebService()
        {
            #region configura e monta parametros da requisição
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
            ComunicadorWebService.WsApi = ConciliacaoDeCartao.ContratoAdquirente + "/";

            ComunicadorWebService.WsParams.Add("WsUsuario", ConciliacaoDeCartao.WsUsuario);
            ComunicadorWebService.WsParams.Add("WsSenha", ConciliacaoDeCartao.WsSenha);
            #endregion Fim configura e monta parametros da requisição

            // The cast assumes the communicator returns a RestSharp response.
            var resposta = (IRestResponse)ComunicadorWebService.ObtenhaResposta();

            var nomesDosArquivos = ObterNomesDosArquivosNaDataOperacao(resposta);

            #region obtem pagamentos

            var listaPagamentos = ObterPagamentos(nomesDosArquivos);

            if (listaPagamentos.Any())
                _listaDeRegistrosDoArquivoDeRetorno.AddRange(listaPagamentos);

            #endregion Fim obtem pagamentos

            // The listing response is returned to the base class, while the parsed records are
            // handed over through the field.
            return resposta;

        }


        /// <summary>
        /// Reads the listing body as text and keeps lines that hold both "href" and ".csv". For a
        /// line like &lt;a href="x.csv"&gt;, skipping two characters past the first '=' drops the
        /// '=' and the opening quote, and cutting at the next quote leaves x.csv. This relies on
        /// the first '=' in the line being the href's.
        /// </summary>
        List<string> ObterNomesDosArquivosNaDataOperacao(IRestResponse resposta)
        {
            var retorno = "";
            using (var memStream = new MemoryStream(resposta.RawBytes))
            {
                using (var reader = new StreamReader(memStream))
                {
                    retorno = reader.ReadToEnd();
                }
            }

            var lista = retorno.Split('\n').ToList();
            var files = lista.Where(x => x.Contains("href") && x.Contains(".csv")).ToList();

            List<string> filesNames = new List<string>();
            files.ForEach(f =>
            {
                string s = f.Substring(f.IndexOf('=', 0) + 2);
                s = s.Substring(0, s.IndexOf('"', 0));
                filesNames.Add(s);
            });

            // Accepts a name carrying the operation date in either the yyyy_MM_dd or the yyyyMMdd
            // form.
            var res = filesNames.Where(x => x.Contains(string.Format("{0:yyyy_MM_dd}", ConciliacaoDeCartao.DataDeOperacao)) || x.Contains(string.Format("{0:yyyyMMdd}", ConciliacaoDeCartao.DataDeOperacao))).ToList();

            return res;
        }

        /// <summary>
        /// Only settlement detail batch reports are downloaded. Any non-OK download throws and
        /// stops the whole run, discarding the records of files read earlier in this call.
        /// </summary>
        List<dynamic> ObterPagamentos(List<string> nomesDosArquivos)
        {
            var nomeEsperado = nomesDosArquivos.Where(x => x.Contains("settlement_detail_report_batch")).ToList();

            if (!nomeEsperado.Any())
                return new List<dynamic>();

            var lista = new List<dynamic>();
            foreach (var item in nomeEsperado)
            {
                var respose = ObterRequisicaoDoArquivo(item);
                if (respose.StatusCode != HttpStatusCode.OK)
                    throw new Exception($"Erro: {respose.StatusCode} - {respose.ErrorMessage}");

                // The selector decides the record class for each line of the file.
                var engine = new MultiRecordEngine(CustomRecordSelectorPagamento, typeof(RegistroHeaderExtratoPagamentoAdyenV10), typeof(RegistroExtratoPagamentoAdyenV10), typeof(RegistroTraillerExtratoPagamentoAdyenV10));

                object[] res;
                using (var memStream = new MemoryStream(respose.RawBytes))
                {
                    using (var reader = new StreamReader(memStream))
                    {
                        res = engine.ReadStream(reader);
                    }
                }

                lista.AddRange(res.ToList());
            }


            return lista.ToList();
        }

        /// <summary>
        /// A line starting with the column header row is a header, a line containing "Payout Date="
        /// is a trailer, and any other line is a detail. The header test comes first, so a header
        /// line that also contains "Payout Date=" is still read as a header.
        /// </summary>
        Type CustomRecordSelectorPagamento(MultiRecordEngine engine, string recordstring)
        {
            if (ValidaHeaderAndTrailerPagamento(recordstring, out Type headerType))
                return headerType;

            if (ValidaDetalhe(recordstring, out Type detalheType))
                return detalheType;

            throw new Exception("Arquivo incompatível com o Layout [" + LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }
        bool ValidaDetalhe(string recordstring, out Type type)
        {
            if (SeForDetalhePagamento(recordstring))
            {
                type = typeof(RegistroExtratoPagamentoAdyenV10);
                return true;
            }
            else
            {
                type = null;
                return false;
            }
        }

        bool ValidaHeaderAndTrailerPagamento(string recordstring, out Type type)
        {
            if (SeForHeaderPagamento(recordstring))
            {
                type = typeof(RegistroHeaderExtratoPagamentoAdyenV10);
                return true;
            }
            else if (SeForTraillerPagamento(recordstring))
            {
                type = typeof(RegistroTraillerExtratoPagamentoAdyenV10);
                return true;
            }
            else
            {
                type = null;
                return false;
            }
        }
        bool SeForHeaderPagamento(string recordstring)
        {
            return recordstring.StartsWith("Company Account,Merchant Account");
        }
        bool SeForDetalhePagamento(string recordstring)
        {
            return !recordstring.StartsWith("Company Account,Merchant Account") && !recordstring.Contains("Payout Date=");
        }
        bool SeForTraillerPagamento(string recordstring)
        {
            return !recordstring.StartsWith("Company Account,Merchant Account") && recordstring.Contains("Payout Date=");
        }

        /// <summary>
        /// Points the shared communicator at one file under the contract folder and returns the raw
        /// response. The caller checks the status code.
        /// </summary>
        RestSharp.IRestResponse ObterRequisicaoDoArquivo(string nomeEsperado)
        {
            #region configura e monta parametros da requisição
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
            ComunicadorWebService.WsApi = ConciliacaoDeCartao.ContratoAdquirente + "/" + nomeEsperado;

            ComunicadorWebService.WsParams.Add("WsUsuario", ConciliacaoDeCartao.WsUsuario);
            ComunicadorWebService.WsParams.Add("WsSenha", ConciliacaoDeCartao.WsSenha);
            #endregion Fim configura e monta parametros da requisição

            var resposta = ComunicadorWebService.ObtenhaResposta();
            var restResponse = (IRestResponse)resposta;

            return restResponse;
        }

        /// <summary>
        /// Returns a new empty object; the requests in this class send the user and password as
        /// parameters on each call.
        /// </summary>
        protected override object ObterToken()
        {
            return new object();
        }
    }
}
