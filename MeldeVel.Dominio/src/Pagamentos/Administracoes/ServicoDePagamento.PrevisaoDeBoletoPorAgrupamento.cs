/*
 * Builds one payment forecast (Boleto) from a list of installments and records whether it passed
 * validation, without throwing. The grouping method takes the supplier, branch, barcode and
 * typeable line from the first installment, may swap in the branch's default contract, and derives
 * the due date, amount and bank payment form. It then copies the final boleto values into a
 * MeioDePagamentoBoleto, validates it, and writes any failure text to LogValidacao. The two public
 * helpers add messages to LogValidacao, separated by ", ", and clear BoletoEhValido. The grouping
 * method calls the contract helper last and appends the boleto to the caller's collection.
 */
namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    using MeldeVel.Dominio.Comum;
    using MeldeVel.Dominio.DetalhesDaEmpresas;
    using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
    using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
    using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
    using MeldeVel.Dominio.Pagamentos.Bancos;
    using MeldeVel.Dominio.Pagamentos.Contratos;
    using MeldeVel.Dominio.Pagamentos.Parametros;
    using MeldeVel.Dominio.Pagamentos.Parcelas;
    using MeldeVel.Dominio.Parceiros;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MeldeVel.Dominio.Arquivos;
    using MeldeVel.Dominio.Filiais;

    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Fills a single Boleto for all given installments and adds it to
        /// listaDePrevisaoDePagamento. When the batch parameter asks for it, the contratoBancario
        /// argument is replaced by the branch default.
        /// </summary>
        private void ObterPrevisaoDePagamentoBoletoAgrupamentoDeParcela(List<Parcela> parcelas, ParametroParaBoletoEmLote parametroParaBoletoEmLote, MeldeVel.Dominio.Pagamentos.Contratos.ContratoBancarioDePagamento contratoBancario, ICollection<Boleto> listaDePrevisaoDePagamento, ParceiroContato contatoBeneficiario = null, ConfiguracaoDeBanco configuracaoDeBanco = null, List<ContratoBancarioDePagamento> contratosPadroesDasFiliais = null)
        {
            var todasAsFiliais = _todasAsFiliais.ObterTodas();
            var primeiraParcela = parcelas.FirstOrDefault();
            var codigoFornecedor = primeiraParcela?.CodigoFornecedor;
            var fornecedore = _todosOsParceiros.ObterPor(codigoFornecedor);
            // With multiple branches turned off, the first registered branch is used whatever
            // branch code the installment carries.
            var filialDaParcela = !_detalheDaEmpresa.MultiplasFiliaisAtivada
                ? todasAsFiliais.FirstOrDefault()
                : todasAsFiliais.FirstOrDefault(f => f.Codigo == primeiraParcela?.CodigoDaFilial);

            if (parametroParaBoletoEmLote.PagarNoContratoPadraoDaFilial)
            {
                // If no default contract matches the branch, an empty contract is used instead of
                // null. Its Codigo becomes CodigoDoContrato, which the contract check near the end
                // tests against zero.
                contratoBancario = contratosPadroesDasFiliais?.FirstOrDefault(x => x.CodigoDaFilial == primeiraParcela?.CodigoDaFilial) ?? new();
            }

            // This sum is the boleto amount only when the barcode or typeable line carries no
            // value of its own.
            var valorTotal = parcelas.Sum(p => p.TotalDoPagamento);
            LinhaDigitavelDoBoleto linhaDigitavelDoBoleto;

            // A barcode takes precedence, and the typeable line is generated from it. Without a
            // barcode, only the first installment's typeable line is used.
            if (!string.IsNullOrEmpty(primeiraParcela?.CodigoDeBarras))
            {
                linhaDigitavelDoBoleto = new LinhaDigitavelDoBoleto { CodigoDeBarras = primeiraParcela.CodigoDeBarras };
                linhaDigitavelDoBoleto.GeraLinhaDigitavel();
            }
            else
            {
                linhaDigitavelDoBoleto = new LinhaDigitavelDoBoleto { LinhaDigitavel = primeiraParcela?.LinhaDigitavel };
            }

            // The latest due date among the installments is the fallback. When the list is empty
            // it falls back to today.
            var parcelaDeMaiorVencimento = parcelas.OrderByDescending(x => x.DataVencimento).FirstOrDefault();

            var dataDeVencimento = parcelaDeMaiorVencimento?.DataVencimento ?? DateTime.Today;
            // A due date encoded in the line overrides the installments' dates.
            dataDeVencimento = linhaDigitavelDoBoleto.BoletoTemVencimento ? linhaDigitavelDoBoleto.DataDeVencimento : dataDeVencimento;

            // Bank boletos and collection boletos map to their own payment types, and every other
            // boleto type is treated as a tax payment.
            var tipoMeioPagamento =
                linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoBancario ? TiposDeMeioPagamento.BoletoBancario :
                linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoDeArrecadacao ? TiposDeMeioPagamento.BoletoDeArrecadacao :
                TiposDeMeioPagamento.PagamentoDeTributo;

            if (tipoMeioPagamento == TiposDeMeioPagamento.BoletoDeArrecadacao)
            {
                // For collection boletos, a MinValue date read from the line falls back to the
                // latest installment date, or today.
                if (dataDeVencimento == DateTime.MinValue)
                {
                    dataDeVencimento = parcelaDeMaiorVencimento?.DataVencimento ?? DateTime.Today;
                }
            }

            // The business-day date serves as DueDate and, when
            // SugerirVencimentoComoDataDePagamento is set, also as the payment date.
            var dataDeVencimentoDiaUtil = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(dataDeVencimento);

            // CodigoBanco comes from the line and BPBankCod from the contract. They are compared
            // further down to detect a third-party boleto.
            var boleto = new Boleto
            {
                CodigoBanco = linhaDigitavelDoBoleto.CodigoDoBanco ?? "",
                BPBankCod = contratoBancario?.CodigoDoBanco,
                CardCode = fornecedore.Codigo,
                CardName = fornecedore.RazaoSocial,
                CodigoDoContrato = contratoBancario?.Codigo ?? 0,
                TipoBoleto = ((int)linhaDigitavelDoBoleto.TipoDeBoleto).ToString(),
                SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.Gerado),
                TipoMeioPagamentoEnum = tipoMeioPagamento,
                TipoMeioPagamento = (int)tipoMeioPagamento,
                SegmentoDoBoleto = (int)linhaDigitavelDoBoleto.SegmentoDoBoleto,
                TipoTransfEnum = TiposDeTransferenciaEnum.Nenhum,
                DueDate = dataDeVencimentoDiaUtil,
                CodigoBarras = linhaDigitavelDoBoleto.CodigoDeBarras,
                LinhaDigitavel = linhaDigitavelDoBoleto.LinhaDigitavel,
                PmntDate = parametroParaBoletoEmLote.SugerirVencimentoComoDataDePagamento ? dataDeVencimentoDiaUtil : parametroParaBoletoEmLote.DataDoPagamento,
                BeneficiarioDePagamento = contatoBeneficiario?.Codigo ?? 0,
                CnpjContribuinte = ObterCnpjDoContribuinte(filialDaParcela),
                Contrato = contratoBancario,
                ConfiguracaoDeBanco = configuracaoDeBanco,
                ItemDeFormulario = parametroParaBoletoEmLote.ItemDeFormulario
            };

            // The first installment with a positive form item overrides the item taken from the
            // batch parameter.
            var parcelaComItemFormulario = parcelas.FirstOrDefault(x => x.ItemDeFormulario > 0);
            if (parcelaComItemFormulario != null)
            {
                boleto.ItemDeFormulario = parcelaComItemFormulario.ItemDeFormulario;
            }

            var parcelaComCodigoReceita = parcelas.FirstOrDefault(x => !String.IsNullOrEmpty(x.CodigoDaReceita));
            if (parcelaComCodigoReceita != null)
            {
                boleto.CodigoDaReceita = parcelaComCodigoReceita.CodigoDaReceita;
            }

            var parcelaComCodigoFgts = parcelas.FirstOrDefault(x => !string.IsNullOrEmpty(x.IdentificadorFgts));
            if (parcelaComCodigoFgts != null)
            {
                boleto.IdentificadorFgts = parcelaComCodigoFgts.IdentificadorFgts;
            }

            var parcelaPossuiNf = parcelas.FirstOrDefault(x => x.NumeroNota > 0);
            // Invoice data is copied only when the contract generates segment F and the document
            // is not a manual accounting entry. The data comes from the first installment with a
            // positive invoice number.
            if (parcelaPossuiNf != null && contratoBancario.GerarSegmentoF && parcelaPossuiNf.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
            {
                boleto.DataReferenciaNota = parcelaPossuiNf.DataDocumento;
                boleto.NumeroDaNota = parcelaPossuiNf.NumeroNota.ToString();
                boleto.NumeroParcelaNotificacao = parcelaPossuiNf.NumeroDaParcela.ToString();
                boleto.SerieStr = parcelaPossuiNf.SerieStr;
            }

            // Example: a line encoding 150.00 gives BoeSum 150.00. A line with no value and
            // installments of 100 and 50 also gives 150.
            boleto.BoeSum = linhaDigitavelDoBoleto.BoletoTemValor ? linhaDigitavelDoBoleto.ValorDoBoleto : valorTotal;
            var ocorrenciaRegra = ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento, "Inclusão de Pagamento no SAP");
            boleto.ListaDeOcorrenciasDoPagamento.Add(ocorrenciaRegra);
            // Runs before the check below, which reads FormaDePagamentoBanco.
            ObterFormaDePagamentoBancoTransferenciaEmLote(boleto);

            if (boleto.FormaDePagamentoBanco == (int)TiposDeFormaDePagamentoBancoEnum.Boleto)
            {
                // A boleto payment form whose line bank differs from the contract bank, for
                // example "111" against "222", becomes a third-party boleto.
                if (boleto.CodigoBanco != boleto.BPBankCod)
                {
                    boleto.FormaDePagamentoBanco = (int)TiposDeFormaDePagamentoBancoEnum.BoletoDeTerceiro;
                }
            }

            boleto.IncluirParcela(parcelas.ToArray());
            boleto.CreateDate = _dataDoServidor.DataAgora();
            // Sets the business-day due date again after the installments are attached.
            boleto.DueDate = dataDeVencimentoDiaUtil;

            // Government-segment collection boletos take their payment form from the first
            // installment's tax type. If any installment is GPS, the form becomes GPS and DueDate
            // becomes the first installment's own due date, with no business-day adjustment.
            if (linhaDigitavelDoBoleto.TipoDeBoleto == TiposDeMeioDePagamentoBoleto.BoletoDeArrecadacao && linhaDigitavelDoBoleto.SegmentoDoBoleto == TipoSegmentoDeBoletoEnum.OrgaosGovernamentais)
            {
                var codigosDeTributos = parcelas.Where(c => c.TipoImposto == (int)Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Gps).Select(c => c.TipoImposto);

                if (primeiraParcela != null) boleto.FormaDePagamentoBanco = primeiraParcela.TipoImposto;

                if (codigosDeTributos.Any())
                {
                    boleto.FormaDePagamentoBanco = (int)Infra.Arquivos.Pagamento.Enums.EnumModalidadesDePagamentoGenerico.Gps;
                    boleto.DueDate = primeiraParcela.DataVencimento;
                }
            }

            // Every field mirrors the boleto after all the adjustments above, so the validator
            // checks the final values. The payment date repeats the PmntDate rule.
            var meioDePagamento = new MeioDePagamentoBoleto(new ValidadorDeMeioDePagamentoBoleto(_todosOsPagamento, _todosContratos, _servicoVencimentoDiaUtil))
            {
                CodigoDoBanco = boleto.CodigoBanco,
                CodigoDoContrato = boleto.CodigoDoContrato,
                FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)boleto.FormaDePagamentoBanco,
                DataDePagamento = parametroParaBoletoEmLote.SugerirVencimentoComoDataDePagamento ? boleto.PmntDate : parametroParaBoletoEmLote.DataDoPagamento,
                SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)boleto.SegmentoDoBoleto,
                TipoDoBoleto = Convert.ToInt32(boleto.TipoBoleto),
                TotalDoPagamento = boleto.BoeSum,
                TipoDePagamentoBanco = boleto.TipoDePagamentoBanco,
                RestrigirProjeto = parametroParaBoletoEmLote.RestringirProjeto,
                Projeto = parametroParaBoletoEmLote.Projeto,
                ItemDeFormulario = boleto.ItemDeFormulario,
                CodigoBarras = linhaDigitavelDoBoleto.CodigoDeBarras,
                LinhaDigitavel = linhaDigitavelDoBoleto.LinhaDigitavel,
                BoletoSemValor = !linhaDigitavelDoBoleto.BoletoTemValor,
                Vencimento = boleto.DueDate,
                TipoDePagamento = boleto.TipoMeioPagamentoEnum,
                BeneficiarioDePagamento = contatoBeneficiario?.Codigo ?? 0,
                CnpjContribuinte = boleto.CnpjContribuinte,
                Contrato = contratoBancario,
                CodigoDaReceita = boleto.CodigoDaReceita,
                IdentificadorFgts = boleto.IdentificadorFgts
            };

            // The boleto starts out valid with an empty log. Each failure below marks it invalid
            // and rewrites or extends the log.
            boleto.BoletoEhValido = true;
            boleto.LogValidacao = "";

            if (_parametrosPagamento is { SugerirObservacaoDoumentoNaPrevisao: true })
            {
                // Distinct non-empty notes are joined, so notes "A", "B", "A" give "A, B". The
                // boleto and the payment means get the same text.
                var observacao = string.Join(", ", parcelas.Where(x => !String.IsNullOrEmpty(x.Observacao)).GroupBy(x => x.Observacao).Select(x => x.Key));
                boleto.Observacao = observacao;
                meioDePagamento.Observacao = observacao;
            }

            if (_parametrosPagamento is { SugerirDescontoPorInstrucao: true })
                meioDePagamento.DescontoPorInstrucao = boleto.DescontoPorInstrucao = boleto.Parcelas.Sum(c => c.ValorDoDesconto) > 0;

            // A failure in either validation is caught. The message loses its "Validation failed:
            // " prefix and its line breaks, so the log stays on one line.
            try
            {
                ValidarValorDasParcelasDoBoleto(parcelas.ToList(), meioDePagamento);
                meioDePagamento.ValidateAndThrow();
            }
            catch (Exception e)
            {
                boleto.BoletoEhValido = false;
                boleto.LogValidacao = e.Message.Replace("Validation failed: ", "").Replace("\n", " ").Replace("\r", " ");
            }

            // An invalid line replaces any earlier log text rather than adding to it.
            if (!linhaDigitavelDoBoleto.LinhaEhValida)
            {
                boleto.LogValidacao = "Código de Barras inválido!";
                boleto.BoletoEhValido = false;
            }

            // Runs after the other checks so that its message is appended to theirs. Only then are
            // the payment means linked and the boleto added to the list.
            ValidarEPreencherLogParaContratoPadraoFilial(parametroParaBoletoEmLote.PagarNoContratoPadraoDaFilial, boleto);
            boleto.VinculeMeioDePagamento(meioDePagamento);
            listaDePrevisaoDePagamento.Add(boleto);
        }

        /// <summary>
        /// Acts only when the branch default contract was requested and the resulting contract code
        /// is zero. It appends its message to any existing log and marks the forecast invalid.
        /// </summary>
        public void ValidarEPreencherLogParaContratoPadraoFilial(bool pagarNoContratoPadraoDaFilial, Boleto previsao)
        {
            if (previsao.CodigoDoContrato != 0 || !pagarNoContratoPadraoDaFilial) return;
            previsao.LogValidacao = string.IsNullOrEmpty(previsao.LogValidacao) ? "Não existe contrato bancário paradrão para a filial " : previsao.LogValidacao + ", Não existe contrato bancário paradrão para a filial "; ;
            previsao.BoletoEhValido = false;
        }

        /// <summary>
        /// Makes two independent checks, so both messages can pile up, as in "X, Código da Receita
        /// não preenchido, Data Referencia não preenchida". A MinValue DataReferencia counts as not
        /// filled.
        /// </summary>
        public void ValidarEPreencherLogParaTributoSemCodigoDeBarras(Boleto previsao)
        {
            if (string.IsNullOrEmpty(previsao.CodigoDaReceita))
            {
                previsao.LogValidacao = string.IsNullOrEmpty(previsao.LogValidacao) ? "Código da Receita não preenchido" : previsao.LogValidacao + ", Código da Receita não preenchido"; ;
                previsao.BoletoEhValido = false;
            }

            if (previsao.DataReferencia != DateTime.MinValue) return;
            previsao.LogValidacao = string.IsNullOrEmpty(previsao.LogValidacao) ? "Data Referencia não preenchida" : previsao.LogValidacao + ", Data Referencia não preenchida"; ;
            previsao.BoletoEhValido = false;
        }
    }
}
