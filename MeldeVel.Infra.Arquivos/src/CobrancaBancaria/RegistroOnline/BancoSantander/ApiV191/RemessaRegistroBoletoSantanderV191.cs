/*
 * Registers each billing document with a bank API through the shared communicator and writes the
 * outcome back onto that document. The body is a list of key/value entry elements built from the
 * document's payer, title, fine, interest, discount, protest, guarantor and message data. For
 * every document, the communicator is pointed at the token address and asked for a ticket. When a
 * ticket comes back it is stored as the communicator's Token, the communicator is re-pointed at
 * the registration address, and the same body is posted. PreencherDadosParaComunicacao must run
 * before each communicator call because it sets the URI, keys, identifier and certificate. Only
 * the slip-registration process is supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV191.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSantander.ApiV191
{
    public class RemessaRegistroBoletoSantanderV191 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Maps a CNAB 400 species code to the code sent to the API, for example "05" to "17".
        /// ObterEspeciaDeDocumento uses "99" for any code that is not listed.
        /// </summary>
        private readonly Dictionary<string, string> _especieDocumentoCnab400DePara = new Dictionary<string, string>
        {
            {"01", "02"},//"DUPLICATA MERCANTIL"
            {"02", "12"},//"NOTA PROMISSÓRIA     "
            {"03", "20"},//"APÓLICE OU NOTA DE SEGURO"
            {"05", "17"},//"RECIBO            "
            {"06", "04"},//"DUPLICATA DE SERVIÇO"
            {"07", "99"},//"LETRA DE CÂMBIO    "
            {"08", "32"},//"BDP – BOLETO DE PROPOSTA"
            {"19", "31"},//"BCC - BOLETO CARTÃO DE CRÉDITO"
        };

        private Dictionary<string, string> _especieDocumentoCnab400 = new Dictionary<string, string>
        {
            {"01", "DUPLICATA MERCANTIL"},
            {"02", "NOTA PROMISSÓRIA"},
            {"03", "APÓLICE OU NOTA DE SEGURO"},
            {"05", "RECIBO            "},
            {"06", "DUPLICATA DE SERVIÇO"},
            {"07", "LETRA DE CÂMBIO    "},
            {"08", "BDP – BOLETO DE PROPOSTA"},
            {"19", "BCC - BOLETO CARTÃO DE CRÉDITO"},
        };

        public RemessaRegistroBoletoSantanderV191()
        {
            ComunicadorWebService = new RegistroCyroNorSantanderComunicadorV191();
            RegistroOnlineCobrancaApi = new RegistroCyroNorSantanderApiV191();
        }

        /// <summary>
        /// Any other process throws at once, before any document is touched.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            if (ProcessoWebService != EnumTipoProcessoWebService.RegistroBoleto)
                throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");

            var documentosDeCobranca = RegistroOnlineCobranca.DocumentosDeCobranca;

            // A failure on one document does not stop the loop; the documents are changed in
            // place, and the same collection is returned.
            foreach (var documento in documentosDeCobranca)
            {
                var objCorpo = ObterXmlApi(documento);
                documento.JsonEnviadoNaApi = objCorpo?.ToString();

                // This is the token address; the keys and identifier are filled here as well.
                PreencherDadosParaComunicacao(documento, RegistroOnlineCobrancaApi.UriToken);
                var resposta = ComunicadorWebService.ObterToken(objCorpo);
                // When the ticket fails, the error has already been written to the document, so
                // registration is skipped for that document only.
                if (!RetornoTiketOk(documento, resposta))
                    continue;

                // The same body built for the ticket call is reused, and only the URI changes
                // before the POST.
                PreencherDadosParaComunicacao(documento, RegistroOnlineCobranca.WsUriRegistro);
                RegistrarBoleto(objCorpo, documento);
            }
            return documentosDeCobranca;
        }

        /// <summary>
        /// Any reply that is not a ticket is passed to PreencherDadosDaResposta, so a ticket error
        /// ends up in the document's ErrosRegistro.
        /// </summary>
        private bool RetornoTiketOk(DocumentoCobranca documentoCobranca, object resposta)
        {
            if (resposta is RetornoTiketSantander retornoToken)
            {

                ComunicadorWebService.Token = retornoToken.Tiket;
                return true;
            }
            PreencherDadosDaResposta(documentoCobranca, resposta);
            return false;
        }

        /// <summary>
        /// The entries are added in a fixed order. Optional blocks such as fine, interest,
        /// discounts, protest, guarantor and message add entries only when matching data exists.
        /// Payer text has its accents removed, is upper-cased and is cut to 40 characters for name
        /// and address, 30 for district and 20 for city. The CEP is padded to eight digits with
        /// zeros on the left.
        /// </summary>
        private object ObterXmlApi(DocumentoCobranca doc)
        {
            var dados = new List<XElement>();

            dados.Add(SerializarEntry("CONVENIO.COD-BANCO", RegistroOnlineCobrancaApi.BancoCodigo));
            dados.Add(SerializarEntry("CONVENIO.COD-CONVENIO", doc.CodigoConvenio));
            dados.Add(SerializarEntry("PAGADOR.TP-DOC", ObterTipoDocumento(doc.Sacado.TipoDeInscricao)));
            dados.Add(SerializarEntry("PAGADOR.NUM-DOC", doc.Sacado.CnpjCpf.RemovaSimbolos()));
            dados.Add(SerializarEntry("PAGADOR.NOME", doc.Sacado.Nome.NoAccents().ToUpper().MaxLength(40)));
            dados.Add(SerializarEntry("PAGADOR.ENDER", doc.Sacado.Endereco.NoAccents().ToUpper().MaxLength(40)));
            dados.Add(SerializarEntry("PAGADOR.BAIRRO", doc.Sacado.BairroDoFavorecido.NoAccents().ToUpper().MaxLength(30)));
            dados.Add(SerializarEntry("PAGADOR.CIDADE", doc.Sacado.Cidade.NoAccents().ToUpper().MaxLength(20)));
            dados.Add(SerializarEntry("PAGADOR.UF", doc.Sacado.Uf.NoAccents().ToUpper()));
            dados.Add(SerializarEntry("PAGADOR.CEP", doc.Sacado.Cep.NoSimbols().PadLeft(8, '0')));
            dados.Add(SerializarEntry("TITULO.NOSSO-NUMERO", ObterNossoNumero(doc)));
            dados.Add(SerializarEntry("TITULO.SEU-NUMERO", doc.NumeroControle.NoSimbols().PadLeft(15, '0')));
            dados.Add(SerializarEntry("TITULO.DT-VENCTO", doc.DataVencimento.ToString("ddMMyyyy")));
            dados.Add(SerializarEntry("TITULO.DT-EMISSAO", doc.DataDocumento.ToString("ddMMyyyy")));
            dados.Add(SerializarEntry("TITULO.ESPECIE", ObterEspeciaDeDocumento(doc)));
            dados.Add(SerializarEntry("TITULO.VL-NOMINAL", doc.ValorDocumento.ToString("F2").NoSimbols()));

            PreencherInstrucaoMulta(doc, dados);
            PreencherInstrucaoJuros(doc, dados);
            PreencherInstrucaoDescontos(doc, dados);
            dados.Add(SerializarEntry("TITULO.VL-ABATIMENTO", doc.ValorAbatimento.ToString("F2").NoSimbols()));
            PreencherInstrucaoProtesto(doc, dados);
            PreencherDiasBaixaDevolucao(doc, dados);
            // These three entries are constants, whatever the document holds.
            dados.Add(SerializarEntry("TITULO.TP-PAGAMENTO", "1"));
            dados.Add(SerializarEntry("TITULO.QT-PARCIAIS", "99"));
            dados.Add(SerializarEntry("TITULO.TP-VALOR", "2"));
            // The minimum and maximum both carry the document value with five decimals, so they
            // are always equal.
            dados.Add(SerializarEntry("TITULO.VL-PERC-MINIMO", doc.ValorDocumento.ToString("F5").RemovaSimbolos()));
            dados.Add(SerializarEntry("TITULO.VL-PERC-MAXIMO", doc.ValorDocumento.ToString("F5").RemovaSimbolos()));
            PreencherDadosSacadorAvalista(dados, doc);
            PreencherOutrasMensagens(dados, doc);
            return dados;
        }

        private string ObterEspeciaDeDocumento(DocumentoCobranca doc)
        {
            // With a layout code that contains "240", the species passes through int, so "02" is
            // sent as "2". Otherwise the lookup table is used: "01" maps to "02" and is sent as
            // "2", while an unlisted code falls back to "99".
            var equipadoParaCnab240 = RegistroOnlineCobranca.LayoutCodigo.Contains("240");
            if (equipadoParaCnab240)
                return doc.TipoDocumento.To<int>().ToString();

            var especie = _especieDocumentoCnab400DePara.FirstOrDefault(x => x.Key == doc.TipoDocumento);
            return (especie.Value ?? "99").To<int>().ToString();

        }

        private string ObterNossoNumero(DocumentoCobranca doc)
        {
            var nossoNumero = doc.NossoNumero.NoSimbols();
            // When the bank issues the slip or generates the number, the number is replaced by
            // "0", which pads to thirteen zeros. Otherwise "12345" is sent as "0000000012345".
            if (doc.BancoEmiteBoleto || doc.BancoGeraNossoNumero)
                nossoNumero = decimal.Zero.ToString(CultureInfo.InvariantCulture);
            return nossoNumero.PadLeft(13, '0');
        }

        private void PreencherOutrasMensagens(List<XElement> dados, DocumentoCobranca doc)
        {
            var listaTiposMensagem = new List<TipoMensagemEnum> { TipoMensagemEnum.Outras };
            var destinoMensagens = new List<DestinoMensagenEnum> { DestinoMensagenEnum.Boleto, DestinoMensagenEnum.BoletoERemessa };
            // Only messages of type Outras that go to Boleto or BoletoERemessa count, and only the
            // first of them is sent, upper-cased.
            List<IMensagem> mensagens = doc.Mensagens.Where(x => listaTiposMensagem.Contains(x.TipoEnum) && destinoMensagens.Contains(x.DestinoEnum)).ToList();

            if (!mensagens.Any())
                return;

            var outra_mensagem = mensagens.FirstOrDefault();
            dados.Add(SerializarEntry("MENSAGEM", (outra_mensagem != null ? outra_mensagem.Descricao.ToUpper() : null)));
        }

        private void PreencherDadosSacadorAvalista(List<XElement> dados, DocumentoCobranca doc)
        {
            // With no guarantor name, no guarantor entries are sent at all. The document type and
            // number are added only when a CPF/CNPJ exists, with the number padded to 14 digits.
            if (string.IsNullOrEmpty(doc.SacadorAvalista.Nome))
                return;

            if(!string.IsNullOrEmpty(doc.SacadorAvalista.CnpjCpf))
            {
                dados.Add(SerializarEntry("TITULO.TP-DOC-AVALISTA", ObterTipoDocumento(doc.SacadorAvalista.TipoDeInscricao)));
                dados.Add(SerializarEntry("TITULO.NUM-DOC-AVALISTA", doc.SacadorAvalista.CnpjCpf?.RemovaSimbolos()?.PadLeft(14, '0')));
            }

            dados.Add(SerializarEntry("TITULO.NOME-AVALISTA", doc.SacadorAvalista.Nome?.NoAccents().ToUpper()));
        }

        private void PreencherDiasBaixaDevolucao(DocumentoCobranca doc, List<XElement> dados)
        {
            dados.Add(SerializarEntry("TITULO.QT-DIAS-BAIXA", doc.DiasParaBaixaDevolucao));
        }

        private void PreencherInstrucaoProtesto(DocumentoCobranca doc, List<XElement> dados)
        {
            var destinoMensagens = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // The first protest message that goes to Remessa or BoletoERemessa supplies the code
            // and the days, written with two digits, so 5 becomes "05".
            var juros = doc.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagens.Contains(f.DestinoEnum));
            if (juros == null)
                return;

            dados.Add(SerializarEntry("TITULO.TP-PROTESTO", juros.CodigoInstrucao));
            dados.Add(SerializarEntry("TITULO.QT-DIAS-PROTESTO", juros.DiasAplicar.ToString("00")));
        }

        private void PreencherInstrucaoDescontos(DocumentoCobranca doc, List<XElement> dados)
        {
            var destinoMensagens = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Discounts are ordered by Codigo and fill up to three slots, and any beyond the third
            // are ignored. A slot is filled only when the one before it exists. The discount type
            // is sent once, as a value discount.
            List<IMensagem> mensagens = doc.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagens.Contains(x.DestinoEnum)).OrderBy(x => x.Codigo).ToList();

            if (!mensagens.Any())
                return;

            var mensagemDesconto1 = mensagens.FirstOrDefault();
            if (mensagemDesconto1 == null)
                return;

            dados.Add(SerializarEntry("TITULO.TP-DESC", TipoDescontoGenericoEnum.DescontoValor.To<int>().ToString()));
            dados.Add(SerializarEntry("TITULO.VL-DESC", mensagemDesconto1.Valor.ToString("F2").NoSimbols()));
            dados.Add(SerializarEntry("TITULO.DT-LIMI-DESC", mensagemDesconto1.Data.ToString("ddMMyyyy")));

            var mensagemDesconto2 = mensagens.Skip(1).FirstOrDefault();
            if (mensagemDesconto2 == null)
                return;
            dados.Add(SerializarEntry("TITULO.VL-DESC2", mensagemDesconto2.Valor.ToString("F2").NoSimbols()));
            dados.Add(SerializarEntry("TITULO.DT-LIMI-DESC2", mensagemDesconto2.Data.ToString("ddMMyyyy")));

            var mensagemDesconto3 = mensagens.Skip(2).FirstOrDefault();
            if (mensagemDesconto3 == null)
                return;

            dados.Add(SerializarEntry("TITULO.VL-DESC3", mensagemDesconto3.Valor.ToString("F2").NoSimbols()));
            dados.Add(SerializarEntry("TITULO.DT-LIMI-DESC3", mensagemDesconto3.Data.ToString("ddMMyyyy")));
        }

        private void PreencherInstrucaoJuros(DocumentoCobranca doc, List<XElement> dados)
        {
            var destinoMensagens = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Interest sends the message's Valor, while the fine below sends Percentual together
            // with DiasAplicar.
            var juros = doc.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && destinoMensagens.Contains(f.DestinoEnum));
            if (juros != null)
            {
                dados.Add(SerializarEntry("TITULO.PC-JURO", juros.Valor.ToString("F2").NoSimbols()));
            }

        }

        private void PreencherInstrucaoMulta(DocumentoCobranca doc, List<XElement> dados)
        {
            var destinoMensagens = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var multa = doc.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Multa && destinoMensagens.Contains(f.DestinoEnum));
            if(multa == null)
                return;

            dados.Add(SerializarEntry("TITULO.PC-MULTA", multa.Percentual.ToString("F2").NoSimbols()));
            dados.Add(SerializarEntry("TITULO.QT-DIAS-MULTA", multa.DiasAplicar));
        }

        /// <summary>
        /// CNPJ gives "02"; every other inscription type, CPF included, gives "01".
        /// </summary>
        private static string ObterTipoDocumento(EnumTipoDeInscricaoGenerico tipoDeInscricao)
            => tipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "02" : "01";


        /// <summary>
        /// Each pair becomes
        /// &lt;entry&gt;&lt;key&gt;…&lt;/key&gt;&lt;value&gt;…&lt;/value&gt;&lt;/entry&gt;. A null
        /// value leaves the value element empty.
        /// </summary>
        private XElement SerializarEntry(string key, object value)
        {
            return new XElement("entry", new XElement("key", key), new XElement("value", value));
        }

        /// <summary>
        /// Returns a message instead of testing the connection.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            return "Erro: Teste de comunicação não implementado para esse banco!";
        }



        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            // No complementoUrl is passed, so the POST goes straight to the registration URI set
            // just before this call.
            var respostaInclusao = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo);
            PreencherDadosDaResposta(documentoCobranca, respostaInclusao);
        }

        private void PreencherDadosDaResposta(DocumentoCobranca documentoCobranca, object resposta)
        {

            // A success reply always copies the status. When it is Confirmado, the nosso número,
            // barcode and digitable line replace the document's values; otherwise the error list
            // is replaced. An error reply replaces the list with a single "Codigo - MensagemErro"
            // entry. Any other reply is appended as text to the errors already there.
            switch (resposta)
            {
                case RetornoTituloSantanderV191 retornoSucesso:
                    {
                        documentoCobranca.StatusRegistro = retornoSucesso.StatusDeBoleto;
                        if (retornoSucesso.StatusDeBoleto == StatusDeBoletoEnum.Confirmado)
                        {
                            documentoCobranca.NossoNumero = retornoSucesso.NossoNumero;
                            documentoCobranca.CodigoDeBarras = retornoSucesso.CodigoBarras;
                            documentoCobranca.LinhaDigitavel = retornoSucesso.LinhaDigitavel;
                        }
                        else
                        {
                            documentoCobranca.ErrosRegistro = retornoSucesso.DescricaoErro.ToList();
                        }
                        break;
                    }
                case RetornoErroSantander retornoErro:
                        documentoCobranca.ErrosRegistro = new List<string>() { retornoErro.Codigo + " - " + retornoErro.MensagemErro };
                        break;
                default:
                    documentoCobranca.ErrosRegistro.Add(resposta.ToString());
                    break;
            }

        }

        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca, string urlComunicacao)
        {
            ComunicadorWebService.WsBaseUri = urlComunicacao;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            // Key 2 is today's date as ddMMyyyy, and key 3 is "P" in production and "T" otherwise;
            // neither comes from the stored settings.
            ComunicadorWebService.ChaveAutenticacao2 = DateTime.Today.ToString("ddMMyyyy");
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Producao ? "P" : "T";
            // Outside production the control number gets a prefix, so "123" becomes "TST123".
            ComunicadorWebService.Identificador = RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Producao
                ? documentoCobranca.NumeroControle
                : "TST" + documentoCobranca.NumeroControle;
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)RegistroOnlineCobranca.Certificado;
        }

        /// <summary>
        /// Returns the same settings object, whose documents already hold the results written
        /// during processing.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
        {
            return RegistroOnlineCobranca;
        }


    }
}
