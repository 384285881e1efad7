/*
 * Turns payment forecasts (boletos) into stored payments and cancels batches of payments.
 * Inclusion sets the forecast's status to Gerado, stores the converted payment and, depending on a
 * parameter, its parcels, then writes the stored id back. Cancelar checks every boleto and marks
 * it cancelled. It cancels the accounts-payable entries of those not already cancelled, then
 * updates situations and records occurrences, all inside one transaction. Helpers run an optional
 * external validation, copy Pix or transfer data onto a boleto, set the approval situation from
 * the contract's approval type, and build the accounts-payable record for a payment.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using Boleto = MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Boleto;
using BoletoSituacao = MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.BoletoSituacao;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Does nothing unless the parameter enables it. Parcels are grouped by document type (as
        /// int) and internal number, so each document is sent once: three parcels of the same
        /// document yield one IdDoDocumento. Any non-empty message returned aborts the operation by
        /// throwing an Exception carrying that message.
        /// </summary>
        private void ExecutarValidacaoCustomizadaGeracaoPrevisaoPagamentoSeNecessario(Dominio.Pagamentos.Administracoes.Boletos.Boleto pagamento)
        {
            if (!_parametrosPagamento.ExecutarValidacaoGeracaoPrevisaoPagamento) return;
            var parcelas = pagamento.Parcelas.GroupBy(x => new { TipoDeDocumento = x.TipoDeDocumento.To<int>(), DocumentoId = x.NumeroInterno }).ToList().Select(g =>
            new Sbo.Documentos.IdDoDocumento
            {
                TipoDoDocumento = g.Key.TipoDeDocumento,
                DocumentoId = g.Key.DocumentoId,
            }).ToList();
            var mensagemDeRetorno = _todaValidacaoGeracaoPrevisaoPagamento.ObterValidacaoPrevisaopagamento(parcelas);
            if (!string.IsNullOrEmpty(mensagemDeRetorno)) throw new Exception(mensagemDeRetorno);
        }

        /// <summary>
        /// Chooses the fields by the runtime type of the payment medium. A Pix QR code medium
        /// supplies the QR code, TxId and link. A transfer medium supplies the supplier account
        /// type, Pix key type and key. Any other medium leaves the boleto unchanged.
        /// </summary>
        private void AtualizaDadosDoPixDoMeioDePagamento(Dominio.Pagamentos.Administracoes.Boletos.Boleto pagamento)
        {
            if (pagamento.MeioDePagamento is MeioDePagamentoPixQrCode pixAtualizado)
            {
                pagamento.QrCodePix = pixAtualizado.QrCodePix;
                pagamento.TxIdPix = pixAtualizado.TxId;
                pagamento.LinkUrlPix = pixAtualizado.LinkUrlPix;
            }
            else if (pagamento.MeioDePagamento is MeioDePagamentoTransferencia pavCriadoAgora)
            {
                pagamento.TipoContaFornecedor = pavCriadoAgora.TipoContaFornecedor;
                pagamento.TipoChavePix = pavCriadoAgora.TipoChavePix;
                pagamento.ChavePix = pavCriadoAgora.ChavePix;
            }
        }

        /// <summary>
        /// The forecast's status is set to Gerado before it is converted to a Pagamento and stored.
        /// </summary>
        private void IncluirPagamento(Dominio.Pagamentos.Administracoes.Boletos.Boleto previsao)
        {
            previsao.BoeStatusEnum = BoletoStatus.Gerado;
            var pagamento = ObterPagamento(previsao);
            var pagamentoCodigo = _todosOsPagamento.Incluir(pagamento);
            // Parcels are stored separately only when SAP boleto functionality is turned off, each
            // stamped with the code returned by the payment insertion.
            if (_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                pagamento.Parcelas.ForEach(p => p.PagamentoCodigo = pagamentoCodigo);
                _todosOsPagamentoParcela.Incluir(pagamento.Parcelas);
            }

            // Reads pagamento.BoletoId after insertion and copies it, cast to int, into the
            // forecast's BoeKey.
            previsao.BoeKey = (int)pagamento.BoletoId;
        }

        /// <summary>
        /// The situation is always reset to Gerado first. Only the Previsao and PrevisaoOrdem
        /// approval types move it to AguardandoAprovacao and append an occurrence stamped with the
        /// current time and the connected user's name.
        /// </summary>
        private void AtualizarSituacaoBoletoParaAguardandoAprovacaoCasoNecessario(ContratoBancarioDePagamento contratoBancario, Boleto pagamento)
        {
            pagamento.BoletoSituacaoEnum = BoletoSituacao.Gerado;
            if (!ValidarTipoAprovacaoPrevisaoPagamento(contratoBancario.TiposDeAprovacoesEnum)) return;

            pagamento.BoletoSituacaoEnum = BoletoSituacao.AguardandoAprovacao;
            pagamento.ListaDeOcorrenciasDoPagamento.Add(new OcorrenciasDoPagamento
            {
                ChaveBoleto = pagamento.BoeKey,
                DataProcesso = DateTime.Now,
                Ocorrencia = "Alteração da Situação para [" + ((BoletoSituacao)pagamento.SituacaoDoBoleto).ToString() + "]",
                Origem = (int)Ocorrencias.EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento,
                UsuarioProcesso = _usuarioConectado.UserName
            });
        }

        private bool ValidarTipoAprovacaoPrevisaoPagamento(TiposDeAprovacoesEnum tipoProcessoAprovacao)
        {
            return tipoProcessoAprovacao == TiposDeAprovacoesEnum.Previsao || tipoProcessoAprovacao == TiposDeAprovacoesEnum.PrevisaoOrdem;
        }

        /// <summary>
        /// Several fields come from the first parcel, so Parcelas must not be empty, or
        /// Enumerable.First throws. The payment form is looked up first among the contract's forms
        /// that match the payment medium code. If none matches, it falls back to the general link
        /// between form and medium type. If both fail, it throws with the medium's description.
        /// </summary>
        private ContaAPagarBoletoSap ObtemContasAPagarAPartirDoPagamento(Boleto pagamento, ContratoBancarioDePagamento contrato)
        {
            var parcela = pagamento.Parcelas.First();
            var formaDePagamentoDoContrato = _todasAsFormasDePagamentoDoContratoDePagamento.ObterPorContrato(pagamento.CodigoDoContrato).FirstOrDefault(x => x.MeioDePagamento == pagamento.TipoMeioPagamento);
            var formaDePagamento = formaDePagamentoDoContrato?.FormaDePagamento;

            if (formaDePagamentoDoContrato == null)
            {
                var vinculoDeFormaEMeioDePgto = _todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto.ObterPorMeioDePgto(pagamento.TipoMeioPagamentoEnum);
                formaDePagamento = vinculoDeFormaEMeioDePgto?.FormaDePagamento;
            }

            if (formaDePagamento == null)
            {
                var tipoMeioPgt = _todosOsTiposDeMeioDePgto.ObterPeloCodigo(pagamento.TipoMeioPagamento);
                throw new Exception("Não foi encontrada forma de pagamento configurada para o meio de pagamento[" + tipoMeioPgt?.Descricao + "] ");
            }

            // A contract template is used only if it is not blank after trimming. Otherwise a
            // default is built from the first parcel: note 123 and supplier X give " NF123 - X".
            var observacoesDiario =
                !string.IsNullOrEmpty(contrato.TemplateObservacaoDiario?.Trim())
                    ? contrato.TemplateObservacaoDiario
                    : $" NF{parcela.NumeroNota} - {parcela.NomeFornecedor}";

            var observacoesDiarioFormatado = ObterObservacaoDiario(parcela, observacoesDiario);

            // When the payment's CardCode or CardName is null, the first parcel's supplier code or
            // name is used instead.
            return new ContaAPagarBoletoSap
            {
                CodigoDaFilial = parcela.CodigoDaFilial,
                FormaDePagamentoDoBoleto = formaDePagamento,
                DataDeVencimentoDoBoleto = parcela.DataVencimento,
                ValorTotalDoBoleto = pagamento.BoeSum,
                CodigoDoParceiro = pagamento.CardCode ?? parcela.CodigoFornecedor,
                DataDeLancamento = pagamento.CreateDate,
                DataDoDocumento = pagamento.PmntDate,
                DataDeVencimento = pagamento.DueDate,
                ObervacoesDoDiario = observacoesDiarioFormatado,
                Parcelas = pagamento.Parcelas,
                Pagamento = pagamento,
                NomeDoParceiro = pagamento.CardName ?? parcela.NomeFornecedor,
                Observacoes = pagamento.Observacao
            };
        }

        /// <summary>
        /// Callers can pass acaoProgresso to receive the same progress object, mutated, at each
        /// stage. Passing null skips reporting.
        /// </summary>
        public void Cancelar(List<Boleto> listaDePagamento, Action<ProgressoServicoPagamento> acaoProgresso = null)
        {
            var contasAPagar = new List<ContaAPagarBoletoSap>();
            var listaDeAlteracaoDePagamento = new List<Boleto>();
            var progresso = new ProgressoServicoPagamento
            {
                QuantidadeProgresso = listaDePagamento.Count,
                Mensagem = "[MeldeVel] Validando Situação dos Boletos Aguarde..."
            };

            acaoProgresso?.Invoke(progresso);

            // Contracts for all boletos are loaded in one call. A contract that is not found
            // leaves Contrato null on its entries.
            var listaDeContratos = _todosContratos.ObterPor(listaDePagamento.Select(c => c.CodigoDoContrato).ToArray());

            foreach (var grupoContrato in listaDePagamento.GroupBy(p => p.CodigoDoContrato))
            {
                var contrato = listaDeContratos.FirstOrDefault(f => f.Codigo == grupoContrato.Key);
                foreach (var pag in listaDePagamento.Where(c => c.CodigoDoContrato == grupoContrato.Key))
                {
                    // Every boleto is validated before anything is written.
                    ValidaStatusNoCancelamentoBoleto(pag);
                    // Boletos already cancelled get no accounts-payable cancellation but still get
                    // the situation change below.
                    if (pag.BoeStatusEnum != BoletoStatus.Cancelado)
                        contasAPagar.Add(new ContaAPagarBoletoSap
                        {
                            CodigoDoBoleto = pag.BoeNum,
                            DataDeLancamento = pag.PmntDate,
                            DataDeVencimento = pag.DueDate,
                            Contrato = contrato,
                            Pagamento = pag
                        });

                    listaDeAlteracaoDePagamento.Add(AlteraSituacaoParaBoletoCancelado(pag));
                }
            }

            // Progress advances in thirds using integer division. With 10 boletos each step adds
            // 3, for a total of 9. With 2 boletos each step adds 0.
            progresso.Progresso += listaDePagamento.Count / 3;
            acaoProgresso?.Invoke(progresso);

            // Accounts-payable cancellation, situation update and occurrences share one
            // transaction. Complete is reached only if every step succeeds, so an exception skips
            // it.
            using (var transacao = _controleDeTransacao.Crie())
            {
                progresso.Mensagem = "[MeldeVel] Cancelando Pagamentos Aguarde...";
                acaoProgresso?.Invoke(progresso);
                if (contasAPagar.Any())
                    CancelarPagamentos(contasAPagar);

                progresso.Progresso += listaDePagamento.Count / 3;
                acaoProgresso?.Invoke(progresso);
                progresso.Mensagem = "[MeldeVel] Alterando Situação dos Pagamentos Aguarde...";
                acaoProgresso?.Invoke(progresso);

                // The boletos are converted to Pagamento objects before their situations are
                // updated in one call. The same boleto list is then used to record occurrences.
                _todosOsPagamento.AtualizarSituacao(ObterPagamento(listaDeAlteracaoDePagamento));
                IncluirOcorreciaNoPagamento(listaDeAlteracaoDePagamento);

                progresso.Progresso += listaDePagamento.Count / 3;
                acaoProgresso?.Invoke(progresso);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Converts each boleto with the single-item overload, keeping the input order.
        /// </summary>
        private List<Pagamento> ObterPagamento(List<Boleto> listaDeBoleto)
        {
            var listaDePagamento = new List<Pagamento>();
            listaDeBoleto.ForEach(previsao =>
            {
                var pagamento = ObterPagamento(previsao);
                listaDePagamento.Add(pagamento);
            });
            return listaDePagamento;
        }
    }
}
