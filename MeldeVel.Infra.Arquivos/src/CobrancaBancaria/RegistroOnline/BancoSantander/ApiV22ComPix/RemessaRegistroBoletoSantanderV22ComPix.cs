/*
 * Registers and queries boletos with the Santander API one document at a time, writing each
 * outcome back onto the document. For each document, ProcessarNoWebService builds a list of
 * key/value entry elements and wraps them in a SOAP ticket request. It then points the shared
 * communicator at the token address to get a ticket, and only when that answer is a ticket return
 * does it point the communicator at the registration address and post the same entries.
 * PreencherDadosParaComunicacao must run before each call, because the base URI, keys, identifier
 * and certificate all live on one communicator reused across documents. PreencherDadosDaResposta
 * turns every answer, failed ticket calls included, into a status, boleto data or errors.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV22ComPix.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV22ComPix
{
    /// <summary>
    /// Both communicators are created in the constructor, so every document processed by one
    /// instance shares them, along with whatever token and addresses the last call left on them.
    /// </summary>
    public class RemessaRegistroBoletoSantanderV22ComPix : BaseRegistroOnlineCobranca
    {
        private readonly XNamespace _soapenv = "http://schemas.xmlsoap.org/soap/envelope/";
        /// <summary>
        /// Namespace of the ticket create element that CriarTicket places inside the SOAP Body.
        /// </summary>
        private readonly XNamespace _implticket = "http://impl.webservice.dl.app.bsbr.altec.com/";
        /// <summary>
        /// Namespace declared on the envelope with the impl prefix by CriarSoapRequest.
        /// </summary>
        private readonly XNamespace _impl = "http://impl.webservice.v5.ymb.app.bsbr.altec.com/";

        public RemessaRegistroBoletoSantanderV22ComPix()
        {
            ComunicadorWebService = new RegistroCyroNorSantanderComunicadorV22ComPix();
            RegistroOnlineCobrancaApi = new RegistroCyroNorSantanderApiV22ComPix();
        }

        /// <summary>
        /// Returns the same document collection it iterated, with each document's status, boleto
        /// data or errors filled in by the calls below; any process other than registration or
        /// consulta throws.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (this.ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroBoleto:
                    var documentosCobranca1 = this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var doc in documentosCobranca1)
                    {
                        // The list of entry elements is used twice: wrapped in the SOAP ticket,
                        // and sent as the body of both the token call and the registration call.
                        var json = this.ObterXmlApi(doc);
                        var listaDeddos = (List<XElement>)json;
                        var  xmlTicket = CriarTicket(listaDeddos.ToArray());

                        //Obter Token
                        this.PreencherDadosParaComunicacao(doc, this.RegistroOnlineCobrancaApi.UriToken);
                        var resultadoTicket = ((IProcessoOnlineComunicador)ComunicadorWebService).ObterToken(json);
                        // A failed ticket already has its error recorded on the document, so the
                        // loop moves on without attempting registration for it.
                        if (!this.RetornoTiketOk(doc, resultadoTicket, xmlTicket))
                            continue;
                        //Fim Obter Token
                        doc.JsonEnviadoNaApi = string.Join(Environment.NewLine, listaDeddos);
                        // The communicator must be pointed at the registration address again,
                        // because the token step left it on the token URI.
                        this.PreencherDadosParaComunicacao(doc, this.RegistroOnlineCobranca.WsUriRegistro);
                        RegistrarBoleto(json, doc, xmlTicket);
                    }
                    return documentosCobranca1;

                case EnumTipoProcessoWebService.ConsultarBoleto:
                    var documentosCobranca = this.RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var doc in documentosCobranca)
                    {
                        // Consulta sends only the bank and agreement entries, so the ticket
                        // carries no payer or title data.
                        var json = this.ObterXmlConsultaApi(doc);
                        var listaDeddos = (List<XElement>)json;
                        var  xmlTicket = CriarTicket(listaDeddos.ToArray());

                        //Obter Token
                        this.PreencherDadosParaComunicacao(doc, this.RegistroOnlineCobrancaApi.UriToken);
                        var resultadoTicket = ((IProcessoOnlineComunicador)ComunicadorWebService).ObterToken(json);
                        if (!this.RetornoTiketOk(doc, resultadoTicket, xmlTicket))
                            continue;
                        //Fim Obter Token

                        this.PreencherDadosParaComunicacao(doc, this.RegistroOnlineCobranca.WsUriRegistro);
                            ConsultarBoleto(json, doc, xmlTicket);
                    }
                    return documentosCobranca;

                default:
                    throw new Exception($"Erro: [{this.ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            }
        }

        /// <summary>
        /// Stores the ticket on the shared communicator for the call that follows; any other answer
        /// type counts as failure and goes through the common response handling.
        /// </summary>
        private bool RetornoTiketOk(DocumentoCobranca documentoCobranca, object resposta, XDocument xmlAnexaNoHistorico)
        {
            switch (resposta)
            {
                case RetornoTiketSantanderApiV22ComPix retornoTicket:
                    this.ComunicadorWebService.Token = retornoTicket.Tiket;
                    return true;
            }
            this.PreencherDadosDaResposta(documentoCobranca, resposta, xmlAnexaNoHistorico);
            return false;
        }

        /// <summary>
        /// Builds just the two agreement entries that ObterXmlApi also begins with.
        /// </summary>
        private object ObterXmlConsultaApi(DocumentoCobranca documento)
        {
            var dados = new List<XElement>();
            dados.Add(this.SerializarEntry("CONVENIO.COD-BANCO", this.RegistroOnlineCobrancaApi.BancoCodigo));
            dados.Add(this.SerializarEntry("CONVENIO.COD-CONVENIO", documento.CodigoConvenio));
            return dados;
        }

        /// <summary>
        /// Maps CNPJ 400 species codes to the codes sent to the bank, for example 02 to 12; codes
        /// not listed fall back to 99 in ObterEspeciaDeDocumento.
        /// </summary>
        private readonly Dictionary<string, string> _especieDocumentoCnab400DePara = new Dictionary<string, string>
    {
        {"01", "02"},
        {"02", "12"},
        {"03", "20"},
        {"05", "17"},
        {"06", "04"},
        {"07", "99"},
        { "08", "32" },
        { "19", "31" }
    };

        private Dictionary<string, string> _especieDocumentoCnab400 = new Dictionary<string, string>
    {
        //Codigo - Texto
        {"01", "DUPLICATA MERCANTIL"},
        {"02", "NOTA PROMISSÓRIA"},
        {"03", "APÓLICE OU NOTA DE SEGURO"},
        {"05", "RECIBO            "},
        {"06", "DUPLICATA DE SERVIÇO"},
        {"07", "LETRA DE CÂMBIO    "},
        { "08", "BDP – BOLETO DE PROPOSTA" },
        { "19", "BCC - BOLETO CARTÃO DE CRÉDITO" }
    };

        /// <summary>
        /// Entries are added in a fixed order. Optional groups (fine, interest, discounts, protest,
        /// guarantor, Pix) add nothing when the document has no matching data, while MENSAGEM is
        /// always present.
        /// </summary>
        private object ObterXmlApi(DocumentoCobranca doc)
        {
            var dados = new List<XElement>();
            dados.Add(this.SerializarEntry("CONVENIO.COD-BANCO", this.RegistroOnlineCobrancaApi.BancoCodigo));
            dados.Add(this.SerializarEntry("CONVENIO.COD-CONVENIO", doc.CodigoConvenio));

            dados.Add(this.SerializarEntry("PAGADOR.TP-DOC", ObterTipoDocumento(doc.Sacado.TipoDeInscricao)));
            dados.Add(SerializarEntry("PAGADOR.NUM-DOC", doc.Sacado.CnpjCpf.RemovaSimbolos()));
            // Payer text is stripped of accents, uppercased and cut to 40, 40, 30 and 20
            // characters for name, address, district and city.
            dados.Add(this.SerializarEntry("PAGADOR.NOME", doc.Sacado.Nome.NoAccents().ToUpper().MaxLength(40)));
            dados.Add(this.SerializarEntry("PAGADOR.ENDER", doc.Sacado.Endereco.NoAccents().ToUpper().MaxLength(40)));
            dados.Add(this.SerializarEntry("PAGADOR.BAIRRO", doc.Sacado.BairroDoFavorecido.NoAccents().ToUpper().MaxLength(30)));
            dados.Add(this.SerializarEntry("PAGADOR.CIDADE", doc.Sacado.Cidade.NoAccents().ToUpper().MaxLength(20)));
            dados.Add(this.SerializarEntry("PAGADOR.UF", doc.Sacado.Uf.NoAccents().ToUpper()));
            // CEP is left-padded to eight digits, so 1310100 becomes 01310100.
            dados.Add(this.SerializarEntry("PAGADOR.CEP", doc.Sacado.Cep.NoSimbols().PadLeft(8, '0')));

            dados.Add(this.SerializarEntry("TITULO.NOSSO-NUMERO", this.ObterNossoNumero(doc)));
            // The control number is padded to 15 characters, e.g. 4521 becomes 000000000004521.
            dados.Add(this.SerializarEntry("TITULO.SEU-NUMERO", doc.NumeroControle.NoSimbols().PadLeft(15, '0')));
            dados.Add(this.SerializarEntry("TITULO.DT-VENCTO", doc.DataVencimento.ToString("ddMMyyyy")));
            dados.Add(this.SerializarEntry("TITULO.DT-EMISSAO", doc.DataDocumento.ToString("ddMMyyyy")));

            dados.Add(this.SerializarEntry("TITULO.ESPECIE", this.ObterEspeciaDeDocumento(doc)));
            // F2 always gives two decimals, e.g. 150.5 becomes 150.50, before NoSimbols is
            // applied; the same formatting is used for the rebate, discount, fine and interest
            // values.
            dados.Add(this.SerializarEntry("TITULO.VL-NOMINAL", doc.ValorDocumento.ToString("F2").NoSimbols()));

            this.PreencherInstrucaoMulta(doc, dados);
            this.PreencherInstrucaoJuros(doc, dados);
            this.PreencherInstrucaoDescontos(doc, dados);

            dados.Add(SerializarEntry("TITULO.VL-ABATIMENTO", doc.ValorAbatimento.ToString("F2").NoSimbols()));
            this.PreencherInstrucaoProtesto(doc, dados);
            this.PreencherDiasBaixaDevolucao(doc, dados);
            // Payment type is always sent as 1.
            dados.Add(this.SerializarEntry("TITULO.TP-PAGAMENTO", "1"));

            this.PreencherDadosSacadorAvalista(dados, doc);
            var tipoChavePix = ObterTipoChavePix(doc);
            // A key type of 0 leaves out both Pix entries; otherwise the key is sent capped at 77
            // characters.
            if (tipoChavePix != 0)
            {
                dados.Add(SerializarEntry("TITULO.TIPO-CHAVE-DICT", tipoChavePix));
                dados.Add(SerializarEntry("TITULO.COD-CHAVE-DICT", doc.ChavePix.MaxLength(77)));
            }

            this.PreencherOutrasMensagens(dados, doc);
            return dados;
        }

        private int ObterTipoChavePix(DocumentoCobranca doc)
        {
            // Translates the document's key type: 1 phone, 2 e-mail, 3 CPF or CNPJ by digit count,
            // 4 and 5 random key, and anything else the not-informed value.
            switch(doc.TipoChavePix)
            {
                case 1:
                    return TipoDeChavePixApiSantander.Celular;
                case 2:
                    return TipoDeChavePixApiSantander.Email;
                case 3:
                    // A CPF has 11 digits, so any key with more digits is taken as a CNPJ.
                    if (doc.ChavePix.RemovaSimbolos().RemovaEspacos().Length > 11)
                        return TipoDeChavePixApiSantander.Cnpj;
                    return TipoDeChavePixApiSantander.Cpf;
                case 4:
                case 5:
                    return TipoDeChavePixApiSantander.ChaveAleatoria;
                default:
                    return TipoDeChavePixApiSantander.NaoInformado;
            }
        }


        private string ObterEspeciaDeDocumento(DocumentoCobranca doc)
        {
            // For a 240 layout the document type is sent as a number, so 02 becomes 2; otherwise
            // the 400 table translates it first, so 02 becomes 12, 01 becomes 2 and an unlisted 04
            // becomes 99.
            var encontrouLayout240 = RegistroOnlineCobranca.LayoutCodigo.Contains("240");
            if (encontrouLayout240)
                return doc.TipoDocumento.To<int>().ToString();

            // FirstOrDefault on a dictionary yields a pair with a null Value when no key matches,
            // which is what triggers the 99 fallback.
            var especieCodigo = this._especieDocumentoCnab400DePara.FirstOrDefault(x => x.Key == doc.TipoDocumento);
            return (especieCodigo.Value ?? "99").To<int>().ToString();
        }

        private string ObterNossoNumero(DocumentoCobranca doc)
        {
            var nossoNumero = doc.NossoNumero.NoSimbols();
            // When the bank issues the boleto or generates the nosso número, zero is sent so the
            // bank assigns it; 0M formats as 0 and pads to thirteen zeros.
            if (doc.BancoEmiteBoleto || doc.BancoGeraNossoNumero)
                nossoNumero = 0M.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // A nosso número of 1234 after NoSimbols pads to 0000000001234.
            return nossoNumero.PadLeft(13, '0');
        }

        private void PreencherOutrasMensagens(List<XElement> dados, DocumentoCobranca doc)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Outras };
            var destinoMensagen = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.Boleto,
                DestinoMensagenEnum.BoletoERemessa
            };

            // Only messages of type Outras meant for the boleto, alone or with the remittance, are
            // considered, and only the first of them is sent.
            var mensagens = doc.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagen.Contains(x.DestinoEnum)).ToList();
            if (!mensagens.Any())
            {
                // With no such message a single dash is sent, so the MENSAGEM entry is never
                // missing.
                dados.Add(this.SerializarEntry("MENSAGEM", "-"));
                return;
            };
            var mensagem = mensagens.FirstOrDefault();
            // The text is cut to 100 characters before being uppercased.
            dados.Add(this.SerializarEntry("MENSAGEM", mensagem?.Descricao.MaxLength(100).ToUpper()));
        }

        private void PreencherDadosSacadorAvalista(List<XElement> dados, DocumentoCobranca doc)
        {
            // Without a guarantor name no guarantor entries are sent, even when a document number
            // is present.
            if (string.IsNullOrEmpty(doc.SacadorAvalista.Nome))
                return;

            if (!string.IsNullOrEmpty(doc.SacadorAvalista.CnpjCpf))
            {
                dados.Add(this.SerializarEntry("TITULO.TP-DOC-AVALISTA", ObterTipoDocumento(doc.SacadorAvalista.TipoDeInscricao)));
                // The guarantor document is padded to 14 digits, so an 11-digit CPF gains three
                // leading zeros.
                dados.Add(this.SerializarEntry("TITULO.NUM-DOC-AVALISTA", doc.SacadorAvalista.CnpjCpf?.RemovaSimbolos()?.PadLeft(14, '0')));
            }
            dados.Add(this.SerializarEntry("TITULO.NOME-AVALISTA", doc.SacadorAvalista.Nome?.NoAccents().ToUpper()));
        }

        private void PreencherDiasBaixaDevolucao(DocumentoCobranca doc, List<XElement> dados)
        {
            dados.Add(this.SerializarEntry("TITULO.QT-DIAS-BAIXA", doc.DiasParaBaixaDevolucao));
        }

        private void PreencherInstrucaoProtesto(DocumentoCobranca doc, List<XElement> dados)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // Only the first protest message meant for the remittance is used, and without one no
            // protest entries are sent.
            var protestoEnum = doc.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(f.DestinoEnum));
            if (protestoEnum == null)
                return;
            dados.Add(this.SerializarEntry("TITULO.TP-PROTESTO", protestoEnum.CodigoInstrucao));
            // Days are formatted with two digits, e.g. 5 becomes 05.
            dados.Add(this.SerializarEntry("TITULO.QT-DIAS-PROTESTO", protestoEnum.DiasAplicar.ToString("00")));
        }

        private void PreencherInstrucaoDescontos(DocumentoCobranca doc, List<XElement> dados)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // Discounts meant for the remittance are ordered by Codigo, and up to three are sent
            // in that order; a fourth or later one is ignored.
            var descontoIstrucoes = doc.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                .OrderBy(x => x.Codigo).ToList();
            if (!descontoIstrucoes.Any())
                return;

            var desconto1 = descontoIstrucoes.FirstOrDefault();
            if (desconto1 == null)
                return;

            // The discount type is always the fixed-value type, whatever the message holds, and is
            // sent only alongside the first discount.
            dados.Add(this.SerializarEntry("TITULO.TP-DESC", TipoDescontoGenericoEnum.DescontoValor.To<int>().ToString()));
            dados.Add(this.SerializarEntry("TITULO.VL-DESC", desconto1.Valor.ToString("F2").NoSimbols()));
            dados.Add(this.SerializarEntry("TITULO.DT-LIMI-DESC", desconto1.Data.ToString("ddMMyyyy")));

            var desconto2 = descontoIstrucoes.Skip(1).FirstOrDefault();
            if (desconto2 == null)
                return;

            // The second and third discounts reuse the type of the first and add only value and
            // limit date.
            dados.Add(this.SerializarEntry("TITULO.VL-DESC2", desconto2.Valor.ToString("F2").NoSimbols()));
            dados.Add(this.SerializarEntry("TITULO.DT-LIMI-DESC2", desconto2.Data.ToString("ddMMyyyy")));

            var desconto3 = descontoIstrucoes.Skip(2).FirstOrDefault();
            if (desconto3 == null)
                return;

            dados.Add(this.SerializarEntry("TITULO.VL-DESC3", desconto3.Valor.ToString("F2").NoSimbols()));
            dados.Add(this.SerializarEntry("TITULO.DT-LIMI-DESC3", desconto3.Data.ToString("ddMMyyyy")));
        }

        private void PreencherInstrucaoJuros(DocumentoCobranca doc, List<XElement> dados)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            var jurosEnum = doc.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(f.DestinoEnum));
            if (jurosEnum != null)
            {
                // Code 1 multiplies the percentage by 30, e.g. 0.10 becomes 3.00; any other code
                // sends the percentage as given.
                var piJuros = jurosEnum.CodigoInstrucao.To<int>() == 1 ? jurosEnum.Percentual * 30 : jurosEnum.Percentual;
                dados.Add(this.SerializarEntry("TITULO.PC-JURO", piJuros.ToString("F2").NoSimbols()));
            }
        }

        private void PreencherInstrucaoMulta(DocumentoCobranca doc, List<XElement> dados)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // Only the first fine message meant for the remittance is used; without one no fine
            // entries are sent.
            var multaEnum = doc.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(f.DestinoEnum));
            if (multaEnum == null)
                return;
            dados.Add(this.SerializarEntry("TITULO.PC-MULTA", multaEnum.Percentual.ToString("F2").NoSimbols()));
            dados.Add(this.SerializarEntry("TITULO.QT-DIAS-MULTA", multaEnum.DiasAplicar));
        }

        private static string ObterTipoDocumento(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // CNPJ maps to 02 and every other inscription type, including unknown ones, to 01.
            return EnumTipoDeInscricaoGenerico.Cnpj == tipoDeInscricao ? "02" : "01";
        }

        private XElement SerializarEntry(string key, object value)
        {
            // Produces an entry element holding key and value elements; a null value yields an
            // empty value element, not a missing one.
            return new XElement("entry", new XElement("key", key), new XElement("value", value));
        }

        protected override object TestarComunicacaoComunicacao()
        {
            // Returns an error text instead of throwing, so callers get a message for this bank.
            return "Erro: Teste de comunicação não implementado para esse banco!";
        }

        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca, XDocument xmlAnexaNoHistorico)
        {
            // Registration and consulta post the same way and differ only in the third argument
            // passed to the communicator.
            var resposta = ((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.POST, objCorpo, "1");
            this.PreencherDadosDaResposta(documentoCobranca, resposta, xmlAnexaNoHistorico);
        }

        private void ConsultarBoleto(object objCorpo, DocumentoCobranca documentoCobranca, XDocument xmlAnexaNoHistorico)
        {
            var resposta = ((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.POST, objCorpo, null);
            PreencherDadosDaResposta(documentoCobranca, resposta, xmlAnexaNoHistorico);
        }

        /// <summary>
        /// Success returns with any status other than Confirmado are treated as rejections. Every
        /// rejection path stores the full ticket XML on the document as what was sent.
        /// </summary>
        private void PreencherDadosDaResposta(DocumentoCobranca documentoCobranca, object resposta, XDocument xmlAnexaNoHistorico)
        {
            switch (resposta)
            {
                case RetornoTituloSantanderApiV22ComPix retornoSucesso:
                    documentoCobranca.StatusRegistro = retornoSucesso.StatusDeBoleto;
                    // Boleto data, including the Pix QR code and link, is copied only for a
                    // confirmed title, so the nosso número sent as zeros is replaced here by the
                    // bank's value.
                    if (retornoSucesso.StatusDeBoleto == StatusDeBoletoEnum.Confirmado)
                    {
                        documentoCobranca.NossoNumero = retornoSucesso.NossoNumero;
                        documentoCobranca.CodigoDeBarras = retornoSucesso.CodigoBarras;
                        documentoCobranca.LinhaDigitavel = retornoSucesso.LinhaDigitavel;
                        documentoCobranca.QrCodePix = retornoSucesso.Qrcode;
                        documentoCobranca.LinkUrlPix = retornoSucesso.UrlPix;
                    }
                    else
                    {
                        documentoCobranca.ErrosRegistro = retornoSucesso.DescricaoErro.ToList();
                        documentoCobranca.JsonEnviadoNaApi = xmlAnexaNoHistorico.ToString();
                    }
                    break;

                case RetornoErroSantanderApiV22ComPix erro:
                    // An error return replaces any earlier errors with a single code and message
                    // line.
                    documentoCobranca.ErrosRegistro = new List<string> { $"{erro.Codigo} - {erro.MensagemErro}" };
                    documentoCobranca.JsonEnviadoNaApi = xmlAnexaNoHistorico.ToString();
                    break;

                default:
                    // Any other answer, such as a failed ticket call that is not a ticket return,
                    // is appended as text to the existing error list.
                    documentoCobranca.ErrosRegistro.Add(resposta.ToString());
                    documentoCobranca.JsonEnviadoNaApi = xmlAnexaNoHistorico.ToString();
                    break;
            }

        }

        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca, string urlComunicacao)
        {
            // Called before the token call and again before the registration call, since each call
            // needs a different base URI.
            this.ComunicadorWebService.WsBaseUri = urlComunicacao;
            this.ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
            // The second key is today's date as ddMMyyyy, recomputed on every call.
            this.ComunicadorWebService.ChaveAutenticacao2 = DateTime.Today.ToString("ddMMyyyy");
            this.ComunicadorWebService.ChaveAutenticacao3 = this.RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Producao ? "P" : "T";
            // Outside production the identifier is prefixed with TST, so control number 123
            // becomes TST123; the third key likewise switches between P and T.
            this.ComunicadorWebService.Identificador = this.RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Producao ? documentoCobranca.NumeroControle : "TST" + documentoCobranca.NumeroControle;
            // A direct cast, so a certificate that is not an X509Certificate2 throws
            // InvalidCastException here.
            this.ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)RegistroOnlineCobranca.Certificado;
        }

        /// <summary>
        /// Ignores the answer and returns the registration object, whose documents were already
        /// updated in place during processing.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
        {
            return this.RegistroOnlineCobranca;
        }

        /// <summary>
        /// Builds an envelope declaring the soapenv and impl prefixes, containing an empty Header,
        /// an empty Body and an empty impl create element after the Body.
        /// </summary>
        private XDocument CriarSoapRequest()
        {
            //Create the SOAP request envelope
            XDocument soapRequest = new XDocument(
                new XDeclaration("1.0", "UTF-8", "no"),
                new XElement(_soapenv + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soapenv", _soapenv),
                    new XAttribute(XNamespace.Xmlns + "impl", _impl),
                    new XElement(_soapenv + "Header"),
                    new XElement(_soapenv + "Body"),
                    new XElement(_impl + "create")
                )
            );

            return soapRequest;
        }

        private XDocument CriarTicket(XElement[] dados)
        {
            XDocument soapRequest = CriarSoapRequest();

            // The Body is found by its namespaced name; the null checks mean nothing is added if
            // the envelope lacks one.
            XElement body = soapRequest.Root?.Element(_soapenv + "Body");

            // Wraps the entries in a TicketRequest with expiracao 100 and sistema YMB, inside a
            // create element in the ticket namespace.
            body?.Add(
                new XElement(_implticket + "create",
                    new XElement("TicketRequest",
                        new XElement("dados", dados),
                        new XElement("expiracao", 100),
                        new XElement("sistema", "YMB")
                    )
                )
            );

            return soapRequest;
        }
    }
}
