/*
 * Validates payment means before a payment order is made and builds the rows of the payment
 * selection grid. ConverteParaTipoDePagamento resolves a contract and a TED/DOC purpose. It uses
 * them to set the bank payment type on a transfer means and on its forecast. The boleto and Pix QR
 * code validators compare the document amount with the sum of its installments, then store the
 * installment total. ValidaCreditoFornecedorNoMeioDePagamento stops payment while a supplier has
 * open advances. ObterPagamentosParaOrdemDePagamento gathers boletos, transfers between accounts
 * and transfers to clients through their filters and maps each into PagamentoSelecao, and
 * ConvertPagamentoSelecaoEmTransferenciaEntreContas maps selected rows back into transfers between
 * accounts.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Throws when the contract or the purpose cannot be resolved. Otherwise it writes the bank
        /// payment type onto both the means and the forecast, then copies the observation and the
        /// judicial identifiers from the forecast onto the means.
        /// </summary>
        public void ConverteParaTipoDePagamento(Boleto previsao, MeioDePagamentoTransferencia meioPgtoTransf)
        {
            // A contract already attached to the means is used first, and only when it is null is
            // the contract looked up by its code.
            var contrato = meioPgtoTransf.Contrato ?? _todosContratos.ObterPor(meioPgtoTransf.CodigoDoContrato);
            if (contrato == null)
                throw new Exception("Contrato não informado!");

            // Purposes are looked up per bank of the contract, so the same purpose code can be
            // found for one bank and be missing for another.
            var finalidade = _todasAsFinalidadesDeTedOuDoc.ObterPor(contrato.CodigoDoBanco, meioPgtoTransf.FinalidadeDoDocOuTed);
            if(finalidade == null)
            {
                // Trim runs before the emptiness check, so a purpose of only spaces counts as not
                // selected, while any other unmatched value is reported as not registered for that
                // bank.
                string msg = string.IsNullOrEmpty(meioPgtoTransf.FinalidadeDoDocOuTed?.Trim()) ? "Nenhuma finalidade foi selecionada para a previsão de pagamento" : $"Finalidade [{meioPgtoTransf.FinalidadeDoDocOuTed}] não cadastrada para o banco [{contrato.CodigoDoBanco}]";
                throw new Exception(msg);
            }

            // A negative TipoDePagamento falls back to 1 before the cast, so -1 becomes 1 and 3
            // stays 3; the cast itself does not check that the number is a defined member of the
            // enum.
            meioPgtoTransf.TipoDePagamentoBancoEnum = (TipoDePagamentoBanco.TipoDePagamentoBancoEnum)(finalidade.TipoDePagamento >= 0 ? finalidade.TipoDePagamento : 1);
            // The forecast takes the same type as the means so both carry the same value.
            previsao.TipoDePagamentoBancoEnum = meioPgtoTransf.TipoDePagamentoBancoEnum;

            // Each of these three copies happens only when the forecast has a value, so a blank
            // value on the forecast leaves whatever the means already holds.
            if(!previsao.Observacao.IsEmpty())
                meioPgtoTransf.Observacoes = previsao.Observacao;

            if (!string.IsNullOrEmpty(previsao.IdentificacaoJudicial))
                meioPgtoTransf.IdentificacaoJudicial = previsao.IdentificacaoJudicial;

            if (!string.IsNullOrEmpty(previsao.IdentificadorTedJudicial))
                meioPgtoTransf.IdentificadorTedJudicial = previsao.IdentificadorTedJudicial;
        }

        /// <summary>
        /// The expected amount is the sum of TotalDoPagamento, plus the summed discounts when the
        /// boleto uses discount by instruction. For example, installments of 40 and 50 with
        /// discounts of 5 and 5 expect 100 with that flag and 90 without it.
        /// </summary>
        public void ValidarValorDasParcelasDoBoleto(List<Parcela> parcelas, MeioDePagamentoBoleto meioPgtoBoleto)
        {
            decimal valorComDesconto = parcelas.Sum(x => x.TotalDoPagamento);
            if (meioPgtoBoleto.DescontoPorInstrucao)
                valorComDesconto += parcelas.Sum(x => x.ValorDoDesconto);

            // The absolute value makes an amount above and an amount below the sum count alike;
            // boleto 95 against expected 100 gives a difference of 5.
            var diff = Math.Abs(meioPgtoBoleto.ValorDoBoleto - valorComDesconto);
            // True when fines and interest are allowed on the boleto but the summed fines and the
            // summed interest of all installments are both zero; it triggers the error after the
            // amount check.
            var isAutorizaPermitirLancarMultaEJurosNoPagamento = meioPgtoBoleto.PermitirPagaBoletoMultaJuros && 
                                            parcelas.Sum(x => x.ValorMulta) == 0 && 
                                            parcelas.Sum(x => x.ValorDoJurosMora) == 0;

            // A difference is only tolerated in two cases. The first is when payment parameters
            // exist, PagamentoParcialDescontoPorInstrucao is on and the boleto uses discount by
            // instruction. The second is when fines and interest are allowed. Otherwise any
            // difference, even 0.01 between 100 and 99.99, throws.
            if (diff > 0 && ((_parametrosPagamento == null) || !_parametrosPagamento.PagamentoParcialDescontoPorInstrucao || !meioPgtoBoleto.DescontoPorInstrucao) && !meioPgtoBoleto.PermitirPagaBoletoMultaJuros)
            {
                throw new Exception($"Valor do Boleto [{meioPgtoBoleto.ValorDoBoleto:N2}] diferente da Soma das parcelas [{valorComDesconto:N2}]");
            }

            // When fines and interest are allowed, the amount check above is skipped, and this
            // check then demands at least some fine or interest value in the installments.
            if (isAutorizaPermitirLancarMultaEJurosNoPagamento)
                throw new Exception("Foi informado que existe multa/juros para o pagamento mas não foram informados valores de multa e/ou juros");

            // The stored total leaves the discounts out even when they were added for the
            // comparison, so the earlier example stores 90, not 100.
            meioPgtoBoleto.TotalDoPagamento = parcelas.Sum(x => x.TotalDoPagamento);
        }

        /// <summary>
        /// Follows the same rules and order as the boleto validation; the amount compared is the
        /// ValorDoBoleto property of the Pix means, and only the mismatch message differs.
        /// </summary>
        public void ValidarValorDasParcelasDoPixQrCode(List<Parcela> parcelas, MeioDePagamentoPixQrCode meioPgtoPixQrCode)
        {
            decimal valorComDesconto = parcelas.Sum(x => x.TotalDoPagamento);
            if (meioPgtoPixQrCode.DescontoPorInstrucao)
                valorComDesconto += parcelas.Sum(x => x.ValorDoDesconto);

            var diff = Math.Abs(meioPgtoPixQrCode.ValorDoBoleto - valorComDesconto);
            var isAutorizaPermitirLancarMultaEJurosNoPagamento = meioPgtoPixQrCode.PermitirPagaBoletoMultaJuros && 
                                            parcelas.Sum(x => x.ValorMulta) == 0 && 
                                            parcelas.Sum(x => x.ValorDoJurosMora) == 0;

            if (diff > 0 && ((_parametrosPagamento == null) || !_parametrosPagamento.PagamentoParcialDescontoPorInstrucao || !meioPgtoPixQrCode.DescontoPorInstrucao) && !meioPgtoPixQrCode.PermitirPagaBoletoMultaJuros)
            {
                throw new Exception($"Valor do Pix [{meioPgtoPixQrCode.ValorDoBoleto:N2}] diferente da Soma das parcelas [{valorComDesconto:N2}]");
            }

            if (isAutorizaPermitirLancarMultaEJurosNoPagamento)
                throw new Exception("Foi informado que existe multa/juros para o pagamento mas não foram informados valores de multa e/ou juros");

            meioPgtoPixQrCode.TotalDoPagamento = parcelas.Sum(x => x.TotalDoPagamento);
        }
        /// <summary>
        /// Does nothing unless the parameter NaoGerarPagamentoParaFornecedorComCredito is on. Only
        /// boleto and transfer means are checked, and each of them can skip the check with its own
        /// NaoValidarCredito flag. Any other means type passes without a query.
        /// </summary>
        public void ValidaCreditoFornecedorNoMeioDePagamento(List<Parcela> parcelas, IMeioDePagamento meioDePagamento, Parametro parametro)
        {
            var meioPgtoBoleto = meioDePagamento as MeioDePagamentoBoleto;
            var meioPgtoTransf = meioDePagamento as MeioDePagamentoTransferencia;
            if (!parametro.NaoGerarPagamentoParaFornecedorComCredito) return;

            // Open advances are queried for every distinct supplier code among the installments,
            // not only the first.
            var codigoDosFornecedores = parcelas.GroupBy(f => f.CodigoFornecedor).Select(x => x.Key).ToList();
            var primeiraParcela = parcelas.FirstOrDefault();
            // The message names only the supplier of the first installment; with an empty list
            // both parts are null and the text is just " - ".
            var parceiroDeNegocioEscolhido = $"{primeiraParcela?.CodigoFornecedor} - {primeiraParcela?.NomeFornecedor}";

            // The {0} placeholder is filled later by string.Format with the advance numbers, while
            // the supplier text is already joined into the format string.
            string msgParaException = "Existem adiantamentos de número(s) [{0}], em aberto para o parceiro de negócio [" + parceiroDeNegocioEscolhido + "]";
            if (meioPgtoBoleto != null)
            {
                // Returning here ends the whole method, so the transfer branch below is not
                // reached either.
                if (meioPgtoBoleto.NaoValidarCredito) return;
                var adiantamentosFornecedores = _todosOsAdiantamentoFornecedor.ObterAbertoPor(codigoDosFornecedores);
                if (adiantamentosFornecedores.Any())
                {
                    // Advance numbers are joined with a comma and a space, for example "12, 15".
                    string numeroDosAdiantamentos = string.Join(", ", adiantamentosFornecedores.Select(x => x.Numero).ToList());

                    msgParaException = string.Format(msgParaException, numeroDosAdiantamentos);
                    throw new Exception(msgParaException);
                }
            }

            // A means that is not a MeioDePagamentoTransferencia stops here, including a boleto
            // means that passed the check above.
            if (meioPgtoTransf == null) return;
            if (meioPgtoTransf.NaoValidarCredito) return;
            // The same advance query as the boleto branch, run again for the transfer means.
            var adiantamentosFornecedo = _todosOsAdiantamentoFornecedor.ObterAbertoPor(codigoDosFornecedores);
            if (!adiantamentosFornecedo.Any()) return;
            string numeroDosAdiantamento = string.Join(", ", adiantamentosFornecedo.Select(x => x.Numero).ToList());

            msgParaException = string.Format(msgParaException, numeroDosAdiantamento);
            throw new Exception(msgParaException);
        }
        /// <summary>
        /// Retorna lista de PagamentoSelecao [Linha do Grid na tela de seleção de pagamentos]
        /// </summary>
        public List<PagamentoSelecao> ObterPagamentosParaOrdemDePagamento(FiltroBoletoPagamento filtrosParaBoletos, FiltroTransferenciaEntreConta filtrosTransferenciaEntreContas,FiltroTransferenciaParaCliente filtrosTransferenciaParaClientes)
        {
            // Each filter is optional and a null filter skips its category. Rows are appended as
            // boletos first, then transfers between accounts, then transfers to clients. With all
            // three filters null the list is empty.
            var pagamentoSelecoes = new List<PagamentoSelecao>();

            if (filtrosParaBoletos != null)
            {
                var boletos = ObterPor(filtrosParaBoletos);
                var boletoSelecoes = ConvertBoletosEmPagamentoSelecao(boletos);
                pagamentoSelecoes.AddRange(boletoSelecoes);
            }

            if (filtrosTransferenciaEntreContas != null)
            {
                var transferencias = _servicoDeTransferenciaEntreConta.ObterPor(filtrosTransferenciaEntreContas);
                var transferenciaSelecoes = ConvertTransferenciaEntreContasEmPagamentoSelecao(transferencias);
                pagamentoSelecoes.AddRange(transferenciaSelecoes);
            }
            
            if (filtrosTransferenciaParaClientes != null)
            {
                var transferencias = _servicoDeTransferenciaParaCliente.ObterPor(filtrosTransferenciaParaClientes);
                // Runs on the fetched list before the mapping, so the rows take whatever this
                // update changes on those transfers.
                AtualizaDadosTransferenciasParaCliente(transferencias);
                var transferenciaSelecoes = ConverterTransferenciaParaClienteEmPagamentoSelecao(transferencias);
                pagamentoSelecoes.AddRange(transferenciaSelecoes);
            }
           
            return pagamentoSelecoes;
        }

        /// <summary>
        /// The creation date is the payment date, falling back to the launch date when it is null.
        /// Both due dates take the transfer date. Boleto type and segment are set to NaoDefinido,
        /// TipoMeioPagamento is fixed to TransferenciaParaCliente as an int, and the source object
        /// stays reachable through TransferenciaClienteOrigem.
        /// </summary>
        private List<PagamentoSelecao> ConverterTransferenciaParaClienteEmPagamentoSelecao(List<TransferenciaParaCliente> transferenciaParaCliente)
        {
            return transferenciaParaCliente.Select(transfCliente => new PagamentoSelecao
            {
                ContratoOrigem = transfCliente.ContratoOrigem,                
                DataCriacao = transfCliente.DataDoPagamento ?? transfCliente.DataLancamento,
                DataVencimento = transfCliente.DataTransferencia,
                DataVencimentoOriginal = transfCliente.DataTransferencia,                
                TotalPagamento = transfCliente.ValorDaTransferencia,
                TotalPorExtenso = transfCliente.ValorPorExtenso,                
                Status = transfCliente.Status,
                Situacao = transfCliente.Situacao,
                CardCode = transfCliente.CodigoCliente,
                CardName = transfCliente.NomeCliente,
                NrTransferencia = transfCliente.NrTransferencia,
                TipoDeTransfrencia = transfCliente.TipoDeTransfrencia,
                Finalidade = transfCliente.Finalidade,
                FormaDePagamentoBanco = transfCliente.FormaDePagamentoBanco,
                TipoBoleto = Convert.ToInt32(TiposDeMeioDePagamentoBoleto.NaoDefinido).ToString(),
                SegmentoDoBoleto = Convert.ToInt32(TipoSegmentoDeBoletoEnum.NaoDefinido),
                TipoMeioPagamento = TiposDeMeioPagamento.TransferenciaParaCliente.To<int>(),
                TecId = transfCliente.Id,
                Observacoes = transfCliente.Observacao,
                FavorecidoBanco = transfCliente.FavorecidoBanco,
                FavorecidoAgencia = transfCliente.FavorecidoAgencia,
                FavorecidoConta = transfCliente.FavorecidoConta,
                FavorecidoEnderecoLogradouro = transfCliente.FavorecidoEnderecoLogradouro,
                FavorecidoEnderecoTipoLogradouro = transfCliente.FavorecidoEnderecoTipoLogradouro,
                FavorecidoEnderecoComplemento = transfCliente.FavorecidoEnderecoComplemento,
                FavorecidoEnderecoNumero = transfCliente.FavorecidoEnderecoNumero,
                FavorecidoEnderecoBairro = transfCliente.FavorecidoEnderecoBairro,
                FavorecidoEnderecoCep = transfCliente.FavorecidoEnderecoCep,
                FavorecidoEnderecoMunicipio = transfCliente.FavorecidoEnderecoMunicipio,
                FavorecidoEnderecoUf = transfCliente.FavorecidoEnderecoUf,
                FavorecidoTipoInscricao = transfCliente.FavorecidoTipoInscricao,
                FavorecidoInscricao = transfCliente.FavorecidoInscricao,
                FavorecidoNome = transfCliente.FavorecidoNome,
                TransferenciaClienteOrigem = transfCliente,
                ProtocoloPagamentoOnline = transfCliente.ProtocoloPagamentoOnline,
                DataCriacaoPagamento = transfCliente.DataCriacaoPagamento,
                Usuario = transfCliente.Usuario
            }).ToList();
        }

        /// <summary>
        /// Unlike the client mapping, TipoMeioPagamento comes from the transfer's own
        /// MeioDePagamento, and the destination contract, destination branch and destination
        /// project are carried over. The source object stays reachable through TransferenciaOrigem.
        /// </summary>
        private List<PagamentoSelecao> ConvertTransferenciaEntreContasEmPagamentoSelecao(List<TransferenciaEntreConta> transferenciaEntreContas)
        {
            return transferenciaEntreContas.Select(transferencia => new PagamentoSelecao
            {
                ContratoOrigem = transferencia.ContratoOrigem,
                ContratoDestino = transferencia.ContratoDestino,
                DataCriacao = transferencia.DataLancamento,
                DataVencimento = transferencia.DataTransferencia,
                DataVencimentoOriginal = transferencia.DataTransferencia,
                TotalPagamento = transferencia.ValorDaTransferencia,
                TotalPorExtenso = transferencia.ValorPorExtenso,
                Status = transferencia.Status,
                Situacao = transferencia.Situacao,
                NrTransferencia = transferencia.NrTransferencia,
                TipoMeioPagamento = transferencia.MeioDePagamento,
                TipoDeTransfrencia = transferencia.TipoDeTransfrencia,
                Finalidade = transferencia.Finalidade,
                FormaDePagamentoBanco = transferencia.FormaDePagamentoBanco,
                TipoBoleto = Convert.ToInt32(TiposDeMeioDePagamentoBoleto.NaoDefinido).ToString(),
                SegmentoDoBoleto = Convert.ToInt32(TipoSegmentoDeBoletoEnum.NaoDefinido),
                TecId = transferencia.Id,
                FilialDestinoCodigo = transferencia.FilialDestinoCodigo,
                FavorecidoPaisBanco = transferencia.FavorecidoPaisBanco,
                FavorecidoBanco = transferencia.FavorecidoBanco,
                FavorecidoAgencia = transferencia.FavorecidoAgencia,
                FavorecidoConta = transferencia.FavorecidoConta,
                FavorecidoContaNome = transferencia.FavorecidoContaNome,
                Observacoes = transferencia.Observacao,
                FavorecidoEnderecoLogradouro = transferencia.FavorecidoEnderecoLogradouro,
                FavorecidoEnderecoTipoLogradouro = transferencia.FavorecidoEnderecoTipoLogradouro,
                FavorecidoEnderecoComplemento = transferencia.FavorecidoEnderecoComplemento,
                FavorecidoEnderecoNumero = transferencia.FavorecidoEnderecoNumero,
                FavorecidoEnderecoBairro = transferencia.FavorecidoEnderecoBairro,
                FavorecidoEnderecoCep = transferencia.FavorecidoEnderecoCep,
                FavorecidoEnderecoMunicipio = transferencia.FavorecidoEnderecoMunicipio,
                FavorecidoEnderecoUf = transferencia.FavorecidoEnderecoUf,
                FavorecidoTipoInscricao = transferencia.FavorecidoTipoInscricao,
                FavorecidoInscricao = transferencia.FavorecidoInscricao,
                FavorecidoNome = transferencia.FavorecidoNome,
                TransferenciaOrigem = transferencia,
                ProtocoloPagamentoOnline = transferencia.ProtocoloPagamentoOnline,
                DataCriacaoPagamento = transferencia.DataCriacaoPagamento,
                Projeto = transferencia.ProjetoDestino,
                Usuario = transferencia.Usuario,
                Operacao = transferencia.Operacao
            }).ToList();
        }

        /// <summary>
        /// BoeNum fills both NumeroBoleto and NumeroPagamento. DataVencimento comes from DueDate
        /// while DataVencimentoOriginal comes from the boleto's DataVencimento. Status keeps the
        /// enum as an int while StatusEnum keeps the enum itself. A contract code of 0 replaces the
        /// observation with a fixed message.
        /// </summary>
        private List<PagamentoSelecao> ConvertBoletosEmPagamentoSelecao(List<Boleto> boletos)
        {
            return boletos.Select(boleto => new PagamentoSelecao
            {
                ChaveDoBoleto = boleto.BoeKey,
                NumeroBoleto = boleto.BoeNum,
                Status = (int)boleto.BoeStatusEnum,
                DataCriacao = boleto.CreateDate,
                DataVencimento = boleto.DueDate,
                DataVencimentoOriginal = boleto.DataVencimento,
                TipoDeTransfrencia = boleto.TipoTransf,
                Situacao = boleto.SituacaoDoBoleto,
                TotalPagamento = boleto.BoeSum,
                TotalPorExtenso = boleto.TotalWords,
                ContratoOrigem = boleto.CodigoDoContrato,
                NumeroPagamento = boleto.BoeNum,
                CardCode = boleto.CardCode,
                CardName = boleto.CardName,
                TipoMeioPagamento = boleto.TipoMeioPagamento,
                Finalidade = boleto.Finalidade,
                SegmentoDoBoleto = boleto.SegmentoDoBoleto,
                TipoBoleto = boleto.TipoBoleto,
                FormaDePagamentoBanco = boleto.FormaDePagamentoBanco,
                BeneficiarioPagamento = boleto.BeneficiarioDePagamento,
                BoletoOrigem = boleto,
                Observacoes = boleto.CodigoDoContrato == Convert.ToDecimal(0) ? "Boleto não gerado pelo Bank Plus" : boleto.Observacao,
                CnpjContribuinte = boleto.CnpjContribuinte,
                ProtocoloPagamentoOnline = boleto.ProtocoloPagamentoOnline,
                DataCriacaoPagamento = boleto.DataCriacaoPagamento,
                Projeto = boleto.Projeto,
                IdentificacaoJudicial = boleto.IdentificacaoJudicial,
                DonoTitularNome = boleto.DonoTitularNome,
                FavorecidoBanco = boleto.FavorecidoBanco,
                FavorecidoAgencia = boleto.FavorecidoAgencia,
                FavorecidoConta = boleto.FavorecidoConta,
                PermitirRiscoSacado = boleto.PermitirRiscoSacado,
                NumeroDaNota = boleto.NumeroDaNota,
                SerieStr = boleto.SerieStr,
                NumeroParcela = boleto.NumeroParcelaNotificacao,
                DataReferenciaNota = boleto.DataReferenciaNota,
                StatusEnum = boleto.BoeStatusEnum,
                SituacaoEnum = boleto.BoletoSituacaoEnum,
                Usuario = boleto.Usuario,
                Moeda = boleto.Moeda,
                TotalMoedaEstrangeira = boleto.TotalMoedaEstrangeira,
                NomeDoTerceiro = boleto.NomeDoTerceiro,
                InscricaoTerceiro = boleto.InscricaoTerceiro,
                TipoInscricaoTerceiro = boleto.TipoInscricaoTerceiro,
                IdentificadorTedJudicial = boleto.IdentificadorTedJudicial,
                Operacao = boleto.Operacao,
                NumeroDaFatura = boleto.NumeroDaFatura
            }).ToList();
        }

        /// <summary>
        /// Converte Lista de PagamentoSelecao para a Lista do tipo TransferenciaEntreConta
        /// </summary>
        public List<TransferenciaEntreConta> ConvertPagamentoSelecaoEmTransferenciaEntreContas(List<PagamentoSelecao> pagamentoSelecoes)
        {
            // Only rows whose NrTransferencia starts with "TEC" are converted. Fields such as the
            // account name, the beneficiary address and registration, observations and project are
            // not copied back, so a round trip through PagamentoSelecao loses them.
            return pagamentoSelecoes.Where(c => c.NrTransferencia.StartsWith("TEC")).Select(x => new TransferenciaEntreConta
            {
                Id = x.TecId,
                ContratoOrigem = x.ContratoOrigem,
                ContratoDestino = x.ContratoDestino,
                DataLancamento = x.DataCriacao,
                DataTransferencia = x.DataVencimento,
                ValorDaTransferencia = x.TotalPagamento,
                ValorPorExtenso = x.TotalPorExtenso,
                Status = x.Status,
                Situacao = x.Situacao,                
                MeioDePagamento = x.TipoMeioPagamento,
                TipoDeTransfrencia = x.TipoDeTransfrencia,
                Finalidade = x.Finalidade,
                FormaDePagamentoBanco = x.FormaDePagamentoBanco,
                FavorecidoBanco = x.FavorecidoBanco,
                FavorecidoPaisBanco = x.FavorecidoPaisBanco,
                FavorecidoAgencia = x.FavorecidoAgencia,
                FavorecidoConta = x.FavorecidoConta,
                FilialDestinoCodigo = x.FilialDestinoCodigo,
                ProtocoloPagamentoOnline = x.ProtocoloPagamentoOnline,
                DataCriacaoPagamento = x.DataCriacaoPagamento,
                Usuario = x.Usuario,
                Operacao = x.Operacao
            }).ToList();
        }
    }
}
