/*
 * Moves payment records (Boleto) from their current bank contract to a new one, and records
 * payment occurrences in bulk. TransferirPagamentoDeContrato handles each record in its own
 * transaction. It validates the record's situation and cancels the old record through a slim copy.
 * It then clones the record onto the new contract and recomputes the bank and payment form. Next
 * it attaches a payment-method object that matches the record's type, re-reads the linked parcels
 * and saves the clone with one generation occurrence. Failures do not stop the batch; each one
 * becomes an entry in the returned error log.
 */
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Stamps each occurrence with the key of the boleto that owns it, then persists all
        /// occurrences of the batch in a single Incluir call. An empty list still reaches Incluir
        /// with no items.
        /// </summary>
        public void IncluirOcorreciaNoPagamento(List<Boleto> listaDeBoleto)
        {
            List<OcorrenciasDoPagamento> listaOcorrencias = new List<OcorrenciasDoPagamento>();

            foreach (var boleto in listaDeBoleto)
            {
                // The key is written onto the occurrence objects themselves, so the boleto's own
                // list is changed as well as the combined list.
                boleto.ListaDeOcorrenciasDoPagamento.ForEach(o => o.ChaveBoleto = boleto.BoeKey);
                listaOcorrencias.AddRange(boleto.ListaDeOcorrenciasDoPagamento);
            }
            _todasOcorrenciasDoPagamento.Incluir(listaOcorrencias);
        }

        /// <summary>
        /// Same flow as the boleto overload, but each occurrence is tied to its transfer through
        /// the transfer's Id.
        /// </summary>
        public void IncluirOcorreciaNoPagamento(List<TransferenciaEntreConta> transferenciaEntreContas)
        {
            List<OcorrenciasDoPagamento> listaOcorrencias = new List<OcorrenciasDoPagamento>();

            foreach (var transferenciaEntreConta in transferenciaEntreContas)
            {
                transferenciaEntreConta.Ocorrencias.ForEach(o => o.ChaveTransferencia = transferenciaEntreConta.Id);
                listaOcorrencias.AddRange(transferenciaEntreConta.Ocorrencias);
            }
            _todasOcorrenciasDoPagamento.Incluir(listaOcorrencias);
        }

        /// <summary>
        /// Returns one log entry per record that could not be moved, so an empty list means every
        /// record was transferred. The progress callback fires twice per record. The first call
        /// carries the message before the work starts, and the second comes after Progresso is
        /// incremented, whether the record succeeded or failed. With 3 records the callback sees
        /// Progresso reach 1, 2 and 3 against QuantidadeProgresso 3.
        /// </summary>
        public List<LogErroProcessoPagamento> TransferirPagamentoDeContrato(List<Boleto> listaDeBoleto, ContratoBancarioDePagamento novoContrato, Action<ProgressoServicoPagamento> acaoProgresso = null)
        {
            ProgressoServicoPagamento progresso = new ProgressoServicoPagamento()
            {
                QuantidadeProgresso = listaDeBoleto.Count,
            };

            List<LogErroProcessoPagamento> listaDeLog = new List<LogErroProcessoPagamento>();

            // The configuration is looked up once for the whole batch, from the new contract's
            // bank, and reused for every record.
            var configuracaoDeBanco = _todasAsConfiguracaoesDeBancos.ObterPor(novoContrato.CodigoDoBanco);

            foreach (var boleto in listaDeBoleto)
            {
                progresso.Mensagem = $"[MeldeVel] Realizando a Transferência de contrato para o pagamento [{boleto.BoeKey}]";
                acaoProgresso?.Invoke(progresso);

                // Builds the cancellation copy before the transaction opens; this only creates
                // objects in memory, and the actual cancellation runs inside the transaction
                // below.
                List<Boleto> listaParaCancelar = ObtemListaParaCancelar(new List<Boleto> { boleto });
                // Each record gets its own transaction, so a failure rolls back only that record's
                // cancellation and insertion, and records already completed stay committed.
                using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        if (novoContrato == null)
                            throw new Exception("Novo Contrato não informado");

                        // Runs before Cancel so that a record in a disallowed situation throws
                        // before anything is changed.
                        ValidarSituacaoPrevisaoParatransferencia(boleto);

                        Cancelar(listaParaCancelar, null);

                        // The configuration is set on the original record, not on the clone, and
                        // the initializer in ObtemNovaPrevisaoDePagamento does not copy it across.
                        boleto.ConfiguracaoDeBanco = configuracaoDeBanco;

                        // The clone already has its bank code and payment form recalculated
                        // against the new contract, and the meio de pagamento builders below read
                        // those recalculated values.
                        var nova = ObtemNovaPrevisaoDePagamento(novoContrato, boleto);

                        // Only the cases listed here attach a payment method. For the two
                        // unimplemented types, an exception is thrown, so the error is logged and
                        // the cancellation is rolled back. Any other type attaches no
                        // MeioDePagamento, which is why the null check below is needed.
                        switch (nova.TipoMeioPagamentoEnum)
                        {
                            case TiposDeMeioPagamento.Boleto:
                            case TiposDeMeioPagamento.BoletoDeArrecadacao:
                                var meioPagamentoBoleto = ObtemMeioDePagamentoBoleto(nova, novoContrato);
                                nova.VinculeMeioDePagamento(meioPagamentoBoleto);
                                break;
                            case TiposDeMeioPagamento.PixQrCode:

                                var meioPagamentoPix = ObtemMeioDePagamentoPixQrCode(nova, novoContrato);
                                nova.VinculeMeioDePagamento(meioPagamentoPix);
                                break;
                            case TiposDeMeioPagamento.Transferencia:
                            case TiposDeMeioPagamento.PixTransferencia:
                                var meioPagamentoTransferencia = ObtemMeioDePagamentoTransferencia(nova, novoContrato);
                                nova.VinculeMeioDePagamento(meioPagamentoTransferencia);
                                break;
                            case TiposDeMeioPagamento.TributoSemCodigoDeBarras:
                            case TiposDeMeioPagamento.OrdemDePagamentoADisposicao:
                                string msg = "Funcionalidade não implementada para o meio de pagamento [" + nova.TipoMeioPagamentoEnum.GetDescription() + "] selecionado!";
                                throw new Exception(msg);
                        }

                        // The parcels are looked up by the old record's number, which is why they
                        // are fetched from the original boleto rather than from the clone.
                        var parcelas = UpdateListaDeParcelas(boleto, novoContrato);

                        nova.IncluirParcela(parcelas.ToArray());

                        if (nova.MeioDePagamento != null)
                        {
                            // The project and its restriction flag come from the new contract and
                            // override whatever the payment method took from the copied record.
                            nova.MeioDePagamento.Projeto = novoContrato.Projeto;
                            nova.MeioDePagamento.RestrigirProjeto = novoContrato.RestringirProjeto;
                        }

                        // Clearing the list guarantees that the saved clone carries exactly one
                        // occurrence: the generation entry whose text names the old record's
                        // number.
                        nova.ListaDeOcorrenciasDoPagamento.Clear();

                        var ocorrencia = ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento, nova.Observacao);
                        nova.ListaDeOcorrenciasDoPagamento.Add(ocorrencia);

                        Incluir(nova);

                        // Complete is only reached when every step succeeded; any exception skips
                        // it, so disposing the transaction leaves nothing from this record.
                        transacao.Complete();
                    }
                    catch (Exception ex)
                    {
                        // Newlines in the message and in the full exception text are replaced with
                        // spaces, so each log entry stays on a single line. The document code is
                        // the old record's BoeNum.
                        listaDeLog.Add(new LogErroProcessoPagamento()
                        {
                            CodigoDocumento = $"{boleto.BoeNum}",
                            Descricao = $"Não foi possíovel realizar a transferência!",
                            MensagemErro = ex.Message.Replace("\n", " "),
                            Erro = $"{ex}".Replace("\n", " ")
                        });
                    }
                }
                progresso.Progresso++;
                acaoProgresso?.Invoke(progresso);
            }
            return listaDeLog;
        }

        /// <summary>
        /// Only records in AguardandoAprovacao or Gerado may be transferred; any other situation
        /// throws with the situation's description in the message.
        /// </summary>
        private void ValidarSituacaoPrevisaoParatransferencia(Boleto boleto)
        {
            var situacoes = new List<BoletoSituacao>() { BoletoSituacao.AguardandoAprovacao, BoletoSituacao.Gerado };
            if (!situacoes.Contains(boleto.BoletoSituacaoEnum))
            {
                string mensagem = $"Boleto com situação igual a [{boleto.BoletoSituacaoEnum.GetDescription()}] Não permitido para transferência";
                throw new Exception(mensagem);
            }
        }

        /// <summary>
        /// Builds an unsaved clone of the record. The clone keeps the amounts, dates, barcode,
        /// beneficiary and Pix data, but takes the new contract's code and object. CreateDate is
        /// taken from the server clock, the situation is reset to Gerado, and the observation
        /// points back to the original number. Bank code and payment form are copied first and then
        /// recomputed by UpdateFormaDePagamentoBanco.
        /// </summary>
        private Boleto ObtemNovaPrevisaoDePagamento(ContratoBancarioDePagamento novoContrato, Boleto boleto)
        {
            string observacao = $"Transferencia de Contrato boleto Nº:{boleto.BoeNum}";
            Boleto nova = new Boleto
            {
                CodigoBarras = boleto.CodigoBarras,
                CodigoDoContrato = novoContrato.Codigo,
                CreateDate = _dataDoServidor.DataAgora(),
                DueDate = boleto.DueDate,
                LinhaDigitavel = boleto.LinhaDigitavel,
                SegmentoDoBoleto = Convert.ToInt32(boleto.SegmentoDoBoleto),
                DataVencimento = boleto.DataVencimento,
                CodigoBanco = boleto.CodigoBanco,
                TipoBoleto = boleto.TipoBoleto,
                TipoMeioPagamento = boleto.TipoMeioPagamento,
                NumeroDoDocumento = boleto.NumeroDoDocumento,
                CardCode = boleto.CardCode,
                SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.Gerado),
                PmntDate = boleto.PmntDate,
                Observacao = observacao,
                FormaDePagamentoBanco = Convert.ToInt32(boleto.FormaDePagamentoBanco),
                BoeSum = boleto.BoeSum,
                BPBankCod = boleto.BPBankCod,
                CodigoContaDoForn = boleto.CodigoContaDoForn,
                FavorecidoConta = boleto.FavorecidoConta,
                FavorecidoAgencia = boleto.FavorecidoAgencia,
                FavorecidoBanco = boleto.FavorecidoBanco,
                NumeroDaAgencia = boleto.NumeroDaAgencia,
                NumeroDaConta = boleto.NumeroDaConta,
                TipoTransf = boleto.TipoTransf,
                Finalidade = boleto.Finalidade,
                NossoNumeroBanco = boleto.NossoNumeroBanco,
                Address = boleto.Address,
                CardName = boleto.CardName,
                BPBankAct = boleto.BPBankAct,
                BPBankBrnc = boleto.BPBankBrnc,
                BPBankCtr = boleto.BPBankCtr,
                BPBankNam = boleto.BPBankNam,
                BoeType = boleto.BoeType,
                CodigoDaReceita = boleto.CodigoDaReceita,
                TipoIdentificacaoContribuite = boleto.TipoIdentificacaoContribuite,
                DividaAtivaEtiqueta = boleto.DividaAtivaEtiqueta,
                NumeroParcelaNotificacao = boleto.NumeroParcelaNotificacao,
                IdentificadorFgts = boleto.IdentificadorFgts,
                TipoDePagamentoBancoEnum = boleto.TipoDePagamentoBancoEnum,
                ItemDeFormulario = boleto.ItemDeFormulario,
                CnpjContribuinte = boleto.CnpjContribuinte,
                Projeto = boleto.Projeto,
                TipoContaFornecedor = boleto.TipoContaFornecedor,
                TipoChavePix = boleto.TipoChavePix,
                ChavePix = boleto.ChavePix,
                QrCodePix = boleto.QrCodePix,
                LinkUrlPix = boleto.LinkUrlPix,
                TxIdPix = boleto.TxIdPix,
                Contrato = novoContrato,
                BeneficiarioDePagamento = boleto.BeneficiarioDePagamento,
                DonoTitular = boleto.DonoTitular,
                DonoTitularNome = boleto.DonoTitularNome,
                PermitirRiscoSacado = boleto.PermitirRiscoSacado,
                DataCriacaoPagamento = boleto.DataCriacaoPagamento,
                NumeroDaNota = boleto.NumeroDaNota,
                SerieStr = boleto.SerieStr,
                DataReferenciaNota = boleto.DataReferenciaNota,
                Moeda = boleto.Moeda,
                TotalMoedaEstrangeira = boleto.TotalMoedaEstrangeira,
                Operacao = boleto.Operacao,
                NumeroDaFatura = boleto.NumeroDaFatura
            };

            // This must run after the initializer because it reads the copied TipoMeioPagamento,
            // CodigoBarras and CodigoBanco.
            UpdateFormaDePagamentoBanco(novoContrato, nova);

            return nova;
        }

        /// <summary>
        /// Decides whether the payment stays within the new contract's bank or goes to another
        /// bank. For example, a Boleto whose barcode starts with 237 under a contract whose bank
        /// code is 001 becomes BoletoOutroBanco; if both were 001 it would be BoletoMesmoBanco.
        /// BoletoDeArrecadacao and other types keep the values copied from the original.
        /// </summary>
        private void UpdateFormaDePagamentoBanco(ContratoBancarioDePagamento novoContrato, Boleto boleto)
        {
            // The string comparison is exact, so the bank codes must use the same format on both
            // sides (for example, matching zero padding) for the same-bank case to be detected.
            string bancoDoPagamento = ObtemBancoDoPagamento(boleto);

            switch (boleto.TipoMeioPagamentoEnum)
            {
                case TiposDeMeioPagamento.Boleto:
                    boleto.CodigoBanco = bancoDoPagamento;
                    boleto.FormaDePagamentoBanco = Convert.ToInt32(bancoDoPagamento != novoContrato.CodigoDoBanco ? TiposDeFormaDePagamentoBancoEnum.BoletoOutroBanco : TiposDeFormaDePagamentoBancoEnum.BoletoMesmoBanco);
                    break;
                case TiposDeMeioPagamento.PixQrCode:
                    boleto.CodigoBanco = bancoDoPagamento;
                    boleto.FormaDePagamentoBanco = Convert.ToInt32(bancoDoPagamento != novoContrato.CodigoDoBanco ? TiposDeFormaDePagamentoBancoEnum.PixQrCodeOutroBanco : TiposDeFormaDePagamentoBancoEnum.PixQrCodeProprioBanco);
                    break;
                case TiposDeMeioPagamento.Transferencia:
                case TiposDeMeioPagamento.PixTransferencia:
                    UpdateDadosTransferencia(novoContrato, boleto, bancoDoPagamento);
                    break;
            }
        }

        /// <summary>
        /// Recomputes the transfer type and payment form for Transferencia and PixTransferencia. An
        /// empty bank code leaves the record unchanged. If no configuration is attached to the
        /// record, the new contract's bank configuration is used; it only matters for the default
        /// branch below.
        /// </summary>
        private void UpdateDadosTransferencia(ContratoBancarioDePagamento novoContrato, Boleto boleto, string bancoDoPagamento)
        {
            if (bancoDoPagamento == string.Empty)
                return;

            var configuracaoDeBanco = boleto.ConfiguracaoDeBanco ?? _todasAsConfiguracaoesDeBancos.ObterPor(novoContrato.CodigoDoBanco);

            // A different bank keeps PIX as PIX, TED as TED and DOC as DOC, switching each to its
            // other-bank form. A same bank turns PIX into own-bank PIX and everything else into an
            // account credit.
            if (bancoDoPagamento != novoContrato.CodigoDoBanco)
            {
                boleto.CodigoBanco = bancoDoPagamento;

                switch (boleto.TipoTransfEnum)
                {
                    case TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco:
                    case TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco:
                        boleto.TipoTransfEnum = TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco;
                        boleto.FormaDePagamentoBanco = Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco);
                        break;
                    case TiposDeTransferenciaEnum.TED_CIP:
                        boleto.TipoTransfEnum = TiposDeTransferenciaEnum.TED_CIP;
                        boleto.FormaDePagamentoBanco = Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.TedOutraTitularidade);
                        break;
                    case TiposDeTransferenciaEnum.DOC:
                        boleto.TipoTransfEnum = TiposDeTransferenciaEnum.DOC;
                        boleto.FormaDePagamentoBanco = Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.DocTed);
                        break;
                    default:
                        // Records that are not yet typed as PIX, TED or DOC are classed by amount.
                        // For example, with ValorMinimoDoTed 5000, a BoeSum of 5000 becomes
                        // TED_CIP and 4999.99 becomes DOC.
                        boleto.TipoTransf = boleto.BoeSum >= configuracaoDeBanco.ValorMinimoDoTed ? Convert.ToInt32( TiposDeTransferenciaEnum.TED_CIP) : Convert.ToInt32(TiposDeTransferenciaEnum.DOC);
                        // This reads TipoTransfEnum right after TipoTransf was set as an integer,
                        // so the choice depends on the two properties reflecting the same value.
                        boleto.FormaDePagamentoBanco = boleto.TipoTransfEnum == TiposDeTransferenciaEnum.TED_CIP ? Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.TedOutraTitularidade) : Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.DocTed);
                        break;
                }
            }
            else
            {
                switch (boleto.TipoTransfEnum)
                {
                    case TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco:
                    case TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco:
                        boleto.TipoTransfEnum = TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco;
                        boleto.FormaDePagamentoBanco = Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco);
                        break;
                    default:
                        boleto.CodigoBanco = bancoDoPagamento;
                        boleto.TipoTransfEnum = TiposDeTransferenciaEnum.CreditoEmContra;
                        boleto.FormaDePagamentoBanco = Convert.ToInt32(TiposDeFormaDePagamentoBancoEnum.CreditoEmContaCorrenteSalario);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the transfer payment method. It throws when the new contract offers no payment
        /// form for the record's type, unless the transfer is TED_CIP. If the record's TED/DOC
        /// purpose is not registered for the bank, the bank configuration's default purpose is used
        /// in its place.
        /// </summary>
        private MeioDePagamentoTransferencia ObtemMeioDePagamentoTransferencia(Boleto previsao, ContratoBancarioDePagamento novoContrato)
        {
            // The clone always has Contrato set to the new contract, so the repository lookup only
            // runs for records that arrive without a contract object.
            ContratoBancarioDePagamento contrato = previsao.Contrato ?? _todosContratos.ObterPor(previsao.CodigoDoContrato);
            FinalidadeDocOuTed finalidade = _todasAsFinalidadesDeTedOuDoc.ObterPor(contrato.CodigoDoBanco, previsao.Finalidade);
            var finalidadeTed = previsao.Finalidade;

            FormaDePagamentoDoContratoDePagamento formaDePagamentoDoContratoDePagamento = _todasAsFormasDePagamentoDoContratoDePagamento.ObterPorContrato(novoContrato.Codigo).FirstOrDefault(x => x.MeioDePagamento == previsao.TipoMeioPagamento);
            if (formaDePagamentoDoContratoDePagamento is null && previsao.TipoTransfEnum != TiposDeTransferenciaEnum.TED_CIP)
            {
                string msg = $"Forma de pagamento [{previsao.TipoMeioPagamentoEnum.GetDescription()}] não disponível para o banco [{contrato.CodigoDoBanco}]";
                throw new Exception(msg);
            }

            if (finalidade is null)
            {
                var configuracaoDeBanco = _todasAsConfiguracaoesDeBancos.ObterPor(novoContrato.CodigoDoBanco);
                finalidade = _todasAsFinalidadesDeTedOuDoc.ObterPor(novoContrato.CodigoDoBanco, configuracaoDeBanco.FinalidadeDocOuTed);
                // The purpose code and the purpose object are replaced together, so
                // FinalidadeDoDocOuTed and TipoDePagamentoBancoEnum below describe the same
                // purpose.
                finalidadeTed = configuracaoDeBanco.FinalidadeDocOuTed;
            }

            var meioPagamento = new MeioDePagamentoTransferencia(_validadorDeTransferencia)
            {
                TipoDeTransferencia = previsao.TipoTransfEnum,
                FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)previsao.FormaDePagamentoBanco,
                SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)previsao.SegmentoDoBoleto,
                CodigoDoContrato = previsao.CodigoDoContrato,
                CodigoDoBanco = previsao.CodigoBanco,
                NumeroDaConta = previsao.NumeroDaConta,
                NumeroDaAgencia = previsao.NumeroDaAgencia,
                DataDePagamento = previsao.DueDate,
                TotalDoPagamento = previsao.BoeSum,
                TipoDoBoleto = Convert.ToInt32(previsao.TipoBoleto),
                CodigoDaContaDoFornecedor = previsao.CodigoContaDoForn,
                CodigoDoTipoDeTransferencia = previsao.TipoTransf,
                FinalidadeDoDocOuTed = finalidadeTed,
                TipoDePagamentoBancoEnum = finalidade.TipoDePagamentoEnum,
                ItemDeFormulario = previsao.ItemDeFormulario,
                Observacoes = previsao.Observacao,
                IdentificacaoJudicial = previsao.IdentificacaoJudicial,
                Projeto = previsao.Projeto,
                TipoContaFornecedor = previsao.TipoContaFornecedor,
                TipoChavePix = previsao.TipoChavePix,
                ChavePix = previsao.ChavePix,
                Contrato = novoContrato,
                ConfiguracaoDeBanco = previsao.ConfiguracaoDeBanco,
                BeneficiarioDePagamento = previsao.BeneficiarioDePagamento,
                PermitirRiscoSacado = previsao.PermitirRiscoSacado,
                IdentificadorTedJudicial = previsao.IdentificadorTedJudicial
            };
            return meioPagamento;
        }

        /// <summary>
        /// Maps the clone onto a boleto payment method. BoeSum feeds both TotalDoPagamento and
        /// ValorDoBoleto, and DataVencimento feeds both Vencimento and MesReferencia.
        /// </summary>
        private MeioDePagamentoBoleto ObtemMeioDePagamentoBoleto(Boleto previsao, ContratoBancarioDePagamento novoContrato)
        {
            var meioPagamento = new MeioDePagamentoBoleto(_validatorDeMeiodePagamento)
            {
                CodigoDoBanco = previsao.CodigoBanco,
                CodigoBarras = previsao.CodigoBarras,
                CodigoDoContrato = previsao.CodigoDoContrato,
                DataDePagamento = previsao.DueDate,
                TotalDoPagamento = previsao.BoeSum,
                LinhaDigitavel = previsao.LinhaDigitavel,
                NumeroDoDocumento = previsao.NumeroDoDocumento,
                ValorDoBoleto = previsao.BoeSum,
                Vencimento = previsao.DataVencimento,
                Observacao = previsao.Observacao,
                MesReferencia = previsao.DataVencimento,
                SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)previsao.SegmentoDoBoleto,
                TipoDePagamento = (TiposDeMeioPagamento)previsao.TipoMeioPagamento,
                TiposDeMeioDePagamentoBoleto = (TiposDeMeioDePagamentoBoleto)Convert.ToInt32(previsao.TipoBoleto),
                FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)Enum.Parse(typeof(TiposDeFormaDePagamentoBancoEnum), previsao.FormaDePagamentoBanco.ToString()),
                TipoDoBoleto = Convert.ToInt32(previsao.TipoBoleto),
                CodigoDaReceita = previsao.CodigoDaReceita,
                IdentificadorFgts = previsao.IdentificadorFgts,
                TipoDePagamentoBancoEnum = previsao.TipoDePagamentoBancoEnum,
                ItemDeFormulario = previsao.ItemDeFormulario,
                CnpjContribuinte = previsao.CnpjContribuinte,
                Projeto = previsao.Projeto,
                Contrato = novoContrato,
                BeneficiarioDePagamento = previsao.BeneficiarioDePagamento
            };
            return meioPagamento;
        }

        /// <summary>
        /// Maps the clone onto a Pix QR code payment method, carrying the QR code, link and
        /// transaction id from the copied Pix fields; the amount again fills both total and boleto
        /// value.
        /// </summary>
        private MeioDePagamentoPixQrCode ObtemMeioDePagamentoPixQrCode(Boleto previsao, ContratoBancarioDePagamento novoContrato)
        {
            var meioPagamento = new MeioDePagamentoPixQrCode(_validadorMeioPagamentoPixQrCode)
            {
                CodigoDoBanco = previsao.CodigoBanco,
                CodigoDoContrato = previsao.CodigoDoContrato,
                DataDePagamento = previsao.DueDate,
                TotalDoPagamento = previsao.BoeSum,
                NumeroDoDocumento = previsao.NumeroDoDocumento,
                ValorDoBoleto = previsao.BoeSum,
                Vencimento = previsao.DataVencimento,
                Observacao = previsao.Observacao,
                SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)previsao.SegmentoDoBoleto,
                TipoDePagamento = (TiposDeMeioPagamento)previsao.TipoMeioPagamento,
                FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)Enum.Parse(typeof(TiposDeFormaDePagamentoBancoEnum), previsao.FormaDePagamentoBanco.ToString()),
                CodigoDaReceita = previsao.CodigoDaReceita,
                TipoDePagamentoBancoEnum = previsao.TipoDePagamentoBancoEnum,
                ItemDeFormulario = previsao.ItemDeFormulario,
                CnpjContribuinte = previsao.CnpjContribuinte,
                Projeto = previsao.Projeto,
                QrCodePix = previsao.QrCodePix,
                LinkUrlPix = previsao.LinkUrlPix,
                TxId = previsao.TxIdPix,
                TipoDePagamentoBanco = previsao.TipoDePagamentoBanco,
                BeneficiarioDePagamento = previsao.BeneficiarioDePagamento,
                DescontoPorInstrucao = previsao.DescontoPorInstrucao,
                PermitirPagaBoletoMultaJuros = previsao.PermitirPagaBoletoMultaJuros,
                Contrato = novoContrato
            };
            return meioPagamento;
        }

        /// <summary>
        /// Loads the parcels linked to the old record and prepares them for the clone. Each
        /// parcel's internal number is reset to its manual number and then recalculated by the
        /// parcel service using today's exchange rates. When the new contract asks for it, the
        /// parcel also takes the project of its currently open counterpart.
        /// </summary>
        private List<Parcela> UpdateListaDeParcelas(Boleto boleto, ContratoBancarioDePagamento contrato)
        {
            List<Parcela> parcelas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(boleto.BoeNum);
            List<TaxaDeCambio> taxasDeCambio = _todasAsTaxaDeCambio.ObterPor(_dataDoServidor.DataAgora().Date);

            parcelas.ForEach(parcela =>
            {
                parcela.NumeroInterno = parcela.NumeroManual;
                _servicoDeParcela.ObtemNovaParcelaPeloCampo(parcela, "ValorDoImpostoRetido", taxasDeCambio, false, 0, false);

                // Inside ForEach this return only skips the project step for the current parcel;
                // the loop continues with the next one.
                if (!contrato.AtribuirProjetoDocumentoPagamento)
                    return;

                // The filter is a shared field that is overwritten on every iteration, so these
                // three keys must be set immediately before each lookup.
                _filtroPorChave.NumeroDaParcela = parcela.NumeroDaParcela;
                _filtroPorChave.NumeroInterno = parcela.NumeroInterno;
                _filtroPorChave.TipoDeDocumento = parcela.TipoDeDocumento;
                var parcelaAtual = _todasAsParcelas.ObtemParcelaAbertaPor(_filtroPorChave);
                // The project is only replaced when the open parcel exists and has a non-empty
                // project; otherwise the parcel keeps its own.
                if (!string.IsNullOrEmpty(parcelaAtual?.Projeto))
                {
                    parcela.Projeto = parcelaAtual.Projeto;
                }
            });
            return parcelas;
        }

        /// <summary>
        /// Builds slim copies that carry only key, number, contract code and one cancellation
        /// occurrence for Cancel. The records passed in are not modified, so their full data is
        /// still available for the clone.
        /// </summary>
        private List<Boleto> ObtemListaParaCancelar(List<Boleto> listaDeBoleto)
        {
            var listaParaCancelar = new List<Boleto>();
            string ocorrenica = $"Pagamento cancelado por Transferencia de Contrato!";

            foreach (var boleto in listaDeBoleto)
            {
                var iOcorrencia = ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento.CancelamentoPagamento, ocorrenica);

                var item = new Boleto()
                {
                    BoeKey = boleto.BoeKey,
                    BoeNum = boleto.BoeNum,
                    CodigoDoContrato = boleto.CodigoDoContrato,
                    ListaDeOcorrenciasDoPagamento = { iOcorrencia }
                };

                listaParaCancelar.Add(item);
            }
            return listaParaCancelar;
        }

        /// <summary>
        /// Finds which bank the payment goes to. For Boleto this is the first three characters of
        /// the barcode; a barcode shorter than three characters throws, which ends up as a logged
        /// error for that record. The transfer and Pix types use the copied bank code, and every
        /// other type yields an empty string, which UpdateDadosTransferencia treats as no change.
        /// </summary>
        private static string ObtemBancoDoPagamento(Boleto boleto)
        {
            switch (boleto.TipoMeioPagamentoEnum)
            {
                case TiposDeMeioPagamento.Boleto:
                    return boleto.CodigoBarras.Substring(0, 3);

                case TiposDeMeioPagamento.Transferencia:
                    return boleto.CodigoBanco;

                case TiposDeMeioPagamento.PixTransferencia:
                    return boleto.CodigoBanco;

                case TiposDeMeioPagamento.PixQrCode:
                    return boleto.CodigoBanco;
            }
            return string.Empty;
        }

        /// <summary>
        /// The occurrence is stamped with the connected user's name and with the local clock
        /// through DateTime.Now, unlike the clone's CreateDate, which uses the server date service.
        /// </summary>
        private OcorrenciasDoPagamento ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento origemOcorrencia, string mensagem)
        {
            var ocorrencia = new OcorrenciasDoPagamento()
            {
                Origem = Convert.ToInt32(origemOcorrencia),
                Ocorrencia = mensagem,
                UsuarioProcesso = _usuarioConectado.UserName,
                DataProcesso = DateTime.Now
            };

            return ocorrencia;
        }
    }
}
