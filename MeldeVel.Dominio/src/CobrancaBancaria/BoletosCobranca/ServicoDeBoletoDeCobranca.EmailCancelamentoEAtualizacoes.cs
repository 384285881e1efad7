/*
 * Partial part of the collection slip service that emails slips (a test slip, or slips built from
 * documents or installments, with optional DANFE and XML mails), loads slips for a service
 * process, cancels them, and changes their contract, modality, status or situation. Every write
 * method first reloads the slips from storage by code and changes the reloaded objects, not the
 * caller's. It then records history through GerarHistoricoBoleto and persists, both inside one
 * transaction. Cancellation first runs a step that may move some slips to awaiting cancellation
 * through AtualizarStatusBoleto. Bulk emailing reports progress through the shared
 * _progressoContador field and resets it to zero when done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        public void EnviarBoletoTestePorEmail(EmpresaLocal empresaLocal)
        {
            // The company must already be registered under the given code; the passed object alone
            // is not enough to send.
            var empresa = _servicoDeEmpresaLocal.ObterPor(empresaLocal.Codigo);
            if (empresa == null) throw new Exception($"Empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}] ainda não cadastrada!");

            // Only the company's first contract is used. It is reloaded by code, with 0 when there
            // is none, so that the loaded contract carries its licenses and a missing contract
            // ends in the exception below.
            var contrato = _servicoDeContratoBancario.ObterTodosPor(empresaLocal).FirstOrDefault();
            contrato = _servicoDeContratoBancario.ObterPor(contrato?.Codigo ?? 0.To<int>());
            if (contrato == null) throw new Exception($"Nenhum contrato configurado para a empresa selecionada!");
            var licenca = contrato.Licencas.FirstOrDefault();

            // The test slip gets its modality from the contract's first license, or Postal when
            // there is none. Its NossoNumero is left empty.
            var boleto = ObterBoletoParaTeste(empresaLocal);
            boleto.ContratoId = contrato.Codigo;
            boleto.EmpresaId = empresaLocal.Codigo;
            boleto.ModalidadeId = licenca?.ModalidadeId ?? ModalidadeDeBoletoEnum.Postal.To<int>();
            boleto.NossoNumero = "";

            // The same list instance goes to the print step and then to the email sender, so
            // whatever the print step adds to it reaches the email.
            var relatoriosModelo = new List<RelatorioModeloFatura>();
            var boletos = ObterBoletosParaImpressao(new List<BoletoDeCobranca> {boleto}, relatoriosModelo, true);
            _servicoDeEnvioDeEmail.EnviarEmail(empresaLocal, boletos.ToList(), relatoriosModelo, true,
                chamadoPeloServico: false, templateEmail: null);
        }

        public List<BoletoExcecao> EnviarBoletoPorEmail(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentoOuParcelas,
            ParametroCobranca parametroCobranca = null, Action<object, EnviarEmailArgs> eventoEmails = null,
            bool exibirParcela = false, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null)
        {
            progressoArgs?.Invoke(_progressoContador, "[BankPlus] Preparando para enviar boletos, aguarde...");
            // All companies of the same database are loaded once, so each company group below can
            // be matched by code without another lookup.
            var boletos = ObterBoletosDosDocumentosOuParcelas(documentoOuParcelas);
            var empresas = _servicoDeEmpresaLocal.ObterPor(empresaLocal.BancoDeDados);
            var documentosOuParcelasDanfe = new List<DocumentoOuParcela>();

            // Parameters are fetched once for the distinct company ids of the input and the
            // connected user. Each company group then picks its own entry, and a company with no
            // entry gets null.
            var parametros = _todosOsParametrosDeCobranca.ObterPor(documentoOuParcelas
                                                                      .GroupBy(c => c.EmpresaId)
                                                                      .Select(x => x.Key)
                                                                      .ToList(),
                _usuarioConectado.UserName);

            #region Danfe

            // First pass: for companies whose parameter asks for the DANFE with the slip, collect
            // the documents that have no slip. This runs before the invalid email check so that
            // those documents are checked too.
            foreach (var documentosOuParcelas in documentoOuParcelas.GroupBy(c => c.EmpresaId))
            {
                var parametroCobrancaQueira = parametros.FirstOrDefault(x => x.EmpresaId == documentosOuParcelas.Key);
                if (parametroCobrancaQueira != null && parametroCobrancaQueira.ImprimirDanfeJuntoComBoleto)
                    documentosOuParcelasDanfe.AddRange(ObterDocumentosSemBoletos(documentosOuParcelas.ToList(), boletos));
            }

            #endregion

            var parceiros = _servicoDeEnvioDeEmail.ObterListaDeParceirosComEmailsInvalidos(boletos, documentosOuParcelasDanfe);

            // The caller sees the partners with invalid emails before anything is sent. Setting
            // Cancelar aborts the whole run with an exception before the first mail.
            var args = new EnviarEmailArgs {ParceirosEmail = parceiros};
            eventoEmails?.Invoke(this, args);
            if (args.Cancelar) throw new Exception("Envio de email cancelado pelo usuário!");

            var boletosComErro = new List<BoletoExcecao>();
            foreach (var documentosOuParcelas in documentoOuParcelas.GroupBy(c => c.EmpresaId))
            {
                // If the company is not among those loaded, the DANFE mail falls back to the
                // passed company.
                var empresa = empresas.FirstOrDefault(c => c.Codigo == documentosOuParcelas.Key);
                var parametroCobrancaQueiraE = parametros.FirstOrDefault(x => x.EmpresaId == documentosOuParcelas.Key);
                if (parametroCobrancaQueiraE != null && parametroCobrancaQueiraE.ImprimirDanfeJuntoComBoleto)
                {
                    var documentoOuParcelasDanfeDaEmpresa = documentosOuParcelasDanfe?
                        .Where(x => x.EmpresaId == documentosOuParcelas.Key).ToList();
                    try
                    {
                        // The caller's parametroCobranca reaches only this DANFE/XML call. The
                        // slip call below gets the company's own parameter, which may be null.
                        _servicoDeEnvioDeEmail.EnviarEmailsDanfeXml(empresa ?? empresaLocal, documentoOuParcelasDanfeDaEmpresa,
                            ChamadoPeloServico, parametroCobranca);
                    }
                    catch (Exception e)
                    {
                        // Outside the service, a DANFE failure aborts the run. When called by the
                        // service, it is logged and the loop goes on to send this company's slips
                        // and the other companies' mails.
                        if (!ChamadoPeloServico) throw;
                        LogDeErroServico?.Invoke($"Erro: {e.Message}", e);
                    }
                }

                // The failed slips of each company pass are added to the list, so every company's
                // failed slips reach the caller.
                boletosComErro.AddRange(EnviarBoletoPorEmail(boletos.Where(c => c.EmpresaId == documentosOuParcelas.Key).ToList(),
                    empresaLocal: empresaLocal, parametroCobranca: parametroCobrancaQueiraE,
                    eventoEmails: eventoEmails, chamadoPeloServico: ChamadoPeloServico, progressoArgs: progressoArgs,
                    templateEmail: templateEmail));
            }

            // The progress callback gets the current counter value before the increment. The reset
            // to zero then readies the shared counter for the next run.
            progressoArgs?.Invoke(_progressoContador++, "[BankPlus] Finalizando Processo...");
            _progressoContador = 0;

            return boletosComErro;
        }

        public List<BoletoDeCobranca> ObterBoletosParaProcesso(EmpresaLocal empresaLocal, ProcessoDoServicoEnum processoDoServicoEnum,
            int limiteRegistro = 0)
        {
            // Every status except Cancelado is accepted, so the process sees all slips that are
            // still alive.
            var statusGuarda = ObterTodosOsStatusDeBoletoDeCobranca()
                               .Where(x => x != StatusDeBoletoEnum.Cancelado)
                               .Select(x => x.To<int>())
                               .ToList();

            // Renegotiation slips are excluded only for the ImprimirBoleto process, and only when
            // the company asks for it.
            var filtroGeral = new FiltroBoletoCobranca
            {
                EmpresaIds = new List<int> {empresaLocal.Codigo},
                StatusIds = statusGuarda,
                Processo = processoDoServicoEnum,
                LimitarLinha = limiteRegistro,
                NaoImprimirBoletoRenegociacao = processoDoServicoEnum == ProcessoDoServicoEnum.ImprimirBoleto
                                                && empresaLocal.NaoImprimirBoletosRenegociacao,
                EmissaoInicio = Math.Abs(empresaLocal.DiaBuscaDocumento) > 0M ? DateTime.Today.AddDays(-empresaLocal.DiaBuscaDocumento) : DateTime.Today
            };
            return ObterPor(filtroGeral);
        }

        public void CancelarBoletos(List<BoletoDeCobranca> boletosDeCobranca, string motivoCancelamento)
        {
            // Slips are reloaded by code, so the checks and writes use stored state rather than
            // the caller's copies.
            var boletos = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
            // This step opens and completes its own transaction before the one below is created.
            // It returns only the slips that are to be cancelled outright.
            var boletosPedindoParaCancelar = AlterarStatusBoletoParaAguardandoCancelamentoCasoNecessario(boletos, motivoCancelamento);

            using (var transacao = _controleDeTransacao.Crie())
            {
                // Each remaining slip is validated before any write, so one failure leaves this
                // transaction uncompleted.
                boletosPedindoParaCancelar.ForEach(ValidaSePodeCancelarBoleto);

                var boletosIds = boletosPedindoParaCancelar.Select(b => b.Codigo).ToList();
                boletosPedindoParaCancelar.ForEach(m => m.MotivoAlteracao = motivoCancelamento);

                _todosOsBoletosDeCobranca.Cancelar(boletosIds, motivoCancelamento);
                // The in-memory status is set to Cancelado after the storage call and before
                // history, so the history entries carry the new status.
                boletosPedindoParaCancelar.ForEach(b => b.StatusEnum = StatusDeBoletoEnum.Cancelado);
                GerarHistoricoBoleto(boletosPedindoParaCancelar, false, "Cancelamento do Boleto");
                transacao.Complete();
            }
        }

        private List<BoletoDeCobranca> AlterarStatusBoletoParaAguardandoCancelamentoCasoNecessario(
            List<BoletoDeCobranca> boletosDeCobranca, string motivoCancelamento)
        {
            var lstRetorno = new List<BoletoDeCobranca>();
            lstRetorno.AddRange(boletosDeCobranca);
            // When the configuration is missing or the flag is not true, every slip goes on to
            // cancellation unchanged.
            if (_configuracaoGeral?.PermitirAlterarBoletoParaAguardandoCancelamento != true)
                return lstRetorno;

            var statusPermitirAguardarCancelamento = new List<StatusDeBoletoEnum>
            {
                StatusDeBoletoEnum.ImportadoTarifando,
                StatusDeBoletoEnum.ImportadoReemissao,
                StatusDeBoletoEnum.ImportadoAguardandoEnvioDesconto, StatusDeBoletoEnum.ImportadoEReenviado
            };

            // The result is true when at least one slip has one of the four imported statuses.
            // When none has, every slip is cancelled directly.
            var existeBoletosNaoPermitidos = boletosDeCobranca.Exists(b => statusPermitirAguardarCancelamento.Contains(b.StatusEnum));
            if (!existeBoletosNaoPermitidos) return lstRetorno;

            using (var transacao = _controleDeTransacao.Crie())
            {
                // Slips with an imported status are moved to AguardandoCancelamento with history
                // instead of being cancelled. Their reason is set first, because
                // AtualizarStatusBoleto copies it onto the reloaded slips.
                var boletosAguardarCancelamento = boletosDeCobranca.Where(c =>
                    statusPermitirAguardarCancelamento.Contains(c.StatusEnum) && c.StatusEnum != StatusDeBoletoEnum.Cancelado).ToList();
                boletosAguardarCancelamento.ForEach(m => m.MotivoAlteracao = motivoCancelamento);
                AtualizarStatusBoleto(boletosAguardarCancelamento, StatusDeBoletoEnum.AguardandoCancelamento, true,
                    "Atualização do Status da Cobrança para Aguardando Cancelamento");

                #region Alterar status diretamente cancelado caso seja necessario

                var statusCancelar = new List<StatusDeBoletoEnum>
                    {StatusDeBoletoEnum.Postal, StatusDeBoletoEnum.ImportadoAguardandoAprovacao};
                var boletosCancelar = boletosDeCobranca.Where(c =>
                        statusCancelar.Contains(c.StatusEnum) && c.StatusEnum != StatusDeBoletoEnum.Cancelado)
                    .ToList();
                boletosCancelar.ForEach(m => m.MotivoAlteracao = motivoCancelamento);

                // From here only Postal or ImportadoAguardandoAprovacao slips are returned.
                // Example: an ImportadoReemissao slip, a Postal slip and a slip in some other
                // status give awaiting cancellation, cancel and untouched.
                lstRetorno.Clear();
                lstRetorno.AddRange(boletosCancelar);

                #endregion

                transacao.Complete();
            }

            return lstRetorno;
        }

        public void AtualizarContratoBancarioBoleto(List<BoletoDeCobranca> boletosDeCobranca, int contratoId)
        {
            var boletos = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
            // Each distinct current contract is loaded once, so the bank comparison runs per
            // contract and not per slip.
            var contratosCodigo = boletos.GroupBy(c => c.ContratoId)
                                      .Select(d => d.Key)
                                      .ToList();
            var contratos = _servicoDeContratoBancario.ObterPor(contratosCodigo, false);
            var contrato = _servicoDeContratoBancario.ObterPor(contratoId);

            // Every current contract must belong to the target contract's bank.
            if (contratos.Any(c => c.BancoId != contrato.BancoId)) throw new Exception("Alteração permitida somente para contrato do mesmo banco");

            // This holds only when no slip has a status other than Postal. An empty list passes.
            var statusValido = boletos.Count(x => x.StatusEnum != StatusDeBoletoEnum.Postal) <= 0;
            if (!statusValido) throw new Exception("Alteração permitida somente para boleto com [Status] de Gerado.");

            boletos.ForEach(b => { b.ContratoId = contratoId; });

            using (var transacao = _controleDeTransacao.Crie())
            {
                GerarHistoricoBoleto(boletos, false, "Atualização do Contrato da Cobrança");
                _todosOsBoletosDeCobranca.Atualizar(boletos);
                transacao.Complete();
            }
        }

        public void AtualizarModalidadeBoleto(List<BoletoDeCobranca> boletosDeCobranca, ModalidadeDeBoletoEnum modalidade)
        {
            var boletos = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
            // The loop stops with an exception at the first PossuiCharge or Virtual slip. Reloaded
            // slips before it are already changed in memory, but nothing is persisted because the
            // transaction below is never reached.
            boletos.ForEach(b =>
            {
                if (b.ModalidadeEnum == ModalidadeDeBoletoEnum.PossuiCharge)
                    throw new Exception($"Modalidade [{ModalidadeDeBoletoEnum.PossuiCharge.GetDescription()}] não pode ser alterada");
                if (b.ModalidadeEnum == ModalidadeDeBoletoEnum.Virtual)
                    throw new Exception($"Modalidade [{ModalidadeDeBoletoEnum.Virtual.GetDescription()}] não pode ser alterada");

                b.ModalidadeId = modalidade.To<int>();
            });

            using (var transacao = _controleDeTransacao.Crie())
            {
                GerarHistoricoBoleto(boletos, false, "Atualização da Modalidade da cobrança");
                _todosOsBoletosDeCobranca.Atualizar(boletos);
                transacao.Complete();
            }
        }

        public void AtualizarStatusBoleto(List<BoletoDeCobranca> boletosDeCobranca, StatusDeBoletoEnum statusDeBoleto,
            bool gerarHistorico = true, string mensagemHistorico = "Atualização manual do Status da Cobrança")
        {
            var boletos = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
            boletos.ForEach(b =>
            {
                b.Status = statusDeBoleto.To<int>();
                // The reason and payment date come from the caller's object with the same code.
                // They are null when no match is found.
                b.MotivoAlteracao = boletosDeCobranca.FirstOrDefault(x => x.Codigo == b.Codigo)?.MotivoAlteracao;
                b.DataDoPagamento = boletosDeCobranca.FirstOrDefault(x => x.Codigo == b.Codigo)?.DataDoPagamento;
            });
            // The caller's list is refilled with Copy2 of the reloaded slips, so the caller sees
            // the new status and stored values after the call.
            boletosDeCobranca.Clear();
            boletosDeCobranca.AddRange(boletos.Copy2());

            using (var transacao = _controleDeTransacao.Crie())
            {
                // History is optional here. The cancellation step asks for it with its own
                // message.
                if (gerarHistorico) GerarHistoricoBoleto(boletos, false, mensagemHistorico);
                _todosOsBoletosDeCobranca.Atualizar(boletos);
                transacao.Complete();
            }
        }

        public void AtualizarSituacaoBoleto(List<BoletoDeCobranca> boletosDeCobranca, BoletoDeCobrancaSituacao situacao, bool situacaoManual,
            string observacoes = null)
        {
            var boletos = ObterPor(boletosDeCobranca.Select(x => x.Codigo).ToList());
            boletos.ForEach(b =>
            {
                b.Situacao = situacao.Id;
                b.SituacaoManual = situacaoManual;
                // Line breaks in the observations become spaces. A null observation clears
                // MotivoAlteracao.
                b.MotivoAlteracao = observacoes?.SubstituaCaracteres("\n", " ");
            });

            using (var transacao = _controleDeTransacao.Crie())
            {
                GerarHistoricoBoleto(boletos, false, "Atualização da Situação da Cobrança");
                _todosOsBoletosDeCobranca.Atualizar(boletos);
                transacao.Complete();
            }
        }
    }
}
