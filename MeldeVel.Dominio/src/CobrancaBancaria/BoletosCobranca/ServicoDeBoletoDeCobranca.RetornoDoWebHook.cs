/*
 * Applies a webhook or online-query result to one charge slip (boleto) and prepares client
 * certificates for online registration APIs. The webhook's status together with the boleto's
 * current status selects a branch. A branch either copies fields and saves status and history
 * through GerarHistoricoBoleto, AtualizarStatusBoleto and Atualizar, hands settlement to the
 * retorno service's ProcessarBaixaBoleto, cancels through the boleto repository, or only writes a
 * history and log entry and builds an exception record. Problems are reported through the optional
 * logDeErroServico callback. Certificate preparation attaches the contract's certificate as API
 * parameters and as a loaded X509 object, and throws when it is missing, expired or cannot be
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.ParametroGerais.Certificados;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Mutates the passed boleto in place and persists it through the service's own helpers.
        /// The switch compares the webhook status first and then tests guards on boleto.StatusEnum,
        /// so guarded cases must stay above the unguarded case with the same status. For example, a
        /// webhook Aprovado for a boleto already Liquidado matches none of the three Aprovado
        /// guards and falls through to default. boletoOuPixOuLink is only text placed in history
        /// and log messages.
        /// </summary>
        private void ProcessarRetornoConsultaWebHook(
            IServicoDeRetornoDeCobranca servicoDeRetorno,
            DocumentoWebHook documentoWebHook,
            BoletoDeCobranca boleto,
            String boletoOuPixOuLink,
            IContaCorrenteCobranca contaCorrente,
            ContratoBancario contrato,
            Action<String, object> logDeErroServico = null
        )
        {
            // Collects exception records built by the error branches of this call; entries are
            // only added here.
            List<BoletoExcecao> erroBoletoExcessao = [];

            // The constant in each case is the status reported by the webhook; the when clauses
            // test the status the boleto has now.
            switch (documentoWebHook.StatusRegistro)
            {
                // First approval of a registered open boleto: copies status, observations and Pix
                // data unconditionally, so null values from the webhook overwrite the boleto's
                // values.
                case StatusDeBoletoEnum.Aprovado when boleto.StatusEnum == StatusDeBoletoEnum.EmAbertoRegistrado:
                    boleto.StatusEnum = documentoWebHook.StatusRegistro;
                    boleto.Observacoes = documentoWebHook.Observacoes;

                    // The webhook document's Id is stored as the Pix transaction id.
                    boleto.TxIdPix = documentoWebHook.Id;

                    boleto.LinkUrlPix = documentoWebHook.LinkUrl;
                    // A JsonRetorno that is empty or null keeps the last stored API response; this
                    // rule is repeated in every branch that writes JsonRetornoApi.
                    if (!String.IsNullOrEmpty(documentoWebHook.JsonRetorno))
                        boleto.JsonRetornoApi = documentoWebHook.JsonRetorno;

                    // History is written before the status update, with the updated boleto in
                    // memory.
                    GerarHistoricoBoleto([boleto], false,boletoOuPixOuLink +" Consulta Online pela API");
                    AtualizarStatusBoleto([boleto], boleto.StatusEnum, false, "Atualização manual do Status da Cobrança");
                    return;
                // Re-query of an already approved boleto: each field is overwritten only when the
                // webhook value differs and is not empty.
                case StatusDeBoletoEnum.Aprovado when boleto.StatusEnum == StatusDeBoletoEnum.Aprovado:

                    // Records whether a compared field changed, so the boleto is saved only in
                    // that case.
                    bool houveModificacao = false;
                    if (boleto.StatusEnum != documentoWebHook.StatusRegistro && !String.IsNullOrEmpty(documentoWebHook.StatusRegistro.ToString()))
                    {
                        boleto.StatusEnum = documentoWebHook.StatusRegistro;
                        houveModificacao = true;
                    }
                    // Empty webhook observations never clear the boleto's existing observations.
                    if (boleto.Observacoes != documentoWebHook.Observacoes && !String.IsNullOrEmpty(documentoWebHook.Observacoes))
                    {
                        boleto.Observacoes = documentoWebHook.Observacoes;
                        houveModificacao = true;
                    }                    
                    if (boleto.LinkUrlPix != documentoWebHook.LinkUrl && !String.IsNullOrEmpty(documentoWebHook.LinkUrl))
                    {
                        boleto.LinkUrlPix = documentoWebHook.LinkUrl;
                        houveModificacao = true;
                    }
                    // The JSON response is copied but does not set houveModificacao, so a
                    // JSON-only change is not saved by the Atualizar call below.
                    if (!String.IsNullOrEmpty(documentoWebHook.JsonRetorno))
                        boleto.JsonRetornoApi = documentoWebHook.JsonRetorno;

                    // When nothing changed, only the log and history below are written; no
                    // Atualizar call is made.
                    if (houveModificacao)
                    {
                        Atualizar([boleto]);
                    }
                    // The log callback is used here for an informational message, with a null
                    // exception.
                    logDeErroServico?.Invoke(boletoOuPixOuLink + " consultado pelo WebHook, status de retorno: [" + boleto.StatusEnum.GetDescription() + "]", null);
                    GerarHistoricoBoleto([boleto], false, boletoOuPixOuLink + " Consulta Online pelo WebHook");
                    
                    return;
                // A webhook approval moves a Baixado boleto back to Aprovado, saved through
                // AtualizarStatusBoleto.
                case StatusDeBoletoEnum.Aprovado when boleto.StatusEnum == StatusDeBoletoEnum.Baixado:

                    boleto.StatusEnum = documentoWebHook.StatusRegistro;
                    if (!String.IsNullOrEmpty(documentoWebHook.JsonRetorno))
                        boleto.JsonRetornoApi = documentoWebHook.JsonRetorno;

                    GerarHistoricoBoleto([boleto], false, boletoOuPixOuLink + " Consulta Online pelo WebHook");
                    AtualizarStatusBoleto([boleto], boleto.StatusEnum, false, "Atualização manual do Status da Cobrança");
                    return;
                // The same six-status guard appears in the Negado, LiquidadoSemRegistro and
                // Liquidado cases. If the boleto already holds any listed status, the branch only
                // reports an error and leaves the boleto's fields unchanged.
                case StatusDeBoletoEnum.Negado
                    when new List<StatusDeBoletoEnum>()
                    {
                        StatusDeBoletoEnum.Negado,
                        StatusDeBoletoEnum.BaixadoAposVencimento,
                        StatusDeBoletoEnum.BaixadoSemRegistro,
                        StatusDeBoletoEnum.Suspenso,
                        StatusDeBoletoEnum.Liquidado,
                        StatusDeBoletoEnum.LiquidadoSemRegistro
                    }.Contains(boleto.StatusEnum):
                {
                    // The message is built from the boleto's current status description and the
                    // caller's label, then passed through MaxLength(400) before being used for the
                    // log, the exception record and the history.
                    String Observacoes = $"Erro: [{boletoOuPixOuLink} com status {boleto.StatusEnum.GetDescription()} não pode ser Liquidado] na consulta online do {boletoOuPixOuLink}".MaxLength(400);
                    logDeErroServico?.Invoke(Observacoes, null);
                    erroBoletoExcessao.AddRange(ObterBoletosExcecao([boleto], null, Observacoes));
                    GerarHistoricoBoleto([boleto], false, Observacoes);
                }
                break;
                // A webhook Negado for a boleto outside the guarded list goes through the
                // settlement path of ProcessarBaixaBoleto, copying the webhook data onto the
                // boleto first.
                case StatusDeBoletoEnum.Negado:
                    //Processar a liquidação do boleto;ErrosRegistro
                    List<BoletoDeCobranca> boletoDeCobrancas = [boleto];
                    // Saves the pre-update status so the catch block can restore it if any step
                    // below throws.
                    StatusDeBoletoEnum statusBoleto = boleto.StatusEnum;
                    try
                    {
                        // Observations are overwritten unconditionally here, even with null,
                        // unlike the link and digitable line, which change only when the new value
                        // is non-empty and different.
                        boleto.StatusEnum = documentoWebHook.StatusRegistro;
                        boleto.Observacoes = documentoWebHook.Observacoes;

                        if (boleto.LinkUrlPix != documentoWebHook.LinkUrl && !String.IsNullOrEmpty(documentoWebHook.LinkUrl))
                            boleto.LinkUrlPix = documentoWebHook.LinkUrl;

                        if (boleto.LinhaDigitavel != documentoWebHook.LinhaDigitavel && !String.IsNullOrEmpty(documentoWebHook.LinhaDigitavel))
                        {
                            boleto.LinhaDigitavel = documentoWebHook.LinhaDigitavel;
                        }

                        // Stamps the occurrence with the boleto's identifiers (modality, nosso
                        // número, control number, document id as text) before it is passed to
                        // ProcessarBaixaBoleto together with the boleto list.
                        documentoWebHook.OcorrenciaCobranca.ModalidadeId = boleto.ModalidadeId;
                        documentoWebHook.OcorrenciaCobranca.NossoNumero = boleto.NossoNumero;
                        documentoWebHook.OcorrenciaCobranca.NumeroControle = boleto.NumeroDeControle;
                        documentoWebHook.OcorrenciaCobranca.NumeroDocumento = boleto.DocumentoId.ToString();

                        if (!String.IsNullOrEmpty(documentoWebHook.JsonRetorno))
                            boleto.JsonRetornoApi = documentoWebHook.JsonRetorno;

                        // processar a liquidação do boleto
                        servicoDeRetorno.ProcessarBaixaBoleto(contaCorrente, boletoDeCobrancas, documentoWebHook.OcorrenciaCobranca, contrato, null);
                        
                        // Runs only after ProcessarBaixaBoleto returns without throwing; any
                        // exception from it or from the steps below skips to the catch.
                        GerarHistoricoBoleto([boleto], false, boletoOuPixOuLink + " liquidado pela consulta ao WebHook");
                        logDeErroServico?.Invoke(boletoOuPixOuLink + " liquidado pela consulta ao WebHook", null);
                        // Saves the status first; Atualizar then saves the whole boleto list,
                        // including fields changed by the baixa processing.
                        AtualizarStatusBoleto([boleto], boleto.StatusEnum, false, "Atualização manual do Status da Cobrança");
                        
                        Atualizar(boletoDeCobrancas);
                    }
                    catch (Exception ex)
                    {
                        // The exception record keeps the exception itself and no custom message.
                        erroBoletoExcessao.AddRange(ObterBoletosExcecao([boleto], ex, null));
                        logDeErroServico?.Invoke($"Erro [{ex.Message}] ao processar a liquidação do {boletoOuPixOuLink} pela consulta do WebHook", ex);
                        GerarHistoricoBoleto(boletoDeCobrancas, false,$"Erro [{ex.Message}] ao processar a liquidação do {boletoOuPixOuLink} pela consulta do WebHook");

                        // Only StatusEnum is restored; observations, link, digitable line and JSON
                        // keep the webhook values and are saved with the error text by the
                        // Atualizar below.
                        boletoDeCobrancas.ForEach(b =>
                        {
                            b.StatusEnum = statusBoleto;
                            b.ErroProcessamentoOnLine = ex.Message;
                        });
                        Atualizar(boletoDeCobrancas);
                    }
                    break;
                // Same guard list and message as the Negado guard: a boleto already in a listed
                // status is not processed again.
                case StatusDeBoletoEnum.LiquidadoSemRegistro
                    when new List<StatusDeBoletoEnum>()
                    {
                        StatusDeBoletoEnum.Negado,
                        StatusDeBoletoEnum.BaixadoAposVencimento,
                        StatusDeBoletoEnum.BaixadoSemRegistro,
                        StatusDeBoletoEnum.Suspenso,
                        StatusDeBoletoEnum.Liquidado,
                        StatusDeBoletoEnum.LiquidadoSemRegistro
                    }.Contains(boleto.StatusEnum):
                {
                    String Observacoes = $"Erro: [{boletoOuPixOuLink} com status {boleto.StatusEnum.GetDescription()} não pode ser Liquidado] na consulta online do {boletoOuPixOuLink}".MaxLength(400);
                    logDeErroServico?.Invoke(Observacoes, null);
                    erroBoletoExcessao.AddRange(ObterBoletosExcecao([boleto], null, Observacoes));
                    GerarHistoricoBoleto([boleto], false, Observacoes);
                }
                break;
                // Card settlement: the same flow as the Negado case, but it does not stamp
                // identifiers on the occurrence and does not copy the digitable line.
                case StatusDeBoletoEnum.LiquidadoSemRegistro:
                    List<BoletoDeCobranca> _boleto = [boleto];
                    // Status before the update, restored by the catch block.
                    StatusDeBoletoEnum _statusAtual = boleto.StatusEnum;
                    try
                    {
                        boleto.StatusEnum = documentoWebHook.StatusRegistro;
                        boleto.Observacoes = documentoWebHook.Observacoes;

                        if (boleto.LinkUrlPix != documentoWebHook.LinkUrl && !String.IsNullOrEmpty(documentoWebHook.LinkUrl))
                            boleto.LinkUrlPix = documentoWebHook.LinkUrl;

                        if (!String.IsNullOrEmpty(documentoWebHook.JsonRetorno))
                            boleto.JsonRetornoApi = documentoWebHook.JsonRetorno;

                        // Requires a card number on the occurrence. A null OcorrenciaCobranca or
                        // OcorrenciaCobrancaCartao throws here instead and lands in the catch,
                        // which restores the status.
                        if (String.IsNullOrEmpty(documentoWebHook.OcorrenciaCobranca.OcorrenciaCobrancaCartao.NumeroDoCartao))
                        {
                            var erroMsg = "Erro: [O número do cartão do não pode ser em branco ou nulo] na consulta online do " + boletoOuPixOuLink;
                            logDeErroServico?.Invoke(erroMsg, null);
                            erroBoletoExcessao.AddRange(ObterBoletosExcecao([boleto], null, erroMsg));
                            GerarHistoricoBoleto([boleto], false, erroMsg);
                            // Leaves the method with status and observations already changed in
                            // memory but with no Atualizar call and no status restore.
                            return;
                        }

                        // The boleto is handed over as the one-element list _boleto; the last
                        // argument is passed as null, as in the Negado branch.
                        servicoDeRetorno.ProcessarBaixaBoleto(contaCorrente, _boleto, documentoWebHook.OcorrenciaCobranca,
                            contrato, null);

                        GerarHistoricoBoleto([boleto], false, boletoOuPixOuLink + " liquidado pela consulta ao WebHook");
                        logDeErroServico?.Invoke(boletoOuPixOuLink + " liquidado pela consulta ao WebHook", null);
                        AtualizarStatusBoleto([boleto], boleto.StatusEnum, false,"Atualização manual do Status da Cobrança");

                        Atualizar(_boleto);
                    }
                    catch (Exception ex)
                    {
                        // Records the exception object, then logs the message with a null
                        // exception, unlike the Negado branch, which passes ex to the callback.
                        erroBoletoExcessao.AddRange(ObterBoletosExcecao([boleto], ex, null));
                        var serviceMessage = $"Erro [{ex.Message}] ao processar a liquidação do {boletoOuPixOuLink} pela consulta do WebHook";
                        GerarHistoricoBoleto(_boleto, false,serviceMessage);
                        // As in the Negado catch, only the status is rolled back before saving,
                        // and the error text is stored on the boleto.
                        logDeErroServico?.Invoke(serviceMessage, null);

                        _boleto.ForEach(b =>
                        {
                            b.StatusEnum = _statusAtual;
                            b.ErroProcessamentoOnLine = ex.Message;
                        });
                        Atualizar(_boleto);
                    }

                    break;

                // Same guard list as above; here the message says the boleto cannot be cancelled.
                case StatusDeBoletoEnum.Liquidado
                    when new List<StatusDeBoletoEnum>()
                    {
                        StatusDeBoletoEnum.Negado,
                        StatusDeBoletoEnum.BaixadoAposVencimento,
                        StatusDeBoletoEnum.BaixadoSemRegistro,
                        StatusDeBoletoEnum.Suspenso,
                        StatusDeBoletoEnum.Liquidado,
                        StatusDeBoletoEnum.LiquidadoSemRegistro
                    }.Contains(boleto.StatusEnum):
                {
                    // Built the same way as the other guard messages, with cancellation wording.
                    String Observacoes = $"Erro: [{boletoOuPixOuLink} com status {boleto.StatusEnum.GetDescription()} não pode ser cancelado] na consulta online do {boletoOuPixOuLink}".MaxLength(400);
                    logDeErroServico?.Invoke(Observacoes, null);
                    erroBoletoExcessao.AddRange(ObterBoletosExcecao([boleto], null, Observacoes));
                    GerarHistoricoBoleto([boleto], false, Observacoes);
                }
                break;

                // Cancels through the repository by boleto code, using the webhook's first
                // registration error as the reason; FirstOrDefault yields null when the error list
                // is empty. This branch has no try/catch, so a failure propagates to the caller,
                // and the in-memory boleto is not updated.
                case StatusDeBoletoEnum.Liquidado:
                    //Processar a baixa do boleto;ErrosRegistro
                    _todosOsBoletosDeCobranca.Cancelar(
                        [boleto.Codigo],
                        documentoWebHook.ErrosRegistro.FirstOrDefault()
                    );
                    // The same first error, possibly null, is the history text.
                    GerarHistoricoBoleto([boleto], false,
                        documentoWebHook.ErrosRegistro.FirstOrDefault()
                    );
                    logDeErroServico?.Invoke(boletoOuPixOuLink + " cancelado pela consulta ao WebHook", null);

                    break;

                // Copies status, observations and link unconditionally, so null webhook values
                // overwrite the boleto's values.
                case StatusDeBoletoEnum.Baixado:
                    boleto.StatusEnum = documentoWebHook.StatusRegistro;
                    boleto.Observacoes = documentoWebHook.Observacoes;
                    // One message serves as the log entry, the history text and the exception
                    // record text.
                    boleto.LinkUrlPix = documentoWebHook.LinkUrl;
                    var msg = boletoOuPixOuLink +" Consultado pelo WebHook";
                    logDeErroServico?.Invoke(msg, null);
                    GerarHistoricoBoleto([boleto], false, msg);

                    // The status is saved through AtualizarStatusBoleto, and an exception record
                    // is also built for this branch.
                    AtualizarStatusBoleto([boleto], boleto.StatusEnum, false,"Atualização manual do Status da Cobrança");
                    // Built after the status update, with the message text and no exception.
                    var erroboleto = ObterBoletosExcecao([boleto], null, msg);
                    erroBoletoExcessao.AddRange(erroboleto);
                    break;
                // Reached by any webhook status without a matching case, and by Aprovado when no
                // Aprovado guard holds. It saves no boleto changes.
                default:
                    // Joins the registration errors with commas; errors A and B give "Erro: [A,B]
                    // na consulta online do" followed by the caller's label. A null ErrosRegistro
                    // throws here.
                    var ObsDoErro = String.Join(",", documentoWebHook.ErrosRegistro.Select(x => x));
                    var erro = ("Erro: [" + ObsDoErro + "] na consulta online do " + boletoOuPixOuLink).MaxLength(400);
                    GerarHistoricoBoleto([boleto], false, erro);

                    // Adds contract and company identification to the log only; the
                    // null-conditional leaves the company parts empty when EmpresaLocal is null.
                    logDeErroServico?.Invoke(
                        $"{erro}, Ao tentar consultar o {boletoOuPixOuLink} para o contrato [{contrato.Codigo} - {contrato.Descricao}], na empresa [{contrato.EmpresaLocal?.Codigo} - {contrato.EmpresaLocal?.NomeDaEmpresa}]",
                        null);
                    List<BoletoExcecao> erroBoleto = ObterBoletosExcecao([boleto], null, erro);
                    erroBoletoExcessao.AddRange(erroBoleto);
                    break;
            }
        }

        /// <summary>
        /// Called before an online API call; it changes pagamentoOnline only when the API requires
        /// a certificate, and throws when the certificate cannot be supplied.
        /// </summary>
        private void PreencherCertificadoSeNecessario(ContratoBancario contrato, IRegistroOnlineCobrancaApi apiRegistro,
            IRegistroOnlineCobranca pagamentoOnline)
        {
            // APIs without a certificate requirement leave pagamentoOnline untouched.
            if (!apiRegistro.HabilitaCertificado) return;

            // The certificate is looked up by the code stored in the contract.
            var certificadoContrato = _servicoCertificado.ObterPor(contrato.CertificadoApi);
            if (certificadoContrato == null)
            {
                throw new Exception(
                    $"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
            }

            // Compared with local DateTime.Now; a certificate whose expiry has already passed is
            // rejected.
            if (certificadoContrato.DataDeExpiracao < DateTime.Now)
            {
                throw new Exception(
                    $"O Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato, está vencido!");
            }

            // Replaces any existing ParametrosApi list with exactly two entries: the certificate
            // file bytes in Base64 and its password.
            pagamentoOnline.ParametrosApi = new List<IParametroApi>()
            {
                new ParametroApi()
                {
                    Nome = "CERTIFICADO",
                    Valor = Convert.ToBase64String(certificadoContrato.Arquivo.Conteudo)
                },
                new ParametroApi()
                {
                    Nome = "CERTIFICADOSENHA",
                    Valor = certificadoContrato.SenhaCertificado
                }
            };
            // Runs after the parameters are set, so if loading returns null the exception below
            // leaves pagamentoOnline with the new parameters but without a certificate.
            pagamentoOnline.Certificado = _servicoCertificado.CarregarX509Certificado(certificadoContrato);
            if (pagamentoOnline.Certificado == null)
            {
                throw new Exception(
                    $"Erro: Não foi possivel carregar o Certifciado de Código [{contrato.CertificadoApi}], Vinculado no contratro [{contrato.Codigo} - {contrato.Descricao}] não foi encontrato!");
            }
        }
    }
}
