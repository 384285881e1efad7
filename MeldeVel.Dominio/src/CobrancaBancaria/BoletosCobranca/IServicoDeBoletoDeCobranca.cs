/*
 * Declares the main service for bank collection slips (BoletoDeCobranca): generating them from
 * DocumentoOuParcela lists, reading, printing, exporting, sending by e-mail and WhatsApp,
 * registering and querying online with the bank, cancelling and updating fields. Many operations
 * come as overload pairs, one taking slips and one taking documents or installments. The instance
 * also carries read-write state (service-call flags, an error-log callback, an export path and
 * ParametroCobranca) rather than receiving it per call. Here Empresa is an alias for EmpresaLocal,
 * while some members take the IEmpresaLocal interface instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FluentValidation.Results;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.CobrancaBancaria.WhatsApps;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Enums;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    using Empresa = MeldeVel.Dominio.CobrancaBancaria.Empresa.EmpresaLocal;

    public interface IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// These are read-write flags on the instance, yet GerarBoletoPeloServico and the
        /// slip-based send overloads also take a chamadoPeloServico argument, so the same notion
        /// exists both as state and per call.
        /// </summary>
        bool ChamadoPeloServico { get; set; }
        bool ChamadoPeloServicoDeEnvioDeEmail { get; set; }

        /// <summary>
        /// Takes a message and an object. GerarBoletoPeloServico,
        /// RegistrarCobrancaOnlineApiPeloServico and ConsultarWebHook also accept an optional
        /// delegate of this same Action&lt;string, object&gt; shape.
        /// </summary>
        Action<string, object> LogDeErroServico { get; set; }

        bool ExcessaoPorFormaDePagamento { get; set; }

        /// <summary>
        /// A single path or file name is held on the instance, so every caller sharing the instance
        /// shares it. ExportarXml is the only export member here that takes a path of its own.
        /// </summary>
        string DiretorioOuNomeDoArquivoParaExportacao { get; set; }

        ParametroCobranca Parametros { get; set; }

        void Atualizar(List<BoletoDeCobranca> boletoDeCobranca);

        void ValidaDataDeVencimento(DateTime dataVencimento, ContratoBancario contratoBancario);
        List<BoletoDeCobranca> ObterPor(List<int> boletoIds);
        BoletoDeCobranca ObterPor(int boletoId);

        /// <summary>
        /// The five bools are same-typed, positional and all default to false, so a misplaced
        /// argument still compiles; naming them at the call site avoids that.
        /// </summary>
        List<DocumentoCobranca> ObterDocumentosDeCobranca(ContratoBancario contrato, IContaCorrenteCobranca contaCorrente, List<BoletoDeCobranca> boletosDeCobranca,
            Empresa empresaLocal = null, bool ehRemessa = false, bool ehImpressao = false, bool ehTeste = false, bool ehGeracao = false,
            bool ehRecalculo = false);

        List<BoletoDeCobranca> ObterBoletosAgrupadosComParcelas(List<BoletoDeCobranca> boletosDeCobranca);
        List<BoletoDeCobranca> ObterPor(FiltroBoletoCobranca filtroBoletoCobranca);

        /// <summary>
        /// dataDeVencimento defaults to default(DateTime), which is DateTime.MinValue, and
        /// contratoId defaults to 0. An implementation can only tell "not supplied" from those
        /// values.
        /// </summary>
        Tuple<List<BoletoDeCobranca>, List<DocumentoExcessao>> GerarBoleto(List<DocumentoOuParcela> documentos, Empresa empresaLocal,
            decimal descontoDoBoleto = 0, decimal multaDoBoleto = 0, decimal jurosDoBoleto = 0,
            DateTime dataDeVencimento = default, int contratoId = 0, bool geradoPeloServico = false, Action<int, string> barraProgresso = null);

        /// <summary>
        /// Uses the same defaults as GerarBoleto but adds the agrupado, agrupadoPorData and
        /// preencherCombo flags. Its progress callback takes two ints plus text, where
        /// GerarBoleto's takes one int.
        /// </summary>
        Tuple<List<BoletoDeCobranca>, List<DocumentoExcessao>> GerarBoletoAgrupado(List<DocumentoOuParcela> documentos, Empresa empresaLocal,
            decimal descontoDoBoleto = 0, decimal multaDoBoleto = 0, decimal jurosDoBoleto = 0,
            DateTime dataDeVencimento = default, bool agrupado = false, bool agrupadoPorData = false,
            int contratoId = 0, bool geradoPeloServico = false, Action<int, int, string> barraProgresso = null, bool preencherCombo = false);

        List<BoletoDeCobranca> SalvarBoletoAgrupado(List<BoletoDeCobranca> boletos, Action<int, string> barraProgresso = null);

        /// <summary>
        /// Takes IEmpresaLocal rather than the EmpresaLocal alias used elsewhere, so any
        /// implementation of that interface fits.
        /// </summary>
        BoletoDeCobranca ObterBoletoParaTeste(IEmpresaLocal empresaLocal);
        Dictionary<string, object> ObterCamposDoBoletoEValor(BoletoDeCobranca boletoTeste = null, Empresa empresaLocal = null, bool somenteBoleto = false);
        List<KeyValuePair<string, string>> ObterCamposDoBoleto(BoletoDeCobranca boletoTeste = null, bool somenteBoleto = false);

        DocumentoOuParcela ObterDocumentoOuParcelaParaTeste(IEmpresaLocal empresaLocal);
        Dictionary<string, object> ObterCamposDoDocumentoOuParcelaEValor(DocumentoOuParcela documentoOuParcela,
            Empresa empresaLocal, bool somenteDocumentoOuParcela = false);
        List<KeyValuePair<string, string>> ObterCampos(DocumentoOuParcela documentoOuParcela = null, bool somenteDocumentoOuParcela = false);

        /// <summary>
        /// Entries have the KeyValuePair&lt;BoletoDeCobranca, MemoryStream&gt; shape that
        /// ITodasAsExportacaoDeBoletoDeCobrancaStream saves to PDF, so they can be passed to it
        /// directly.
        /// </summary>
        Dictionary<BoletoDeCobranca, MemoryStream> VisualizarLayoutBoleto(ContratoBancario contratoBancario);


        bool DescontoManualHabilitado(List<DocumentoOuParcela> documentosOuParcela, Empresa empresaLocal, int contratoId);
        bool JurosManualHabilitado(List<DocumentoOuParcela> documentosOuParcela, Empresa empresaLocal, int contratoId);
        bool VencimentoManualHabilitado(List<DocumentoOuParcela> documentosOuParcela, Empresa empresaLocal, int contratoId);

        /// <summary>
        /// Returns the IContaCorrenteCobranca type that ObterDocumentosDeCobranca and
        /// RecalcularLinhaDigitavelBoleto accept as a parameter.
        /// </summary>
        IContaCorrenteCobranca ObterContaCorrente(ContratoBancario contratoBancario, int modalidadeId, bool ehRemessa = false,
            string acaoDaRemessa = null, bool ehGeracao = false);

        string ObterNomeDoArquivoDePdfDoBoleto(Empresa empresaLocal, BoletoDeCobranca boletoDeCobranca,
            ContratoBancario contratoBancario, bool ehTeste = false);

        void GerarHistoricoBoleto(List<BoletoDeCobranca> boletos, bool envioEmail = false, string mensagem = "", TemplateEmail templateEmail = null);

        /// <summary>
        /// The two overloads differ in the type of their first argument, so a bare null there
        /// matches both lists and does not compile. The document overload requires exibirParcela,
        /// where the slip overload has an optional ehTeste.
        /// </summary>
        Dictionary<BoletoDeCobranca, MemoryStream> ObterBoletosParaImpressao(List<BoletoDeCobranca> boletosDeCobranca,
            List<RelatorioModeloFatura> relatoriosModeloDeFatura, bool ehTeste = false, bool ehCarne = false);

        Dictionary<BoletoDeCobranca, MemoryStream> ObterBoletosParaImpressao(List<DocumentoOuParcela> documentoOuParcelas,
            List<RelatorioModeloFatura> relatoriosModeloDeFatura, bool exibirParcela, bool ehCarne = false);

        /// <summary>
        /// The two ImprimirBoletos overloads place empresaLocal differently: it is an optional
        /// third argument for slips and a required first argument for documents.
        /// </summary>
        void ImprimirBoletos(List<BoletoDeCobranca> boletosDeCobranca, ParametroCobranca parametroCobranca = null, Empresa empresaLocal = null,
            Action<int, string> progressoArgs = null, bool ehCarne = false);

        void ImprimirBoletos(Empresa empresaLocal, List<DocumentoOuParcela> documentoOuParcelas, ParametroCobranca parametroCobranca = null,
            Action<int, string> progressoArgs = null, bool ehCarne = false);

        /// <summary>
        /// Both copy counts default to one. This method returns a string, unlike
        /// ImprimirBoletosLote, which returns nothing and requires a ParametroCobranca.
        /// </summary>
        string ExportarBoletosLote(List<DocumentoOuParcela> documentoOuParcelas, bool danfeComBoleto = false, int nrCopiaBoleto = 1,
            int nrCopiaDanfe = 1);

        void ImprimirBoletosLote(Empresa empresaLocal, List<DocumentoOuParcela> documentoOuParcelas, ParametroCobranca parametro);

        void ExportarBoletos(List<BoletoDeCobranca> boletoDeCobrancas);

        void ExportarBoletos(List<DocumentoOuParcela> documentoOuParcelas, bool exibirParcela = false);

        /// <summary>
        /// The document-based send overloads take empresaLocal first and add exibirParcela. The
        /// slip-based ones below make empresaLocal an optional second argument and add
        /// chamadoPeloServico.
        /// </summary>
        List<BoletoExcecao> EnviarBoletoPorEmail(Empresa empresaLocal, List<DocumentoOuParcela> documentoOuParcelas,
            ParametroCobranca parametroCobranca = null, Action<object, EnviarEmailArgs> eventoEmails = null,
            bool exibirParcela = false, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null);

        List<BoletoExcecao> EnviarBoletoPorWhatsApp(Empresa empresaLocal, List<DocumentoOuParcela> documentoOuParcelas,
            ParametroCobranca parametroCobranca = null, Action<object, EnviarWhatsAppArgs> eventoWhatsApp = null,
            bool exibirParcela = false, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null);

        /// <summary>
        /// With permiteRepetirAEnvicao false, slips already sent (by e-mail or WhatsApp) are not sent again.
        /// </summary>
        List<BoletoExcecao> EnviarBoletoPorEmail(List<BoletoDeCobranca> boletosDeCobranca, Empresa empresaLocal = null,
            ParametroCobranca parametroCobranca = null, Action<object, EnviarEmailArgs> eventoEmails = null,
            bool chamadoPeloServico = false, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool permiteRepetirAEnvicao = true);
        /// <summary>
        /// Has the same parameters as the slip-based e-mail overload, with an EnviarWhatsAppArgs
        /// callback in place of EnviarEmailArgs; its template is still a TemplateEmail.
        /// </summary>
        List<BoletoExcecao> EnviarBoletoPorWhatsApp(List<BoletoDeCobranca> boletosDeCobranca, Empresa empresaLocal = null,
            ParametroCobranca parametroCobranca = null, Action<object, EnviarWhatsAppArgs> eventoWhatsApp = null,
            bool chamadoPeloServico = false, Action<int, string> progressoArgs = null, TemplateEmail templateEmail = null, bool permiteRepetirAEnvicao = true);
        void EnviarBoletoTestePorEmail(Empresa empresaLocal);
        void EnviarBoletoTestePorWhatsApp(Empresa empresaLocal);

        List<BoletoDeCobranca> ObterBoletosParaProcesso(Empresa empresaLocal, ProcessoDoServicoEnum processoDoServicoEnum, int limiteRegistro = 0);

        List<BoletoDeCobranca> ObterBoletosParaEnvioEmailTemplate(TemplateEmail templateEmail, Empresa empresaLocal = null);

        void CancelarBoletos(List<BoletoDeCobranca> boletosDeCobranca, string motivoCancelamento);
        void AtualizarContratoBancarioBoleto(List<BoletoDeCobranca> boletosDeCobranca, int contratoId);
        void AtualizarModalidadeBoleto(List<BoletoDeCobranca> boletosDeCobranca, ModalidadeDeBoletoEnum modalidade);
        void AtualizarStatusBoleto(List<BoletoDeCobranca> boletosDeCobranca, StatusDeBoletoEnum statusDeBoleto,
            bool gerarHistorico = true, string mensagemHistorico = "Atualização manual do Status da Cobrança");

        void AtualizarSituacaoBoleto(List<BoletoDeCobranca> boletosDeCobranca, BoletoDeCobrancaSituacao situacao, bool situacaoManual, string observacoes = null);

        /// <summary>
        /// atualizarNoBanco defaults to true, while ehRemessa and ehRetorno default to false. The
        /// optional contaCorrente and contrato have the types returned by ObterContaCorrente and
        /// used by ObterDocumentosDeCobranca.
        /// </summary>
        void RecalcularLinhaDigitavelBoleto(List<BoletoDeCobranca> boletosDeCobrancas, Action<int, string> barraDeProgresso = null,
            bool atualizarNoBanco = true, bool ehRemessa = false, IContaCorrenteCobranca contaCorrente = null, ContratoBancario contrato = null, bool ehRetorno = false);

        void AtualizarVencimentoBoleto(List<BoletoDeCobranca> boletosDeCobrancas, string mensagem = "");

        /// <summary>
        /// chamadoPeloServico defaults to true here, the reverse of the false default in the
        /// slip-based e-mail and WhatsApp overloads.
        /// </summary>
        void GerarBoletoPeloServico(Empresa empresaLocal, List<DocumentoOuParcela> documentoOuParcelas, bool chamadoPeloServico = true,
            Action<string, object> logDeErroServico = null);

        List<BoletoDeCobranca> ObterBoletosDosDocumentosOuParcelas(List<DocumentoOuParcela> documentoOuParcelas, bool exibirParcela = false);

        /// <summary>
        /// The registration, query and change overloads each accept either slips or documents,
        /// return BoletoExcecao lists and use the two-int progress callback.
        /// </summary>
        List<BoletoExcecao> RegistrarCobrancaOnline(List<BoletoDeCobranca> boletosDeCobranca, Action<int, int, string> barraProgresso = null);
        List<BoletoExcecao> RegistrarCobrancaOnline(List<DocumentoOuParcela> documentoOuParcelas, Action<int, int, string> barraProgresso = null);

        List<BoletoExcecao> ConsultarCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno, List<BoletoDeCobranca> boletosDeCobranca,
            Action<int, int, string> barraProgresso = null);

        List<BoletoExcecao> ConsultarCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno, List<DocumentoOuParcela> documentoOuParcelas,
            Action<int, int, string> barraProgresso = null);

        void RegistrarCobrancaOnlineApiPeloServico(ContratoBancario contratoBancario, Action<string, object> logDeErroServico = null);

        void ConsultarWebHook(ContratoBancario contratoBancario, IServicoDeRetornoDeCobranca servicoDeRetornoDeCobranca,
            Action<string, object> logDeErroServico = null);

        /// <summary>
        /// mensagem is passed by ref, so callers must supply an initialized string variable and
        /// read it after the call, alongside the bool result.
        /// </summary>
        bool CancelaBoletoPelaApi(int boletoId, ref string mensagem);
        bool AtualizarVencimentoBoletoPelaApi(int boletoId, DateTime dataVencimento, ref string mensagem);

        List<BoletoExcecao> AlteracaoCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno, List<BoletoDeCobranca> boletosDeCobranca, EnumTipoAlteracaoCobrancaOnline tipoAlteracao, Action<int, int, string> barraProgresso = null);

        List<BoletoExcecao> AlteracaoCobrancaOnline(IServicoDeRetornoDeCobranca servicoRetorno, List<DocumentoOuParcela> documentoOuParcelas,
            EnumTipoAlteracaoCobrancaOnline tipoAlteracao, Action<int, int, string> barraProgresso = null);

        List<BoletoExcecao> ExportarXml(Empresa empresaLocal, List<BoletoDeCobranca> boletoDeCobrancas, string caminhoParaExportar, List<string> caminhosDosXmls = null);

    }
}
