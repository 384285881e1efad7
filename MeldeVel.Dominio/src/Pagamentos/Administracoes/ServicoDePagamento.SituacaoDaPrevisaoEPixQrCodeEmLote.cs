/*
 * Converts selected payment rows back into boletos, changes the situation of payment forecasts in
 * bulk, and builds payment forecasts from installments paid by Pix QR code in a batch. A situation
 * change skips boletos already in the target situation. For each changed boleto it records one
 * occurrence and may sync its status, then saves the updates and occurrences in one transaction
 * scope. The batch forecast reloads the payment parameters into the shared _parametrosPagamento
 * field, which the status sync and the supplier-credit check both read. Installments sharing a QR
 * code and supplier become one forecast; every other installment gets its own forecast.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Builds one new Boleto per selection, in input order, so an empty list gives an empty
        /// list. Identity, status, dates, totals and contract come from the selection. Bank,
        /// beneficiary, barcode, Pix, discount and tax fields come from BoletoOrigem, so every
        /// selection needs a non-null BoletoOrigem. Usuario is read from BoletoOrigem, not from the
        /// selection.
        /// </summary>
        public List<Boleto> ConvertPagamentoSelecaoEmBoleto(List<PagamentoSelecao> pagamentoSelecoes)
        {
            // The numeric Status is cast straight to BoletoStatus, so a number outside the enum
            // still passes through as an unnamed value.
            return pagamentoSelecoes.Select(p => new Boleto
            {
                BoeKey = p.ChaveDoBoleto,
                BoeNum = p.NumeroBoleto,
                BoeStatusEnum = (BoletoStatus)p.Status,
                CreateDate = p.DataCriacao,
                DueDate = p.DataVencimento,
                TipoTransf = p.TipoDeTransfrencia,
                SituacaoDoBoleto = p.Situacao,
                BoeSum = p.TotalPagamento,
                TotalWords = p.TotalPorExtenso,
                CodigoDoContrato = p.ContratoOrigem,
                CardCode = p.CardCode,
                CardName = p.CardName,
                TipoMeioPagamento = p.TipoMeioPagamento,
                Finalidade = p.Finalidade,
                SegmentoDoBoleto = p.SegmentoDoBoleto,
                TipoBoleto = p.TipoBoleto,
                FormaDePagamentoBanco = p.FormaDePagamentoBanco,

                Address = p.BoletoOrigem.Address,
                BPBankAct = p.BoletoOrigem.BPBankAct,
                BPBankBrnc = p.BoletoOrigem.BPBankBrnc,
                BPBankCod = p.BoletoOrigem.BPBankCod,
                BPBankCtr = p.BoletoOrigem.BPBankCtr,
                BPBankNam = p.BoletoOrigem.BPBankNam,
                BoeAcct = p.BoletoOrigem.BoeAcct,
                BoeSumSC = p.BoletoOrigem.BoeSumSC,
                CodigoBanco = p.BoletoOrigem.CodigoBanco,
                CodigoBarras = p.BoletoOrigem.CodigoBarras,
                BoeStatus = p.BoletoOrigem.BoeStatus,
                BoeType = p.BoletoOrigem.BoeType,
                AutenticacaoPagamento = p.BoletoOrigem.AutenticacaoPagamento,
                CodigoContaDoForn = p.BoletoOrigem.CodigoContaDoForn,
                CodigoDaReceita = p.BoletoOrigem.CodigoDaReceita,
                TipoIdentificacaoContribuite = p.BoletoOrigem.TipoIdentificacaoContribuite,
                DividaAtivaEtiqueta = p.BoletoOrigem.DividaAtivaEtiqueta,
                NumeroParcelaNotificacao = p.BoletoOrigem.NumeroParcelaNotificacao,
                Comments = p.BoletoOrigem.Comments,
                DataSource = p.BoletoOrigem.DataSource,
                DataVencimento = p.BoletoOrigem.DataVencimento,
                VlDescAntecip1 = p.BoletoOrigem.VlDescAntecip1,
                FavorecidoAgencia = p.BoletoOrigem.FavorecidoAgencia,
                FavorecidoBanco = p.BoletoOrigem.FavorecidoBanco,
                TipoContaFornecedor = p.BoletoOrigem.TipoContaFornecedor,
                FavorecidoConta = p.BoletoOrigem.FavorecidoConta,
                FavorecidoEnderecoBairro = p.BoletoOrigem.FavorecidoEnderecoBairro,
                FavorecidoEnderecoCep = p.BoletoOrigem.FavorecidoEnderecoCep,
                FavorecidoEnderecoComplemento = p.BoletoOrigem.FavorecidoEnderecoComplemento,
                FavorecidoEnderecoLogradouro = p.BoletoOrigem.FavorecidoEnderecoLogradouro,
                FavorecidoEnderecoMunicipio = p.BoletoOrigem.FavorecidoEnderecoMunicipio,
                FavorecidoEnderecoNumero = p.BoletoOrigem.FavorecidoEnderecoNumero,
                FavorecidoEnderecoTipoLogradouro = p.BoletoOrigem.FavorecidoEnderecoTipoLogradouro,
                FavorecidoEnderecoUf = p.BoletoOrigem.FavorecidoEnderecoUf,
                FavorecidoInscricao = p.BoletoOrigem.FavorecidoInscricao,
                FavorecidoTipoInscricao = p.BoletoOrigem.FavorecidoTipoInscricao,
                IdentificadorFgts = p.BoletoOrigem.IdentificadorFgts,
                LinhaDigitavel = p.BoletoOrigem.LinhaDigitavel,
                MeioDePagamento = p.BoletoOrigem.MeioDePagamento,
                NossoNumeroBanco = p.BoletoOrigem.NossoNumeroBanco,
                NumeroDaAgencia = p.BoletoOrigem.NumeroDaAgencia,
                NumeroDaConta = p.BoletoOrigem.NumeroDaConta,
                NumeroDoDocumento = p.BoletoOrigem.NumeroDoDocumento,
                Observacao = p.BoletoOrigem.Observacao,
                PayMethCod = p.BoletoOrigem.PayMethCod,
                PmntDate = p.BoletoOrigem.PmntDate,
                PmntNum = p.BoletoOrigem.PmntNum,
                PrcDescAntecip1 = p.BoletoOrigem.PrcDescAntecip1,
                PrcDescAntecip2 = p.BoletoOrigem.PrcDescAntecip2,
                PymMethNam = p.BoletoOrigem.PymMethNam,
                Signature = p.BoletoOrigem.Signature,
                TaxDate = p.BoletoOrigem.TaxDate,
                TipoDePagamentoBanco = p.BoletoOrigem.TipoDePagamentoBanco,
                TipoDePagamentoBancoEnum = p.BoletoOrigem.TipoDePagamentoBancoEnum,
                TipoMeioPagamentoEnum = p.BoletoOrigem.TipoMeioPagamentoEnum,
                TipoTransfEnum = p.BoletoOrigem.TipoTransfEnum,
                VlDescAntecip2 = p.BoletoOrigem.VlDescAntecip2,
                ValorPrincipal = p.BoletoOrigem.ValorPrincipal,
                ValorDeMulta = p.BoletoOrigem.ValorDeMulta,
                ValorDeJuros = p.BoletoOrigem.ValorDeJuros,
                DataReferencia = p.BoletoOrigem.DataReferencia,
                ItemDeFormulario = p.BoletoOrigem.ItemDeFormulario,
                BeneficiarioDePagamento = p.BoletoOrigem.BeneficiarioDePagamento,
                CnpjContribuinte = p.BoletoOrigem.CnpjContribuinte,
                TipoChavePix = p.BoletoOrigem.TipoChavePix,
                ChavePix = p.BoletoOrigem.ChavePix,
                QrCodePix = p.BoletoOrigem.QrCodePix,
                LinkUrlPix = p.BoletoOrigem.LinkUrlPix,
                TxIdPix = p.BoletoOrigem.TxIdPix,
                ValorOutraEntidade = p.BoletoOrigem.ValorOutraEntidade,
                ProtocoloPagamentoOnline = p.BoletoOrigem.ProtocoloPagamentoOnline,

                DataCriacaoPagamento = p.DataCriacaoPagamento,
                IdentificacaoJudicial = p.IdentificacaoJudicial,
                PermitirRiscoSacado = p.PermitirRiscoSacado,
                NumeroDaNota = p.NumeroDaNota,
                SerieStr = p.SerieStr,
                DataReferenciaNota = p.DataReferenciaNota,
                Usuario = p.BoletoOrigem.Usuario,
                Moeda = p.Moeda,
                TotalMoedaEstrangeira = p.TotalMoedaEstrangeira,
                NomeDoTerceiro = p.NomeDoTerceiro,
                TipoInscricaoTerceiro = p.TipoInscricaoTerceiro,
                InscricaoTerceiro = p.InscricaoTerceiro,
                IdentificadorTedJudicial = p.IdentificadorTedJudicial,
                Operacao = p.Operacao,
                NumeroDaFatura = p.NumeroDaFatura,
            }).ToList();
        }
        /// <summary>
        /// Moves each boleto to the requested situation, rewrites its occurrence list, and persists
        /// only the boletos that actually changed. It reads _parametrosPagamento as last loaded and
        /// does not load it itself.
        /// </summary>
        public void AlterarSituacaoPrevisaoPagamento(List<Boleto> listaDeBoletos, BoletoSituacao boletoSituacao)
        {
            List<Boleto> boletosQueFoiAlterado = new List<Boleto>();

            foreach (var boleto in listaDeBoletos)
            {
                // A boleto already in the target situation gets no validation, no occurrence and
                // no update.
                if (boleto.SituacaoDoBoleto == (int)boletoSituacao)
                    continue;

                // Validation runs before this boleto is touched. If it throws, boletos earlier in
                // the list are already changed in memory, but nothing has been persisted yet.
                ValidaStatusParaAlteracaoDaSituacaoDoBOoleto(boleto, boletoSituacao);
                // The old occurrence list is replaced by a single entry. The message is built
                // before the situation is overwritten, so it reads "de [old] para [new]".
                boleto.ListaDeOcorrenciasDoPagamento = new List<OcorrenciasDoPagamento>
                {
                    new OcorrenciasDoPagamento
                    {
                        // The timestamp is local server time, and the user comes from the
                        // connected-user context.
                        ChaveBoleto = boleto.BoeKey, DataProcesso = DateTime.Now,
                        Ocorrencia = $"Alteração da Situação de [{((BoletoSituacao)boleto.SituacaoDoBoleto).ToString()}] para [{boletoSituacao.ToString()}]",
                        Origem = (int)EnumOrigemOcorrenciaDoPagamento.AlteracaoDeSituacaoDePagamento, UsuarioProcesso = _usuarioConectado.UserName
                    }
                };

                // This assignment must follow the message, or both brackets would show the new
                // situation.
                boleto.SituacaoDoBoleto = (int)boletoSituacao;
                // Depending on parameters, this may also move BoeStatusEnum to match the new
                // situation.
                AlterarStatusPrevisaoCasoNecessario(boleto, boletoSituacao);
                boletosQueFoiAlterado.Add(boleto);
            }

            // If nothing changed, no transaction is opened.
            if (!boletosQueFoiAlterado.Any())
                return;

            // The situation update and the occurrence insert share one scope. Complete is reached
            // only if both calls return without throwing.
            using (var controleScope = _controleDeTransacao.Crie())
            {
                _todosOsPagamento.AtualizarSituacao(ObterPagamento(boletosQueFoiAlterado));
                IncluirOcorreciaNoPagamento(boletosQueFoiAlterado);

                controleScope.Complete();
            }
        }

        /// <summary>
        /// Keeps the boleto status in line with the new situation, but only when
        /// NaoUtilizarFuncionalidadeBoletosSap is true. Liquidado maps to Pago and Cancelado maps
        /// to Cancelado. Any other situation resets the status to Gerado, so moving a boleto out of
        /// Liquidado turns Pago back into Gerado.
        /// </summary>
        private void AlterarStatusPrevisaoCasoNecessario(Boleto pagamento, BoletoSituacao situacaoPagamento)
        {
            if (_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap == false)
                return;

            switch (situacaoPagamento)
            {
                case BoletoSituacao.Liquidado:
                    if (pagamento.BoeStatusEnum != BoletoStatus.Pago)
                        pagamento.BoeStatusEnum = BoletoStatus.Pago;
                    break;

                case BoletoSituacao.Cancelado:
                    if (pagamento.BoeStatusEnum != BoletoStatus.Cancelado)
                        pagamento.BoeStatusEnum = BoletoStatus.Cancelado;
                    break;

                default:
                    pagamento.BoeStatusEnum = BoletoStatus.Gerado;
                    break;
            }
        }

        /// <summary>
        /// Builds payment forecasts for a batch of installments, then fills combos and applies the
        /// supplier-credit check before returning the list.
        /// </summary>
        public List<Boleto> ObterListaDePrevisaoPorPixQrCodeEmLote(List<Parcelas.Parcela> parcelas,
            ParametroParaPixQrCodeEmLote parametroParaPixQrCodeEmLote)
        {
            // The parameters are reloaded here, overwriting the shared field that the credit check
            // below depends on.
            _parametrosPagamento = _todosOsParametros.Obter();
            var listaDePrevisaoDePagamento = new List<Boleto>();
            // A null parameter object returns null rather than an empty list, after the parameters
            // have already been reloaded.
            if (parametroParaPixQrCodeEmLote == null) return null;

            // Distinct branch codes of every installment are collected before any branch
            // filtering, so default contracts are looked up even for branches removed below.
            var filiaisDasParcelas = parcelas.GroupBy(x => x.CodigoDaFilial).Select(x => x.Key).ToList();
            var contratosPadroesDasFiliais =
                ObterContratosPadroesDasFiliais(filiaisDasParcelas, parametroParaPixQrCodeEmLote.PagarNoContratoPadraoDaFilial);

            // When the contract restricts branches, an installment is kept if its branch is the
            // contract's branch, is 0, or is in the contract's branch list. For example, with
            // contract branch 1 and list {3}, installments from branches 1, 0 and 3 stay and
            // branch 2 is dropped.
            if (parametroParaPixQrCodeEmLote.Contrato.RestringirFilial)
            {
                var filiaisContratoIds = parametroParaPixQrCodeEmLote.Contrato.Filiais.Select(c => c.FilialId);
                parcelas = parcelas.Where(p => p.CodigoDaFilial == parametroParaPixQrCodeEmLote.Contrato.CodigoDaFilial || (int) p.CodigoDaFilial == 0 ||
                                               filiaisContratoIds.Contains(p.CodigoDaFilial)).ToList();
                // The exception is raised only when every installment was dropped. A partial drop
                // is silent.
                if(!parcelas.Any())
                    throw new Exception($"Não é possível provisionar pagamento quando a filial do documento de origem é diferente da filial do contrato!");
            }

            var contrato = parametroParaPixQrCodeEmLote.Contrato;

            // Contacts are loaded once for all distinct suppliers and then matched per group in
            // memory.
            var cardCodesToolist = parcelas.GroupBy(p => p.CodigoFornecedor).Select(p => p.Key).ToList();
            var beneficiariosPupulados = _todosOsParceiroContato.ObterTodosPor(cardCodesToolist, true);

            // Blank or whitespace-only QR codes are excluded here. Grouping uses the untrimmed
            // value together with the supplier, so the same code under two suppliers yields two
            // forecasts.
            foreach (var grupoPorQrCode in parcelas.Where(p => !String.IsNullOrEmpty(p.QrCodePix?.Trim()))
                         .GroupBy(x => new {x.QrCodePix, x.CodigoFornecedor}))
            {
                var parcelasAgrupadas = grupoPorQrCode.ToList();
                // The match can be null when no contact was returned for the supplier.
                var parceiroAgrupado =
                    beneficiariosPupulados.FirstOrDefault(x => x.ParceiroCodigo == grupoPorQrCode.Key.CodigoFornecedor);

                // This may replace parceiroAgrupado through the ref parameter before the forecast
                // is built.
                TrocarBeneficiarioPagamentoPorBeneficiarioNotaSeNecessario(parcelasAgrupadas, ref parceiroAgrupado, beneficiariosPupulados, grupoPorQrCode.Key.CodigoFornecedor);

                ObterPrevisaoDePagamentoPixQrCodeAgrupamentoDeParcela(parcelasAgrupadas,
                    parametroParaPixQrCodeEmLote,
                    contrato, listaDePrevisaoDePagamento, parceiroAgrupado, contratosPadroesDasFiliais);
            }

            // Installments without a usable QR code are not grouped, and each one produces its own
            // forecast call.
            foreach (var parcela in parcelas.Where(p => String.IsNullOrEmpty(p.QrCodePix?.Trim())))
            {
                var parcelasAgrupadas = new List<Parcelas.Parcela> { parcela };
                var parceiroAgrupado = beneficiariosPupulados.FirstOrDefault(x => x.ParceiroCodigo == parcela.CodigoFornecedor);
                TrocarBeneficiarioPagamentoPorBeneficiarioNotaSeNecessario(parcelasAgrupadas, ref parceiroAgrupado, beneficiariosPupulados, parcela.CodigoFornecedor);

                ObterPrevisaoDePagamentoPixQrCodeAgrupamentoDeParcela(parcelasAgrupadas,
                    parametroParaPixQrCodeEmLote,
                    contrato,
                    listaDePrevisaoDePagamento, parceiroAgrupado, contratosPadroesDasFiliais);
            }

            // Forecasts are collected into the shared list by the calls above. Combos are filled
            // for the whole list at once.
            PreencherCombosPrevisoes(listaDePrevisaoDePagamento, true);
            return PreencherValidacaoParceiroNegocioComCredito(listaDePrevisaoDePagamento);
        }

        /// <summary>
        /// When NaoGerarPagamentoParaFornecedorComCredito is true, marks every forecast whose
        /// supplier has open advances as invalid and explains why. Otherwise it returns the list
        /// untouched. The same list instance is mutated and returned.
        /// </summary>
        private List<Boleto> PreencherValidacaoParceiroNegocioComCredito(List<Boleto> listaDePrevisaoDePagamento)
        {
            if (_parametrosPagamento.NaoGerarPagamentoParaFornecedorComCredito == false)
                return listaDePrevisaoDePagamento;

            // Grouping is by both code and name, but each group looks up advances by code only.
            // Two names under one code therefore both get flagged.
            var parceiros = listaDePrevisaoDePagamento.GroupBy(x => new {ParceiroCodigo = x.CardCode, ParceiroNome = x.CardName}).ToList();

            // One query fetches the open advances for all suppliers. If it returns none, nothing
            // is flagged.
            var adiantamentos = _todosOsAdiantamentoFornecedor.ObterAbertoPor(parceiros.Select(x => x.Key.ParceiroCodigo).ToList());
            if (adiantamentos.Any() == false) return listaDePrevisaoDePagamento;

            var mensagem = "Existem adiantamentos de número(s) [{0}], em aberto";
            parceiros.ForEach(grupo =>
            {
                var adiantamentoDoFornecedor = adiantamentos.Where(x => x.ParceiroCodigo == grupo.Key.ParceiroCodigo).ToList();
                if (!adiantamentoDoFornecedor.Any())
                    return;

                // Advance numbers are joined with ", ". Advances 10 and 12 give "Existem
                // adiantamentos de número(s) [10, 12], em aberto".
                var numerosAdiantamentos = string.Join(", ", adiantamentoDoFornecedor.Select(x => x.Numero));
                grupo.ToList().ForEach(pagamento =>
                {
                    pagamento.ParceiroTemCredito = true;
                    pagamento.ParceiroTemCreditoMensagem = string.Format(mensagem, numerosAdiantamentos);
                    // An existing validation log keeps its text and gets the credit message
                    // appended after a comma. An empty log takes the message alone.
                    pagamento.LogValidacao = String.IsNullOrEmpty(pagamento.LogValidacao)
                        ? string.Format(mensagem, numerosAdiantamentos)
                        : pagamento.LogValidacao + "," + pagamento.ParceiroTemCreditoMensagem;
                    // Flagged forecasts stay in the returned list but are marked invalid.
                    pagamento.BoletoEhValido = false;
                });
            });

            return listaDePrevisaoDePagamento;
        }
    }
}
