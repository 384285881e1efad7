/*
 * Settles bank collection return occurrences against accounts receivable, with one path for card
 * occurrences and one for slips and PIX. The card path builds a receivable per slip with a card
 * payment line and, unless the slip's document type is 10000, a linked note, then includes it
 * through the SAP receivables store. The slip path first loads installments, SAP documents and
 * manual journal lines for all slips in bulk. Then, for each slip, it builds a fresh occurrence,
 * resolves project, branch, paid value, history and ledger account, and records the receivable
 * inside its own transaction. Both paths write the resulting receivable code back onto each slip.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.BancoCamposDaOcorrencia;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ModalidadesDoBanco;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Conciliacao;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// The optional progress callback receives the current position, the total slip count and a
        /// message, and is invoked with the null-conditional operator, so passing null simply
        /// disables reporting.
        /// </summary>
        public void ProcessarBaixaBoleto(IContaCorrenteCobranca conta, List<BoletoDeCobranca> boletoDeCobrancas, OcorrenciaCobranca ocorrenciaCobranca, ContratoBancario contratoBancario, Action<int, int, string> barraDeProgresso = null)
        {
            if (ocorrenciaCobranca.EhCartao)
            {
                // The card path is handed neither the progress callback nor the current account,
                // so card settlements report no progress.
                ProcessarBaixaCartao(ocorrenciaCobranca, boletoDeCobrancas, contratoBancario);
            }
            else
            {
                var empresaLocal = contratoBancario.EmpresaLocal;

                // One return object is created for the whole batch and passed to every slip's
                // receivable recording, so anything it collects accumulates across slips.
                var retornoCobranca = new RetornoCobranca();
                // Installments and SAP documents are fetched once for the whole list so the
                // per-slip loop only filters these in-memory results.
                var parcelasDosBoletosAgrupados = ObterParcelasDosBoletos(boletoDeCobrancas, barraDeProgresso);
                List<DocumentoDoSap> documentosDoSap = ObterDocumentosDosBoletos(boletoDeCobrancas, parcelasDosBoletosAgrupados, contratoBancario.EmpresaLocal);

                // Only slips whose document type is a manual journal entry contribute ids, so this
                // list, and the lines fetched from it, can be empty.
                List<int> idDocsLcmLinha = boletoDeCobrancas.Where(b => b.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).Select(b => b.DocumentoId).ToList();
                var documentosLcmLinha = _todosOsLancamentoContabilLinhaDoSap.ObterPor(idDocsLcmLinha, null);
                // Installments are written onto the slips only after the SAP documents have been
                // read from the grouped installments.
                PreencherParcelasDosBoletos(boletoDeCobrancas, parcelasDosBoletosAgrupados);

                Bancos.Banco banco = new Bancos.Banco
                {
                    Codigo = contratoBancario.BancoNumero,
                    Nome = contratoBancario.BancoNome,
                    Id = contratoBancario.BancoId
                };

                // The list stays empty unless the contract settles receivables on the return's
                // account; in that case the account lookup returns before searching it.
                var listContasEmpresas = new List<ContaBancariaDaEmpresa>();
                if (contratoBancario.BaixarCrNaContaDoRetorno)
                    listContasEmpresas = _todasAsContasBancariasDaEmpresa.ObterTodas();

                var progressoAtual = 0;
                boletoDeCobrancas.ForEach(boleto =>
                {
                    // Each slip gets its own occurrence derived from the shared one, built with
                    // empty field and modality lists.
                    var ocorrencia =
                        ObterNovaOcorrencia(ocorrenciaCobranca, contratoBancario, new List<BancoCampoDaOcorrencia>(), conta, new List<ModalidadeDoBanco>(), banco);

                    // The closed-installment flag must be set before the date adjustment and the
                    // closed-installment check, which read this occurrence.
                    ocorrencia.ParcelaFechada = ObterSeAParcelaEstaFechada(boleto, contratoBancario);
                    ocorrencia.ParceiroCodigo = boleto.ParceiroCodigo;
                    ocorrencia.ParceiroNome = boleto.ParceiroNome;
                    AtualizarDataOcorrenciaParaOProximoDiaUtilSeNecessario(ocorrencia, contratoBancario);
                    GerarExcessaoParaParcelasFechadasCasoNecessario(contratoBancario, new List<RetornoCobrancaOcorrencia> { ocorrencia });

                    var tipoDoBoleto = boleto.ModalidadeEnum == ModalidadeDeBoletoEnum.Pix ? "PIX" : "Boleto";
                    // Yields null when no local company matches the slip's company id; that null
                    // is passed on to the project, branch and recording helpers.
                    var empresaLocalParaContabilizar = _empresasLocal.FirstOrDefault(x => x.Codigo == boleto.EmpresaId);
                    var projeto = ObterCodigoDoProjeto(empresaLocalParaContabilizar, boleto, contratoBancario, documentosDoSap, false);
                    var filialId = ObterFilialId(empresaLocal, empresaLocalParaContabilizar);
                    var valorPago = ObterValorPago(ocorrencia, boleto, contratoBancario);
                    var mensagem = $"Realizando Liquidação do Contas à Receber do {tipoDoBoleto} de Nosso Número [{boleto.NossoNumero}]";
                    barraDeProgresso?.Invoke(progressoAtual, boletoDeCobrancas.Count, mensagem);

                    var contaContabilBaixa = contratoBancario.ContaContabil;
                    // Passing true makes the lookup obey the BaixarCrNaContaDoRetorno switch
                    // rather than the journal-entry switch.
                    contaContabilBaixa = ObterContaContabilBancoEmpresa(contaContabilBaixa, contratoBancario, listContasEmpresas, ocorrencia, true);

                    // A non-empty daily history on the occurrence is used verbatim; only an empty
                    // one triggers building a history from the slip and documents.
                    var historico = !string.IsNullOrEmpty(ocorrenciaCobranca.HistoricoDiario) ? ocorrenciaCobranca.HistoricoDiario : ObterHistoricoParaLancamento(ocorrenciaCobranca.HistoricoDiario, boleto, contratoBancario, documentosDoSap, null);
                    var parcelasDoBoleto = ObterParcelasDoBoleto(boleto, parcelasDosBoletosAgrupados);

                    // Each slip is recorded in its own transaction, and Complete runs only after
                    // the receivable code is stored on the slip. An exception leaves this slip's
                    // transaction uncompleted and escapes ForEach, so later slips are not
                    // processed while earlier ones are already completed.
                    using (var transacao = _controleDeTransacao.Crie())
                    {
                        var codAfterPaymentTransaction = PrepararEGravarContasAReceber(empresaLocalParaContabilizar, contaContabilBaixa,
                            retornoCobranca,
                            ocorrencia,
                            boleto,
                            historico,
                            projeto,
                            valorPago,
                            parcelasDoBoleto,
                            contratoBancario,
                            filialId, documentosDoSap, documentosLcmLinha);
                        boleto.CodigoDoContasReceber = codAfterPaymentTransaction;

                        transacao.Complete();
                    }
                });
            }
        }

        /// <summary>
        /// Returns the ledger account to post to. The flag selects which contract switch applies:
        /// BaixarCrNaContaDoRetorno when true, ContabilizarPelaContaBancariaDoRetorno otherwise.
        /// With that switch off, the given account comes back unchanged. Otherwise a company bank
        /// account with the occurrence's bank code and a matching account number is required, and
        /// its ledger account is returned. For example, "0012345-6" splits on "-" and trims leading
        /// zeros to "12345", which matches an occurrence account of "12345".
        /// </summary>
        private static string ObterContaContabilBancoEmpresa(string contaContabilDeBaixa, ContratoBancario contratoBancario, List<ContaBancariaDaEmpresa> listContasEmpresas, RetornoCobrancaOcorrencia ocorrencia, bool processoBaixarCr = false)
        {
            if (processoBaixarCr)
            {
                if (!contratoBancario.BaixarCrNaContaDoRetorno)
                    return contaContabilDeBaixa;
            }
            else
            {
                if (!contratoBancario.ContabilizarPelaContaBancariaDoRetorno)
                    return contaContabilDeBaixa;
            }

            var contaBancariaOcorrencia = ocorrencia.ContaBancaria;

            // The second search repeats the first one's conditions and adds a match on account
            // number plus check digit, so it only finds accounts the first pass missed through
            // that case.
            var contaBancaria = listContasEmpresas.FirstOrDefault(c => c.CodigoDoBanco == ocorrencia.Banco
                                                                && (
                                                                    c.NumeroDaConta.NoSimbols() == contaBancariaOcorrencia ||
                                                                    c.NumeroDaConta.NoSimbols().TrimStart('0') == contaBancariaOcorrencia.NoSimbols().TrimStart('0') ||
                                                                    c.NumeroDaConta?.Split('-')[0].TrimStart('0') == contaBancariaOcorrencia?.Split('-')[0].TrimStart('0')
                                                                    )
                                                              )

                              ?? listContasEmpresas.FirstOrDefault(c => c.CodigoDoBanco == ocorrencia.Banco
                                                                && (
                                                                    c.NumeroDaConta.NoSimbols() == contaBancariaOcorrencia ||
                                                                    c.NumeroDaConta.NoSimbols() + c.DigitoVerificadoDaConta == contaBancariaOcorrencia ||
                                                                    c.NumeroDaConta.NoSimbols().TrimStart('0') == contaBancariaOcorrencia.NoSimbols().TrimStart('0') ||
                                                                    c.NumeroDaConta?.Split('-')[0].TrimStart('0') == contaBancariaOcorrencia?.Split('-')[0].TrimStart('0')
                                                                    )
                                                              );

            if (contaBancaria != null)
                return contaBancaria.ContaContabil;

            // The message suffix tells which process failed to find the account, and the thrown
            // exception aborts the caller's current slip.
            var msgComplemento = processoBaixarCr ? " para contabilizar o contas a receber!" : " para o lançamento contábil";
            throw new Exception($"Conta bancaria [{contaBancariaOcorrencia}] não encontrada para o banco [{ocorrencia.Banco}] {msgComplemento}");
        }

        /// <summary>
        /// Settles card occurrences. Each slip gets one receivable that uses the contract's project
        /// and ledger account rather than per-slip values, with dates parsed from the occurrence's
        /// strings.
        /// </summary>
        private void ProcessarBaixaCartao(OcorrenciaCobranca ocorrenciaCobranca, List<BoletoDeCobranca> boletos, ContratoBancario contrato)
        {
            var empresaLocal = contrato.EmpresaLocal;

            boletos.ForEach(boleto =>
            {
                var empresaLocalParaContabilizar = _empresasLocal.FirstOrDefault(x => x.Codigo == boleto.EmpresaId);
                var filialId = ObterFilialId(empresaLocal, empresaLocalParaContabilizar);

                var contaReceber = new ContaReceber
                {
                    DocNumero = boleto.DocumentoId,
                    TipoDocumento = boleto.TipoDeDocumento,
                    DataDocumento = ocorrenciaCobranca.DataCredito.ConverteStringParaData(),
                    DataLancamento = ocorrenciaCobranca.DataOcorrencia.ConverteStringParaData(),
                    DataVencimento = ocorrenciaCobranca.DataVencimentoTitulo.ConverteStringParaData(),
                    FilialCodigo = filialId,
                    Projeto = contrato.Projeto,
                    ContaContabil = contrato.ContaContabil,
                    TipoObjeto = ContaReceberTipoEnum.ContaReceberCliente,
                    ParceiroCodigo = boleto.ParceiroCodigo,
                    ParceiroNome = boleto.ParceiroNome,
                    BoletoNumero = boleto.NumeroDeControle.To<int>(),
                    ObservacaoDiario = ocorrenciaCobranca.HistoricoDiario,
                };
                var contaReceberCartao = new ContaReceberCartao
                {
                    CartaoId = (contrato.ParametrosApi?.FirstOrDefault(p => p.Nome == "ID DO CARTAO")?.Valor ?? "0").To<int>(),
                    Comprovante = ocorrenciaCobranca.OcorrenciaCobrancaCartao.Comprovante,
                    ContaContabil = contrato.ContaContabil,
                    MeioCaptura = TipoRecebimentoCartaoEnum.Regular,
                    NumeroDoCartao = ocorrenciaCobranca.OcorrenciaCobrancaCartao.NumeroDoCartao,
                    DataTransacao = ocorrenciaCobranca.DataCredito.ConverteStringParaData(),
                    GerarComprovantes = true,
                    Parcelas = boleto.ParcelamentoCartao,
                    ValidadeCartao = ocorrenciaCobranca.OcorrenciaCobrancaCartao.ValidadeCartao.ConverteStringParaData("MM/yy"),
                    ValorRecebido = Math.Round(ocorrenciaCobranca.ValorCredito, 2),
                    ValorParcela1 = Math.Round(ocorrenciaCobranca.ValorCredito, 2),
                    MeioDePagamentoId = ocorrenciaCobranca.OcorrenciaCobrancaCartao.IdMetodoPagamentoCartao
                };
                contaReceber.CartoesCredito.Add(contaReceberCartao);

                // Slips with document type 10000 get no note, so their receivable carries only the
                // card payment.
                if (boleto.TipoDeDocumento != 10000)
                {
                    var contaReceberNota = new ContaReceberNota
                    {
                        DocumentoId = boleto.DocumentoId,
                        TipoDocumento = boleto.TipoDeDocumento,
                        ParcelaId = boleto.ParcelaId,
                        ValorPago = ocorrenciaCobranca.ValorCredito,
                        ValorTotal = ocorrenciaCobranca.OcorrenciaCobrancaCartao.ValorTotalTransacao,
                        ValorDesconto = ocorrenciaCobranca.ValorDesconto
                    };

                    contaReceber.Notas.Add(contaReceberNota);
                }
                // Unlike the slip path, the include is not wrapped in a transaction here.
                _todosOsContasAReceberDoSap.Incluir(contaReceber, null);
                // DocNumero is read after the include, so any value the include assigns is what
                // reaches the slip; otherwise it is the slip's document id set above.
                var codAfterPaymentTransaction = contaReceber.DocNumero;
                boleto.CodigoDoContasReceber = codAfterPaymentTransaction;
                // Only the card path stamps the payment date, taking it from the occurrence date
                // parsed into the receivable.
                boleto.DataDoPagamento = contaReceber.DataLancamento;
            });
        }

        /// <summary>
        /// Service runs are labelled "SERVICO - " followed by the machine name; interactive runs
        /// use the connected user's name.
        /// </summary>
        private string ObterUsuarioDoProcesso()
        {
            return ChamadoPeloServico ? $"SERVICO - {_informacoesAmbiente.NomeMaquina}" : _usuarioConectado.UserName;
        }
    }
}
