/*
 * Registers and queries bank charges (slips, PIX charges and payment links) online for one
 * contract, sending one document at a time through the shared `_registroOnlineCobranca` component.
 * Both methods first load that component with the contract's API credentials, URLs, environment,
 * layout and parameters. Each document is then matched by control number to a slip in the modality
 * group before it is processed. Registration writes the result onto the slip, logs history and
 * adds failures to the caller's exception list; the query hands each result to a shared return
 * handler. After the loop, a token the component obtained is saved back to the contract when the
 * API descriptor allows it.
 */
#region

using FluentValidation.Results;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CredenciamentosExterno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Registers each document online and updates the matching slip. `boletosComExcessao`
        /// belongs to the caller and is only appended to. Documents are matched to slips by
        /// `NumeroControle` against `NumeroDeControle`.
        /// </summary>
        private void ExecutarRegistrosCobrancaOnline(List<BoletoExcecao> boletosComExcessao,
            IContaCorrenteCobranca contaCorrente, List<DocumentoCobranca> documentosDeCobranca,
            ContratoBancario contrato, IGrouping<ModalidadeDeBoletoEnum, BoletoDeCobranca> boletosDaModalidade,
            Action<int, int, string> barraProgresso)
        {
            // Copies each contract API parameter into a new `ParametroApi`, keeping the order. For
            // example, two contract parameters give a list of two, and an empty contract list
            // gives an empty list.
            var listaDeParametrosApi = new List<IParametroApi>();
            contrato.ParametrosApi.ForEach(p =>
            {
                var parametroApi = new List<IParametroApi>
                {
                    new ParametroApi
                    {
                        Nome = p.Nome,
                        Valor = p.Valor
                    }
                };
                listaDeParametrosApi.AddRange(parametroApi);
            });

            // The descriptor found for the contract's `VersaoApi` decides whether the digitable
            // line is overwritten and whether a renewed token is written back after the loop.
            var apiDeRegistro = _servicoApiDeRegistroDeCyroNor.ObterPor(contrato.VersaoApi);

            // All settings go onto the shared `_registroOnlineCobranca` field, which is reused for
            // every document below. The token and third key set here are the baseline that is
            // later compared with the component's values to detect changes made during the calls.
            _registroOnlineCobranca.Token = contrato.TokenApi;
            _registroOnlineCobranca.BancoCodigo = contaCorrente.BancoNumero;
            _registroOnlineCobranca.ChaveAutenticacao1 = contrato.ChaveAutenticacao1Api;
            _registroOnlineCobranca.ChaveAutenticacao2 = contrato.ChaveAutenticacao2Api;
            _registroOnlineCobranca.ChaveAutenticacao3 = contrato.ChaveAutenticacao3Api;
            _registroOnlineCobranca.CodigoApi = contrato.VersaoApi;
            _registroOnlineCobranca.ValidadeToken = contrato.ValidadeTokenApi.To<DateTime>();
            _registroOnlineCobranca.WsUriRegistro = contrato.UrlRegistroBoletoApi;
            _registroOnlineCobranca.WsUriToken = contrato.UrlTokenApi;
            _registroOnlineCobranca.TipoDeAmbiente = contrato.TipoAmbienteApiEnum;
            _registroOnlineCobranca.LayoutCodigo = contrato.LayoutDeRemessa;
            _registroOnlineCobranca.ContaCorrenteCobranca = contaCorrente;
            _registroOnlineCobranca.GerarQrCodePix = contrato.GerarQrCodePix;
            _registroOnlineCobranca.ParametrosApi = listaDeParametrosApi;
            // The certificate is filled after the other settings and before the first web-service
            // call.
            PreencherCertificadoSeNecessario(contrato, apiDeRegistro, _registroOnlineCobranca);
            // The counter restarts for each run. It also counts documents that are later skipped
            // because no slip matches.
            _progressoContador = 0;

            foreach (var documentoCobranca in documentosDeCobranca)
            {
                _progressoContador++;
                // This label is used in the progress text and in history messages. PIX uses the
                // `AcaoEntradaPix` constant, links use "Link" and any other modality uses
                // "Boleto".
                var acao = documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.PIX ? AcaoEntradaPix
                    : documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.LINK ? "Link" : "Boleto";

                // The total comes from the number of slips in the modality group, not the number
                // of documents. For example, the fourth document of a group of ten reports 10 and
                // 4.
                barraProgresso?.Invoke(boletosDaModalidade.Count(), _progressoContador,
                    $"Aguarde....Registrando o {acao} [{documentoCobranca.NossoNumero}] do contrato [{contrato.Codigo} - {contrato.Descricao}]");

                // Takes the first slip with the same control number. If none matches, the document
                // is skipped: no call is made, no history is written and no exception is added.
                var boleto =
                    boletosDaModalidade.FirstOrDefault(f =>
                        f.NumeroDeControle == documentoCobranca.NumeroControle);

                if (boleto == null)
                    continue;

                boleto.TipoDeAmbiente = _registroOnlineCobranca.TipoDeAmbiente;
                // Chooses the web-service operation from the modality: PIX registration, link
                // registration, or the standard API registration for any other value.
                var tipoDeProcessamento = documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.PIX ? EnumTipoProcessoWebService.Ob01RegistroDePixCobranca :
                    documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.LINK ? EnumTipoProcessoWebService.Lk01RegistroDeLinkDeCobranca : EnumTipoProcessoWebService.ApiRegistroOnline;

                // The component's document list is cleared before each single-document call, so
                // that index 0 below holds this document's result.
                _registroOnlineCobranca.DocumentosDeCobranca.Clear();
                _registroOnlineCobranca.ProcessarNoWebService(new List<IDocumento> { documentoCobranca },
                    tipoDeProcessamento);
                var documento = _registroOnlineCobranca.DocumentosDeCobranca[0];
                switch (documento.StatusRegistro)
                {
                    // Only a registered result changes the charge's identifying data (our number,
                    // PIX QR code, link, txid) and is saved with Atualizar. The registration handlers
                    // answer a registered slip with Confirmado.
                    case StatusDeBoletoEnum.Confirmado:
                    case StatusDeBoletoEnum.Api_Registrada:
                        // Copies the identifying data returned by the API onto the slip, replacing
                        // whatever values it had before.
                        boleto.StatusEnum = documento.StatusRegistro;
                        boleto.NossoNumero = documento.NossoNumero;
                        boleto.QrCodePix = documento.QrCodePix;
                        boleto.LinkUrlPix = documento.LinkUrlPix;
                        boleto.TxIdPix = documento.TxIdPix;

                        // The digitable line is overwritten only when the API descriptor enables
                        // it. Otherwise the slip keeps its current line.
                        if (apiDeRegistro.HabilitaAtualizarCodigoDeBarras)
                        {
                            boleto.LinhaDigitavel = documento.LinhaDigitavel;
                        }
                        // The JSON payloads are copied only when non-empty, so an empty result
                        // does not erase JSON already stored on the slip.
                        if (!string.IsNullOrEmpty(documento.JsonEnviadoNaApi))
                            boleto.JsonEnviadoNaApi = documento.JsonEnviadoNaApi;
                        if (!string.IsNullOrEmpty(documento.JsonRetornoApi))
                            boleto.JsonRetornoApi = documento.JsonRetornoApi;

                        // The component may return a third authentication key that differs from
                        // the contract's. When that key is non-empty and different, it is saved to
                        // the contract right away, inside the loop, so it is stored even if a
                        // later document fails.
                        if (
                            !string.IsNullOrEmpty(
                                _registroOnlineCobranca.ChaveAutenticacao3))
                        {
                            if (_registroOnlineCobranca.ChaveAutenticacao3 != contrato.ChaveAutenticacao3Api)
                            {
                                contrato.ChaveAutenticacao3Api = _registroOnlineCobranca.ChaveAutenticacao3;
                                _servicoDeContratoBancario.AtualizarDadosApi(contrato);
                            }
                        }

                        // Makes sure external credential records exist for the payer and issuer
                        // ids returned for this document.
                        PreencherIdCredenciamentoSacadoCedente(contrato, documentoCobranca, boleto);

                        // For example, a slip-modality document produces the history text "Boleto
                        // Registrado Online pela API".
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false,
                            acao + $" Registrado Online pela API", null);
                        // atualizar o boleto
                        var statusModoManual = false;
                        // The status is applied first, with manual mode set to false. `Atualizar`
                        // then saves the slip. Only this branch calls `Atualizar`.
                        AtualizarStatusBoleto(new List<BoletoDeCobranca> { boleto }, boleto.StatusEnum,
                            statusModoManual, "Atualização manual do Status da Cobrança");
                        Atualizar(new List<BoletoDeCobranca> { boleto });
                        break;

                    case StatusDeBoletoEnum.ErroApi:
                        boleto.StatusEnum = documento.StatusRegistro;
                        // Unlike the registered case, the JSON here is read from the sent document
                        // rather than from the returned result, and it is copied even when empty.
                        boleto.JsonEnviadoNaApi = documentoCobranca.JsonEnviadoNaApi;
                        boleto.JsonRetornoApi = documentoCobranca.JsonRetornoApi;
                        // Joins the errors with commas and caps the text with `MaxLength(400)`.
                        // For example, errors "A" and "B" on a slip give "Erro: [A,B] no registro
                        // online do Boleto".
                        var erros = string.Join(",", documento.ErrosRegistro.Select(x => x));
                        var erroApi =
                            "Erro: [" + erros + "] no registro online do " + acao;
                        erroApi = erroApi.MaxLength(400);

                        PreencherIdCredenciamentoSacadoCedente(contrato, documentoCobranca, boleto);
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false,
                            erroApi, null);

                        AtualizarStatusBoleto(new List<BoletoDeCobranca> { boleto }, boleto.StatusEnum,
                            false, "Atualização manual do Status da Cobrança");

                        // Exception entries are built from the slip and the error text, then
                        // appended to the caller's list.
                        var notificarEmailErro = ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, null,
                            erroApi);
                        boletosComExcessao.AddRange(notificarEmailErro);
                        break;
                    // Any other status leaves `StatusEnum` unchanged and does not call
                    // `AtualizarStatusBoleto` or `Atualizar`. Only the JSON, credentials, history
                    // and an exception entry are recorded.
                    default:
                        var listaErrosRejeitoApi = string.Join(",", documento.ErrosRegistro.Select(x => x));
                        boleto.JsonEnviadoNaApi = documentoCobranca.JsonEnviadoNaApi;
                        boleto.JsonRetornoApi = documentoCobranca.JsonRetornoApi;
                        var erroRejeitadoApiRegistro =
                            ("Erro: [" + listaErrosRejeitoApi + "] no registro online do " + acao).MaxLength(400);

                        PreencherIdCredenciamentoSacadoCedente(contrato, documentoCobranca, boleto);
                        GerarHistoricoBoleto(new List<BoletoDeCobranca> { boleto }, false,
                            erroRejeitadoApiRegistro, null);


                        var notificarEmailErroRejeitado = ObterBoletosExcecao(new List<BoletoDeCobranca> { boleto }, null,
                            erroRejeitadoApiRegistro);
                        boletosComExcessao.AddRange(notificarEmailErroRejeitado);
                        break;
                }
            }

            // The token is written back only when the descriptor's flag is set, the component's
            // token is non-empty, and it differs from the contract's token. For example, a null
            // contract token and a new component token leads to both the token and its validity
            // being saved.
            if (!apiDeRegistro.ExibirGravarValidadeToken)
                return;
            if (contrato.TokenApi != null && contrato.TokenApi.Equals(_registroOnlineCobranca.Token))
                return;
            if (string.IsNullOrEmpty(_registroOnlineCobranca.Token))
                return;
            contrato.TokenApi = _registroOnlineCobranca.Token;
            contrato.ValidadeTokenApi = _registroOnlineCobranca.ValidadeToken;
            _servicoDeContratoBancario.AtualizarDadosApi(contrato);
        }

        /// <summary>
        /// Creates an external credential record for the payer and for the issuer when the document
        /// carries an id that no existing record matches by external id. Existing records are left
        /// as they are. The payer record takes the partner code and name from the slip. The issuer
        /// record takes them from the local company. Both are tagged with the contract's
        /// `VersaoApi` and `EmpresaId`.
        /// </summary>
        private void PreencherIdCredenciamentoSacadoCedente(ContratoBancario contrato, DocumentoCobranca documentoCobranca, BoletoDeCobranca boleto)
        {
            if (documentoCobranca.Sacado != null && !string.IsNullOrEmpty(documentoCobranca.Sacado.IdCredenciamento))
            {
                var credenciamento = _todosOsCredenciamentoExterno.ObterPorIdExterno(documentoCobranca.Sacado.IdCredenciamento!);
                if(credenciamento == null)
                {
                    var credenciamentoExterno = new CredenciamentoExterno()
                    {
                        CodigoParceiro = boleto.ParceiroCodigo,
                        NomeParceiro = boleto.ParceiroNome,
                        IdExterno = documentoCobranca.Sacado.IdCredenciamento,
                        ItemExterno = contrato.VersaoApi,
                        EmpresaId = contrato.EmpresaId
                    };

                    _todosOsCredenciamentoExterno.Incluir(new List<CredenciamentoExterno>() { credenciamentoExterno});
                }
            }

            if (documentoCobranca.Cedente != null && !string.IsNullOrEmpty(documentoCobranca.Cedente.IdCredenciamento))
            {
                var credenciamentoEmpresa = _todosOsCredenciamentoExterno.ObterPorIdExterno(documentoCobranca.Cedente.IdCredenciamento!);
                if(credenciamentoEmpresa == null)
                {
                    // The company is loaded by the slip's `EmpresaId`, while the new record is
                    // stored under the contract's `EmpresaId`.
                    var empresa = _servicoDeEmpresaLocal.ObterPor(boleto.EmpresaId);
                    var credenciamentoExterno = new CredenciamentoExterno()
                    {
                        CodigoParceiro = empresa.Codigo.ToString(),
                        NomeParceiro = empresa.NomeDaEmpresa,
                        IdExterno = documentoCobranca.Cedente.IdCredenciamento,
                        ItemExterno = contrato.VersaoApi,
                        EmpresaId = contrato.EmpresaId
                    };

                    _todosOsCredenciamentoExterno.Incluir(new List<CredenciamentoExterno>() { credenciamentoExterno });
                }
            }
        }

        /// <summary>
        /// Queries each document online with the same component setup and token write-back as
        /// registration. Each result is interpreted by
        /// `ProcessarRetornoConsultaOuAlteracaoCobrancaOnlineApi` with the label "Consulta", so
        /// this method has no status switch of its own.
        /// </summary>
        private void ExecutarConsultaCobrancaOnline(
            IServicoDeRetornoDeCobranca servicoRetorno, List<BoletoExcecao> boletosComExcessao,
            IContaCorrenteCobranca contaCorrente, List<DocumentoCobranca> documentosDeCobranca,
            ContratoBancario contrato, IGrouping<ModalidadeDeBoletoEnum, BoletoDeCobranca> boletosDaModalidade,
            Action<int, int, string> barraProgresso)
        {
            var listaDeParametrosApi = new List<IParametroApi>();
            contrato.ParametrosApi.ForEach(p =>
            {
                var parametroApi = new List<IParametroApi>
                {
                    new ParametroApi
                    {
                        Nome = p.Nome,
                        Valor = p.Valor
                    }
                };
                listaDeParametrosApi.AddRange(parametroApi);
            });

            var apiDeRegistro = _servicoApiDeRegistroDeCyroNor.ObterPor(contrato.VersaoApi);

            _registroOnlineCobranca.Token = contrato.TokenApi;
            _registroOnlineCobranca.BancoCodigo = contaCorrente.BancoNumero;
            _registroOnlineCobranca.ChaveAutenticacao1 = contrato.ChaveAutenticacao1Api;
            _registroOnlineCobranca.ChaveAutenticacao2 = contrato.ChaveAutenticacao2Api;
            _registroOnlineCobranca.ChaveAutenticacao3 = contrato.ChaveAutenticacao3Api;
            _registroOnlineCobranca.CodigoApi = contrato.VersaoApi;
            _registroOnlineCobranca.ValidadeToken = contrato.ValidadeTokenApi.To<DateTime>();
            _registroOnlineCobranca.WsUriRegistro = contrato.UrlRegistroBoletoApi;
            _registroOnlineCobranca.WsUriToken = contrato.UrlTokenApi;
            _registroOnlineCobranca.TipoDeAmbiente = contrato.TipoAmbienteApiEnum;
            _registroOnlineCobranca.LayoutCodigo = contrato.LayoutDeRemessa;
            _registroOnlineCobranca.ContaCorrenteCobranca = contaCorrente;
            _registroOnlineCobranca.GerarQrCodePix = contrato.GerarQrCodePix;
            _registroOnlineCobranca.ParametrosApi = listaDeParametrosApi;
            PreencherCertificadoSeNecessario(contrato, apiDeRegistro, _registroOnlineCobranca);
            _progressoContador = 0;
            foreach (var documentoCobranca in documentosDeCobranca)
            {
                _progressoContador++;
                var acao = documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.PIX ? AcaoEntradaPix
                    : documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.LINK ? "Link" : "Boleto";

                barraProgresso?.Invoke(boletosDaModalidade.Count(), _progressoContador,
                    $"Aguarde....Consultando o {acao} [{documentoCobranca.NossoNumero}] do contrato [{contrato.Codigo} - {contrato.Descricao}]");

                var boleto =
                    boletosDaModalidade.FirstOrDefault(f =>
                        f.NumeroDeControle == documentoCobranca.NumeroControle);

                if (boleto == null)
                    continue;

                boleto.TipoDeAmbiente = _registroOnlineCobranca.TipoDeAmbiente;

                // The list is cleared before each call so that the return handler sees only this
                // document's result.
                _registroOnlineCobranca.DocumentosDeCobranca.Clear();
                // Chooses the query operation from the modality: PIX query, link query, or the
                // standard API query for any other value.
                var tipoProcessamento = documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.PIX ?
                    EnumTipoProcessoWebService.Ob02ConsultaDePixCobranca
                    : documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.LINK ? EnumTipoProcessoWebService.Lk02ConsultaDeLinkDeCobranca
                        : EnumTipoProcessoWebService.ConsultaApi;

                _registroOnlineCobranca.ProcessarNoWebService(new List<IDocumento> { documentoCobranca },
                    tipoProcessamento);
                // The handler receives the slip, the API descriptor, the account, the contract and
                // the progress callback. Any exception entries it creates go into the caller's
                // `boletosComExcessao`.
                ProcessarRetornoConsultaOuAlteracaoCobrancaOnlineApi(servicoRetorno, boletosComExcessao,
                    documentoCobranca, boleto, apiDeRegistro, acao, contaCorrente,
                    contrato, barraProgresso, "Consulta");
            }

            // Saves a renewed, non-empty token and its validity to the contract, using the same
            // conditions as after registration.
            if (!apiDeRegistro.ExibirGravarValidadeToken)
                return;
            if (contrato.TokenApi != null && contrato.TokenApi.Equals(_registroOnlineCobranca.Token))
                return;
            if (string.IsNullOrEmpty(_registroOnlineCobranca.Token))
                return;
            contrato.TokenApi = _registroOnlineCobranca.Token;
            contrato.ValidadeTokenApi = _registroOnlineCobranca.ValidadeToken;
            _servicoDeContratoBancario.AtualizarDadosApi(contrato);
        }
    }
}
