/*
 * Turns a group of installments into one PIX QR code payment forecast, stored as a Boleto and
 * added to a caller-supplied collection. The first installment supplies the supplier, branch and
 * QR code text. The latest-due installment supplies the due date, and the bank contract may be
 * replaced by the branch default. A MeioDePagamentoPixQrCode mirroring the boleto is validated,
 * and failures are written into the boleto's BoletoEhValido and LogValidacao rather than thrown.
 * The remaining members format the contributor's registration, guard boleto situation changes, map
 * payment selections to client transfers, save transfer occurrences, list contributor registration
 * types and convert boletos and transfers into PagamentoSelecao for online processing.
 */
using FluentValidation;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;


namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Returns nothing: the built boleto is appended to listaDePrevisaoDePagamento, even when
        /// invalid. The contratoBancario argument is only the starting contract and may be swapped
        /// for the branch default before any field is filled.
        /// </summary>
        private void ObterPrevisaoDePagamentoPixQrCodeAgrupamentoDeParcela(List<Parcela> parcelas, ParametroParaPixQrCodeEmLote parametroParaPixQrCodeEmLote, ContratoBancarioDePagamento contratoBancario, ICollection<Boleto> listaDePrevisaoDePagamento, ParceiroContato contatoBeneficiario = null, List<ContratoBancarioDePagamento> contratosPadroesDasFiliais = null)
        {
            var todasAsFiliais = _todasAsFiliais.ObterTodas();

            // Supplier, branch and QR code text are read from the first installment only; the
            // other installments are not consulted for these.
            var primeiraParcela = parcelas.FirstOrDefault();
            var codigoFornecedor = primeiraParcela?.CodigoFornecedor;

            var fornecedor = _todosOsParceiros.ObterPor(codigoFornecedor);

            // With multiple branches disabled, the first registered branch is the contributor,
            // whatever branch the installment names.
            var filialContribuinte = _detalheDaEmpresa.MultiplasFiliaisAtivada ? todasAsFiliais.FirstOrDefault(f => f.Codigo == primeiraParcela?.CodigoDaFilial) : todasAsFiliais.FirstOrDefault();

            // Sum of every installment's TotalDoPagamento; it becomes the boleto amount only when
            // the QR code is valid and carries no value of its own.
            var decimalTotalDoPagamento = parcelas.Sum(p => p.TotalDoPagamento);

            if (parametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial)
            {
                // The branch default is matched on the first installment's branch; when none
                // matches, an empty contract object replaces it instead of null, so later reads of
                // CodigoDoBanco, Codigo and GerarSegmentoF still run.
                contratoBancario = (contratosPadroesDasFiliais?.FirstOrDefault(x => x.CodigoDaFilial == primeiraParcela?.CodigoDaFilial) ?? new ContratoBancarioDePagamento());
            }

            PixQrCode pix;
            // Both paths call PreencherPix, so an empty QR text still yields a parsed PixQrCode;
            // its EhValido is checked after validation below.
            if (!string.IsNullOrEmpty(primeiraParcela?.QrCodePix))
            {
                pix = new PixQrCode(primeiraParcela.QrCodePix);
                pix.PreencherPix();
            }
            else
            {
                pix = new PixQrCode(string.Empty);
                pix.PreencherPix();
            }

            // The installment with the latest due date drives the dates. For example, with due
            // dates on the 5th and the 20th, the 20th is used.
            var parcela = parcelas.OrderByDescending(x => x.DataVencimento).FirstOrDefault();
            var dataDoPagamento = parcela == null || parcela.DataPagamento == DateTime.MinValue ? DateTime.Today : parcela.DataPagamento;
            dataDoPagamento = pix.TemVencimento ? pix.DataDeVencimento : dataDoPagamento;

            // Moves the latest installment's due date to the next business day; this value feeds
            // DueDate and, when the batch asks for it, the payment date.
            var proximoVencimento = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(parcela.DataVencimento);

            // CodigoBanco holds the QR code issuer's bank while BPBankCod holds the contract's
            // bank. BoeSum uses the QR code's own value when it has one or is invalid; otherwise
            // it uses the installment sum, so a QR code without a value over installments of 100
            // and 250 gives 350.
            var boleto = new Boleto
            {
                CodigoBanco = pix.CodigoDoBanco ?? "",
                BPBankCod = contratoBancario.CodigoDoBanco,
                CardCode = fornecedor.Codigo,
                CardName = fornecedor.RazaoSocial,
                CodigoDoContrato = contratoBancario.Codigo,
                SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.Gerado),
                TipoMeioPagamentoEnum = TiposDeMeioPagamento.PixQrCode,
                TipoMeioPagamento = Convert.ToInt32(TiposDeMeioPagamento.PixQrCode),
                TipoTransfEnum = TiposDeTransferenciaEnum.Nenhum,
                TipoBoleto = ((int)TiposDeMeioDePagamentoBoleto.NaoDefinido).To<int>().ToString(),
                DueDate = proximoVencimento,
                QrCodePix = pix.QrCode ?? "",
                LinkUrlPix = pix.LinkUrlPix?.Trim() ?? pix.RecebedorChavePix?.Trim() ?? "",
                TxIdPix = pix.TxId,
                PmntDate = parametroParaPixQrCodeEmLote.SugerirVencimentoComoDataDePagamento ? proximoVencimento : parametroParaPixQrCodeEmLote.DataDoPagamento,
                BeneficiarioDePagamento = contatoBeneficiario?.Codigo ?? 0,
                CnpjContribuinte = ObterCnpjDoContribuinte(filialContribuinte),
                BoeSum = pix.PixTemValor || !pix.EhValido ? pix.Valor : decimalTotalDoPagamento,
                Contrato = contratoBancario,
                ItemDeFormulario = parametroParaPixQrCodeEmLote.ItemDeFormulario
            };

            // The first installment with a positive form item overrides the form item taken from
            // the batch parameter.
            boleto.ItemDeFormulario = parcelas.FirstOrDefault(x => x.ItemDeFormulario > 0m)?.ItemDeFormulario ?? boleto.ItemDeFormulario;

            // Each new forecast starts with one creation occurrence attached.
            var ocorrencia = ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento, "Inclusão de Pagamento no SAP");
            boleto.ListaDeOcorrenciasDoPagamento.Add(ocorrencia);

            // A QR code issued by a bank other than the batch contract's bank is marked as a PIX
            // STR transaction; an empty bank code or the same bank gives Outros. The comparison
            // uses the contract chosen above, which may be the branch default.
            var formaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)(!string.IsNullOrEmpty(pix.CodigoDoBanco) && pix.CodigoDoBanco != contratoBancario.CodigoDoBanco ? Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.PixStrTransacao) : Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.Outros));
            boleto.FormaDePagamentoBanco = (int)formaDePagamentoBanco;

            // Note data is copied only when the contract generates segment F and the note-bearing
            // installment is not a manual accounting entry. It comes from the first installment
            // with a positive note number.
            var parcelaComNumeroDeNota = parcelas.FirstOrDefault(x => x.NumeroNota > 0m);
            if (parcelaComNumeroDeNota != null && contratoBancario.GerarSegmentoF && parcelaComNumeroDeNota.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
            {
                boleto.DataReferenciaNota = parcelaComNumeroDeNota.DataDocumento;
                boleto.NumeroDaNota = parcelaComNumeroDeNota.NumeroNota.ToString();
                boleto.NumeroParcelaNotificacao = parcelaComNumeroDeNota.NumeroDaParcela.ToString();
                boleto.SerieStr = parcelaComNumeroDeNota.SerieStr;
            }

            // DueDate is assigned again after the installments are attached, so the
            // next-business-day date is the boleto's final due date.
            boleto.IncluirParcela(parcelas.ToArray());
            boleto.CreateDate = _dataDoServidor.DataAgora();
            boleto.DueDate = proximoVencimento;

            // Validation runs against this payment medium, not the boleto. Its fields copy the
            // boleto's values, except the payment date, which is recomputed from the batch
            // parameter the same way as PmntDate.
            var meioDePagamentoPixQrCode = new MeioDePagamentoPixQrCode(new ValidadorDeMeioDePagamentoPixQrCode(_detalhesDaEmpresa, _todosOsDetalhesDoFeriado, _todosOsPagamento, _todosContratos))
            {
                CodigoDoBanco = boleto.CodigoBanco,
                CodigoDoContrato = boleto.CodigoDoContrato,
                DataDePagamento = parametroParaPixQrCodeEmLote.SugerirVencimentoComoDataDePagamento ? boleto.PmntDate : parametroParaPixQrCodeEmLote.DataDoPagamento,
                TotalDoPagamento = boleto.BoeSum,
                TipoDePagamentoBanco = boleto.TipoDePagamentoBanco,
                FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)boleto.FormaDePagamentoBanco,
                RestrigirProjeto = parametroParaPixQrCodeEmLote.RestringirProjeto,
                Projeto = parametroParaPixQrCodeEmLote.Projeto,
                ItemDeFormulario = boleto.ItemDeFormulario,
                QrCodePix = pix.QrCode ?? "",
                LinkUrlPix = pix.LinkUrlPix?.Trim() ?? pix.RecebedorChavePix?.Trim() ?? "",
                TxId = pix.TxId,
                Vencimento = boleto.DueDate,
                TipoDePagamento = boleto.TipoMeioPagamentoEnum,
                BeneficiarioDePagamento = contatoBeneficiario?.Codigo ?? 0,
                CnpjContribuinte = boleto.CnpjContribuinte,
                Contrato = contratoBancario
            };

            // The boleto starts as valid with an empty log; the checks below can only turn it
            // invalid.
            boleto.BoletoEhValido = true;
            boleto.LogValidacao = "";

            if (_parametrosPagamento != null && _parametrosPagamento.SugerirObservacaoDoumentoNaPrevisao)
            {
                // Distinct non-empty observations joined by comma. For example, installments noted
                // "A", "B" and "A" give "A, B".
                var observacao = string.Join(", ", parcelas.Where(x => !string.IsNullOrEmpty(x.Observacao)).GroupBy(x => x.Observacao).Select(x => x.Key));
                meioDePagamentoPixQrCode.Observacao = observacao;
                boleto.Observacao = observacao;
            }

            // The discount flag is true when the attached installments' discounts add up to more
            // than zero; the same value is set on both the payment medium and the boleto.
            if (_parametrosPagamento != null && _parametrosPagamento.SugerirDescontoPorInstrucao)
                meioDePagamentoPixQrCode.DescontoPorInstrucao = boleto.DescontoPorInstrucao = boleto.Parcelas.Sum(c => c.ValorDoDesconto) > 0;

            // If the installment value check throws, ValidateAndThrow is not reached, so only the
            // first failure's message is logged.
            try
            {
                ValidarValorDasParcelasDoPixQrCode(parcelas.ToList(), meioDePagamentoPixQrCode);
                meioDePagamentoPixQrCode.ValidateAndThrow();
            }
            catch (Exception ex)
            {
                boleto.BoletoEhValido = false;
                // FluentValidation's ValidationException message starts with "Validation failed: "
                // and lists errors on separate lines; stripping the prefix and line breaks keeps
                // the log on a single line.
                boleto.LogValidacao = ex.Message.Replace("Validation failed: ", "").Replace("\n", " ").Replace("\r", " ");
            }

            // An invalid QR code replaces any message logged by the validation above.
            if (!pix.EhValido)
            {
                boleto.LogValidacao = "QrCode do Pix é inválido!";
                boleto.BoletoEhValido = false;
            }

            // The branch-default contract check runs after all other checks, on the finished
            // boleto.
            ValidarEPreencherLogParaContratoPadraoFilial(parametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial, boleto);

            // The payment medium is linked before the boleto is added, so the caller receives
            // invalid forecasts together with their log and medium.
            boleto.VinculeMeioDePagamento(meioDePagamentoPixQrCode);
            listaDePrevisaoDePagamento.Add(boleto);
        }

        private static string ObterCnpjDoContribuinte(Filial filialContribuinte)
        {
            if (filialContribuinte == null)
                return string.Empty;

            return filialContribuinte.PessoaFisica ? $"{((int)EnumTipoDeInscricaoGenerico.CPF).To<int>()}#{filialContribuinte.Cpf.RemovaSimbolos()}" : $"{((int)EnumTipoDeInscricaoGenerico.CNPJ).To<int>()}#{filialContribuinte.Cnpj}";
        }

        /// <summary>
        /// Does nothing when SAP boleto functionality is turned off. A paid boleto may only go to
        /// Liquidado and a cancelled one only to Cancelado. A generated one may go to any situation
        /// except Cancelado or Liquidado. Other statuses pass unchecked, and a refused change
        /// throws a plain Exception naming the boleto number.
        /// </summary>
        private void ValidaStatusParaAlteracaoDaSituacaoDoBOoleto(Boleto pagamento, BoletoSituacao situacao)
        {
            if (_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
                return;

            switch (pagamento.BoeStatusEnum)
            {
                case BoletoStatus.Pago:
                    if (situacao != BoletoSituacao.Liquidado)
                        throw new Exception($"Alteração da Situação para [{situacao.ToString()}] Não Permitido para Boleto Nº [{pagamento.BoeNum}] com Status [Pago]!");
                    break;

                case BoletoStatus.Cancelado:
                    if (situacao != BoletoSituacao.Cancelado)
                        throw new Exception($"Alteração da Situação para [{situacao.ToString()}] Não Permitido para Boleto Nº [{pagamento.BoeNum}] com Status [Cancelado]!");
                    break;

                case BoletoStatus.Gerado:
                    if (situacao == BoletoSituacao.Cancelado || situacao == BoletoSituacao.Liquidado)
                        throw new Exception($"Alteração da Situação para [{situacao.ToString()}] Não Permitido para Boleto Nº [{pagamento.BoeNum}] com Status [Gerado]!");
                    break;
            }
        }

        #region [ TRANFERENCIAS ]
        /// <summary>
        /// Este método vai converter uma lista dos pagamentos selecionados em uma lista de transferencia para cliente.
        /// </summary>
        /// <param name="pagamentoSelecoes">Lista dos pagamentos selecionados.</param>
        /// <returns>Retorna a lista de transferencias para os clientes convertida dos pagamentos selecionados.</returns>
        public List<TransferenciaParaCliente> ConvertPagamentoSelecaoEmTransferenciaParaClientes(List<PagamentoSelecao> pagamentoSelecoes)
        {
            // Only selections whose transfer number starts with "TPC" are converted. Payment and
            // posting dates both take the creation date, the transfer date takes the due date, and
            // bank, PIX and protocol data come from TransferenciaClienteOrigem.
            return pagamentoSelecoes.Where(c => !string.IsNullOrEmpty(c.NrTransferencia) && c.NrTransferencia.StartsWith("TPC")).Select(x => new TransferenciaParaCliente
            {
                Id = x.TecId,
                ContratoOrigem = x.ContratoOrigem,
                DataDoPagamento = x.DataCriacao,
                DataLancamento = x.DataCriacao,
                DataTransferencia = x.DataVencimento,
                ValorDaTransferencia = x.TotalPagamento,
                ValorPorExtenso = x.TotalPorExtenso,
                Status = x.Status,
                Situacao = x.Situacao,
                CodigoCliente = x.CardCode,
                NomeCliente = x.CardName,
                TipoDeTransfrencia = x.TipoDeTransfrencia,
                Finalidade = x.Finalidade,
                FormaDePagamentoBanco = x.TransferenciaClienteOrigem.FormaDePagamentoBanco,
                FavorecidoBanco = x.TransferenciaClienteOrigem.FavorecidoBanco,
                FavorecidoAgencia = x.TransferenciaClienteOrigem.FavorecidoAgencia,
                FavorecidoConta = x.TransferenciaClienteOrigem.FavorecidoConta,
                ProtocoloPagamentoOnline = x.TransferenciaClienteOrigem.ProtocoloPagamentoOnline,
                DataCriacaoPagamento = x.TransferenciaClienteOrigem.DataCriacaoPagamento,
                Usuario = x.TransferenciaClienteOrigem.Usuario,
                TipoChavePix = x.TransferenciaClienteOrigem.TipoChavePix,
                ChavePix = x.TransferenciaClienteOrigem.ChavePix,
                TxIdPix = x.TransferenciaClienteOrigem.TxIdPix
            }).ToList();
        }

        /// <summary>
        /// Este método vai incluir todas as ocorrencias das transferencias para cliente
        /// </summary>
        /// <param name="transferenciaParaClientes">Transferencias para cliente com suas ocorrencias</param>
        public void IncluirOcorreciaNoPagamento(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            // Every occurrence is tagged with its transfer's Id in place, then all are saved in a
            // single Incluir call; an empty input list saves an empty list.
            var ocorrencias = new List<OcorrenciasDoPagamento>();

            foreach (var transferenciaParaCliente in transferenciaParaClientes)
            {
                transferenciaParaCliente.Ocorrencias.ForEach(o => o.ChaveTransferenciaCliente = transferenciaParaCliente.Id);
                ocorrencias.AddRange(transferenciaParaCliente.Ocorrencias);
            }

            _todasOcorrenciasDoPagamento.Incluir(ocorrencias);
        }
        #endregion

        #region [ CNAB ]
        /// <summary>
        /// Este método vai retornar os tipos de inscrição do contribuinte com suas descrições.
        /// </summary>
        public List<KeyValuePair<int, string>> ObterTodasAsInscricaoContribuinte()
        {
            var descricaoDasIncricoesDoContribuintes = new List<KeyValuePair<int, string>>();
            // The order of this list is the order of the returned pairs.
            var tipoIncricaoDoContribuinte = new List<EnumTipoDeInscricaoGenerico>()
            {
                EnumTipoDeInscricaoGenerico.CodigoContribuicao,
                EnumTipoDeInscricaoGenerico.CPF,
                EnumTipoDeInscricaoGenerico.CNPJ,
                EnumTipoDeInscricaoGenerico.ContaCorrenteDescentralizadaCPF,
                EnumTipoDeInscricaoGenerico.ContaCorrenteDescentralizadaCNPJ,
                EnumTipoDeInscricaoGenerico.CategoriaFGTS,
                EnumTipoDeInscricaoGenerico.IdentificacaoInternaGeradaCliente,
                EnumTipoDeInscricaoGenerico.CodigoTributoInternoBanco
            };
            // Each key is the enum's integer value and each text comes from GetDescription.
            tipoIncricaoDoContribuinte.ForEach(tipo => { descricaoDasIncricoesDoContribuintes.Add(new KeyValuePair<int, string>(tipo.To<int>(), tipo.GetDescription())); });
            return descricaoDasIncricoesDoContribuintes;
        }
        #endregion

        #region [ PagamentoSelecao ]
        /// <summary>
        /// Este método vai converter uma lista de boletos em uma lista de PagamentoSelecao.
        /// </summary>
        /// <param name="boletos">Lista de boletos que será convertida em PagamentoSelecao.</param>
        /// <returns>Retorna a lista de boletos convertida em PagamentoSelecao.</returns>
        public List<PagamentoSelecao> ObterPagamentosParaProcessamentoOnline(List<Boleto> boletos)
        {
            // Boletos are converted as received, without the refresh step that the transfer
            // overloads perform.
            return ConvertBoletosEmPagamentoSelecao(boletos);
        }

        /// <summary>
        /// Este método vai converter uma lista de transferencia entre contas em uma lista de PagamentoSelecao.
        /// </summary>
        /// <param name="tranferenciaEntreContas">Lista de transferencias entre contas que será convertida em PagamentoSelecao.</param>
        /// <returns>Retorna a lista de transferencias entre contas convertida em PagamentoSelecao.</returns>
        public List<PagamentoSelecao> ObterPagamentosParaProcessamentoOnline(List<TransferenciaEntreConta> tranferenciaEntreContas)
        {
            // Transfers are first filled with their origin and destination account data, which the
            // conversion then reads.
            AtualizaTransferenciasComDadosDasContasDeOrigemEDestino(tranferenciaEntreContas);
            return ConvertTransferenciaEntreContasEmPagamentoSelecao(tranferenciaEntreContas);
        }

        /// <summary>
        /// Este método vai converter uma lista de transferencia para o cliente em uma lista de PagamentoSelecao.
        /// </summary>
        /// <param name="transferenciaCliente">Lista de transferencias para cliente que será convertida em PagamentoSelecao.</param>
        /// <returns>Retorna a lista de transferencias para cliente convertida em PagamentoSelecao.</returns>
        public List<PagamentoSelecao> ObterPagamentosParaProcessamentoOnline(List<TransferenciaParaCliente> transferenciaCliente)
        {
            // Client transfers are refreshed before conversion, as with the transfers between
            // accounts above.
            AtualizaDadosTransferenciasParaCliente(transferenciaCliente);
            return ConverterTransferenciaParaClienteEmPagamentoSelecao(transferenciaCliente);
        }

        #endregion
    }
}
