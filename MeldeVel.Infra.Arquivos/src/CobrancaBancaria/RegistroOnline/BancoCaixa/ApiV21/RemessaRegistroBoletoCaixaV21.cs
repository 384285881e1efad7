/*
 * Builds one SOAP envelope per charge document to register a boleto through the INCLUI_BOLETO
 * operation, posts it through the version 2.1 communicator, and writes the bank's answer back onto
 * that same document. ProcessarNoWebService drives the loop. For each document, ObterXmlApi fills
 * the header, payer, guarantor, interest, fine, protest and discount blocks from the document and
 * from the messages whose destination includes the remittance. The communicator is then configured
 * from the shared RegistroOnlineCobranca settings and the request is sent. The header's
 * authentication hash is built from the same convênio, our number, due date, value and beneficiary
 * document that the body carries, so a change to any of these affects both.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoCaixa.ApiV21
{
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoCaixa.ApiV21.Retornos;
    using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
    using MeldeVel.Infra.Tipos.Extensoes;
    using RestSharp;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    /// Holds no per-request state of its own: the one ComunicadorWebService created in the
    /// constructor is reused for every document and reconfigured before each post.
    /// </summary>
    public class RemessaRegistroBoletoCaixaV21 : BaseRegistroOnlineCobranca
    {
        #region Namespaces XML
        /// <summary>
        /// The three namespaces are declared as prefixes on the envelope root. SERVICO_ENTRADA uses
        /// _ext and HEADER uses _sib, while DADOS and everything beneath it are created with bare
        /// names and so carry no namespace.
        /// </summary>
        private readonly XNamespace _soapenv = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly XNamespace _ext = "http://caixa.gov.br/sibar/manutencao_cobranca_bancaria/boleto/externo";
        private readonly XNamespace _sib = "http://caixa.gov.br/sibar";
        #endregion

        #region Construtor
        /// <summary>
        /// Sets up the version 2.1 communicator and API objects that the inherited processing
        /// pipeline uses.
        /// </summary>
        public RemessaRegistroBoletoCaixaV21()
        {
            this.ComunicadorWebService = new RegistroCyroNorCaixaComunicadorV21();
            this.RegistroOnlineCobrancaApi = new RegistroCyroNorCaixaApiV21();
        }
        #endregion

        /// <summary>
        /// Returns the same DocumentosDeCobranca list it received, with each document's status,
        /// errors and, on success, its barcode data filled in by PreencherDadosDaResposta.
        /// </summary>
        protected internal override Object ProcessarNoWebService()
        {
            // Registration is the only supported process; any other process type fails before a
            // single document is touched.
            if (this.ProcessoWebService != EnumTipoProcessoWebService.RegistroBoleto)
            {
                throw new Exception($"Erro: [{this.ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            }

            var documentosCobranca = this.RegistroOnlineCobranca.DocumentosDeCobranca;
            // Documents are handled one at a time and in order. An exception thrown while building
            // or sending one document stops the loop, so the documents after it are left
            // unprocessed.
            documentosCobranca.ForEach(d =>
            {
                var objApi = this.ObterXmlApi(d);
                // Keeps the text of the exact envelope that is sent, so it can be inspected next
                // to the bank's reply.
                d.JsonEnviadoNaApi = objApi?.ToString();

                // Runs before every post, so each request picks up the current URL, keys,
                // environment flag and certificate from RegistroOnlineCobranca.
                this.PreencherDadosParaComunicacao(this.RegistroOnlineCobranca.WsUriRegistro);
                this.RegistrarBoleto(objApi, d);
            });
            return documentosCobranca;
        }

        private static String FormatarValor(Decimal valor, Int32 casasDecimais = 2)
        {
            // Output uses the invariant culture, so 1234.5M with two places becomes "1234.50"
            // whatever the current culture is. Zero and negative
            // values always come out as "0.00".
            return valor > 0.0M ? valor.FormatarValor(casasDecimais) : 0.0M.FormatarValor();
        }

        /// <summary>
        /// Returns an envelope with an empty Header and an empty Body; ObterXmlApi fills in the
        /// Body.
        /// </summary>
        private XDocument CriarSoapRequest()
        {
            var doc = new XDocument(
                        new XDeclaration("1.0", "UTF-8", "no"),
                        new XElement(_soapenv + "Envelope",
                            new XAttribute(XNamespace.Xmlns + "soapenv", _soapenv),
                            new XAttribute(XNamespace.Xmlns + "ext", _ext),
                            new XAttribute(XNamespace.Xmlns + "sib", _sib),
                            new XElement(_soapenv + "Header"),
                            new XElement(_soapenv + "Body")));
            return doc;
        }

        /// <summary>
        /// The order of the elements inside TITULO follows the order of the constructor arguments.
        /// Helpers that return an empty list or null, as the guarantor and fine helpers can, leave
        /// their element out entirely, because LINQ to XML ignores null content.
        /// </summary>
        private Object ObterXmlApi(DocumentoCobranca doc)
        {
            var soapEnvelopeXml = this.CriarSoapRequest();
            var body = soapEnvelopeXml.Root?.Element(_soapenv + "Body");
            body?.Add(new XElement(_ext + "SERVICO_ENTRADA",
                    new XElement(_sib + "HEADER", this.ObterDadosHeader(doc)),
                    new XElement("DADOS",
                        new XElement("INCLUI_BOLETO",
                            AddXmlElemento("CODIGO_BENEFICIARIO", doc.CodigoConvenio.NoSimbols().MaxLength(7)),
                            new XElement("TITULO",
                                AddXmlElemento("NOSSO_NUMERO", this.ObterNossoNumero(doc)),
                                AddXmlElemento("NUMERO_DOCUMENTO", doc.NumeroDocumento.NoSimbols()),
                                AddXmlElemento("DATA_VENCIMENTO", doc.DataVencimento.ToString("yyyy-MM-dd")),
                                AddXmlElemento("VALOR", FormatarValor(doc.ValorDocumento)),
                                AddXmlElemento("TIPO_ESPECIE", doc.TipoDocumento),
                                AddXmlElemento("FLAG_ACEITE", doc.Aceito),
                                AddXmlElemento("DATA_EMISSAO", doc.DataProcessamento.ToString("yyyy-MM-dd")),
                                new XElement("JUROS_MORA", this.ObterJurosMora(doc)),
                                AddXmlElemento("VALOR_ABATIMENTO", FormatarValor(doc.ValorAbatimento)),
                                new XElement("POS_VENCIMENTO", this.ObterProtestoDevolucao(doc)),
                                AddXmlElemento("CODIGO_MOEDA", this.ObterCodigoMoeda()),
                                new XElement("PAGADOR", this.ObterPagador(doc)),
                                AdionarSacadorAvalista(doc),
                                this.ObterDadosMulta(doc),
                                new XElement("DESCONTOS", this.ObterDescontos(doc))
                            )
                        )
                    )
                )
            );

            return soapEnvelopeXml;
        }

        /// <summary>
        /// Returns null when the guarantor has no name. A null passed as XElement content adds
        /// nothing, so no empty SACADOR_AVALISTA tag is sent.
        /// </summary>
        private XElement AdionarSacadorAvalista(DocumentoCobranca doc)
        {
            if (string.IsNullOrEmpty(doc.SacadorAvalista.Nome))
                return null;
                
            return new XElement("SACADOR_AVALISTA",
                this.ObterSacadorAvalista(doc));
        }

        private Object ObterDadosReciboPagador(DocumentoCobranca doc)
        {
            var dadosMensagem = new List<XElement>();
            if (string.IsNullOrEmpty(doc.Demonstrativo) && string.IsNullOrEmpty(doc.InstrucoesCaixa))
            {
                return dadosMensagem;
            }

            var mensagens = new List<String>();
            if (!string.IsNullOrEmpty(doc.Demonstrativo))
                mensagens.Add(doc.Demonstrativo.RemoverTagHtml());

            if (!string.IsNullOrEmpty(doc.InstrucoesCaixa))
                mensagens.Add(doc.InstrucoesCaixa.RemoverTagHtml());

            var mensagensXml = new List<XElement>();
            mensagens.ForEach(m =>
            {
                mensagensXml.Add(this.AddXmlElemento("MENSAGEM", m));
            });

            dadosMensagem.Add(new XElement("MENSAGENS", mensagensXml));
            return dadosMensagem;
        }

        private Object ObterDadosFichaCompensacao(DocumentoCobranca doc)
        {
            var dadosFicha = new List<XElement>();
            var tiposDestino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.Remessa, DestinoMensagenEnum.BoletoERemessa };
            var mensagens = doc.Mensagens.Where(x => tiposDestino.Contains(x.DestinoEnum)).OrderBy(x => x.Ordem).ToList();
            if (!mensagens.Any())
            {
                return dadosFicha;
            }

            var dadosMensagem = new List<XElement>();
            mensagens.ForEach(m =>
            {
                dadosMensagem.Add(this.AddXmlElemento("MENSAGEM", m.Descricao.RemoverTagHtml().ToUpper()));
            });

            dadosFicha.Add(new XElement("MENSAGENS", dadosMensagem));
            return dadosFicha;
        }

        /// <summary>
        /// Only Desconto messages bound for the remittance are used, sorted by date. Each one
        /// becomes a DESCONTO with DATA and a two-decimal VALOR.
        /// </summary>
        private Object ObterDescontos(DocumentoCobranca doc)
        {
            var tiposDestino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.Remessa, DestinoMensagenEnum.BoletoERemessa };
            var descontos = doc.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && tiposDestino.Contains(x.DestinoEnum))
                                         .OrderBy(x => x.Data).ToList();
            var dadoDescontos = new List<XElement>();
            // When there are no discounts, a single DESCONTO holding only VALOR 0.00 and no DATA
            // is still sent, so the DESCONTOS block is never empty.
            if (!descontos.Any())
            {
                var valor = FormatarValor(0.0M);
                dadoDescontos.Add(new XElement("DESCONTO",
                    this.AddXmlElemento("VALOR", valor)));
                return dadoDescontos;
            }

            descontos.ForEach(d =>
            {
                dadoDescontos.Add(new XElement("DESCONTO",
                    this.AddXmlElemento("DATA", d.Data.ToString("yyyy-MM-dd")),
                    this.AddXmlElemento("VALOR", FormatarValor(d.Valor))));
            });
            return dadoDescontos;
        }

        /// <summary>
        /// Only the first matching Multa message is used. When there is none, the empty list adds
        /// nothing, so the MULTA element is left out completely.
        /// </summary>
        private Object ObterDadosMulta(DocumentoCobranca doc)
        {
            var tiposDestino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.Remessa, DestinoMensagenEnum.BoletoERemessa };
            var multa = doc.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && tiposDestino.Contains(x.DestinoEnum));
            var dadoMulta = new List<XElement>();
            if (multa == null)
            {
                return dadoMulta;
            }

            // A fixed-value fine is sent as VALOR with two decimals. Any other instruction code is
            // sent as PERCENTUAL with five decimals, so a rate of 2 becomes "2.00000".
            var nomeCampo = multa.CodigoInstrucao.To<Int32>() == TipoMultaEnum.ValorFixo.To<Int32>() ? "VALOR" : "PERCENTUAL";
            var valor = multa.CodigoInstrucao.To<Int32>() == TipoMultaEnum.ValorFixo.To<Int32>() ? FormatarValor(multa.Valor) : FormatarValor(multa.Percentual, 5);
            dadoMulta.Add(new XElement("MULTA",
                this.AddXmlElemento("DATA", multa.Data.ToString("yyyy-MM-dd")),
                this.AddXmlElemento(nomeCampo, valor)));

            return dadoMulta;
        }

        /// <summary>
        /// An empty list comes back when either the name or the trimmed document number is missing,
        /// so the caller then adds an empty SACADOR_AVALISTA.
        /// </summary>
        private Object ObterSacadorAvalista(DocumentoCobranca doc)
        {
            var tags = new List<XElement>();

            if (string.IsNullOrEmpty(doc.SacadorAvalista?.Nome) || string.IsNullOrEmpty(doc.SacadorAvalista?.CnpjCpf?.Trim()))
                return tags;

            // A CPF inscription is sent as CPF and NOME. Every other inscription type falls into
            // the CNPJ and RAZAO_SOCIAL branch.
            if (doc.SacadorAvalista?.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf)
            {
                tags.Add(this.AddXmlElemento("CPF", doc.SacadorAvalista.CnpjCpf?.RemovaSimbolos()));
                tags.Add(this.AddXmlElemento("NOME", doc.SacadorAvalista.Nome?.NoAccents()?.ToUpper().MaxLength(40)));
            }
            else
            {
                tags.Add(this.AddXmlElemento("CNPJ", doc.SacadorAvalista.CnpjCpf?.RemovaSimbolos()));
                tags.Add(this.AddXmlElemento("RAZAO_SOCIAL", doc.SacadorAvalista.Nome?.NoAccents()?.ToUpper().MaxLength(40)));
            }

            // string.Concat treats null parts as empty. For example, "RUA" "FLORES" "10" with no
            // complement gives "RUA FLORES, 10 - ", which Trim turns into "RUA FLORES, 10 -"
            // before it is capped at 40.
            var strEndereco = new String[]
            {
                doc.SacadorAvalista.TipoDeEndereco?.NoAccents(),
                " ",
                doc.SacadorAvalista?.Endereco?.NoAccents(),
                ", ",
                doc.SacadorAvalista.NumeroDoEndereco?.NoAccents(),
                " - ",
                doc.SacadorAvalista.ComplementoDoEndereco?.NoAccents()
            };

            var endereco = string.Concat(strEndereco).Trim();
            endereco = endereco.TrimStart();

            tags.Add(new XElement("ENDERECO",
                    this.AddXmlElemento("LOGRADOURO", endereco.MaxLength(40)),
                    this.AddXmlElemento("BAIRRO", doc.SacadorAvalista.BairroDoFavorecido?.NoAccents()?.ToUpper().MaxLength(15)),
                    this.AddXmlElemento("CIDADE", doc.SacadorAvalista.Cidade?.NoAccents()?.ToUpper().MaxLength(15)),
                    this.AddXmlElemento("UF", doc.SacadorAvalista.Uf?.NoAccents()?.ToUpper()),
                    this.AddXmlElemento("CEP", doc.SacadorAvalista.Cep?.NoSimbols()?.NoAccents()?.ToUpper())
                ));

            return tags;
        }

        /// <summary>
        /// Uses the same CPF/CNPJ split and address layout as the guarantor. BAIRRO and CIDADE are
        /// capped at 15 and names at 40.
        /// </summary>
        private Object ObterPagador(DocumentoCobranca doc)
        {
            var dadoPagador = new List<XElement>();
            if (doc.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf)
            {
                dadoPagador.Add(this.AddXmlElemento("CPF", doc.Sacado.CnpjCpf.RemovaSimbolos()));
                dadoPagador.Add(this.AddXmlElemento("NOME", doc.Sacado.Nome.NoAccents().ToUpper().MaxLength(40)));
            }
            else
            {
                dadoPagador.Add(this.AddXmlElemento("CNPJ", doc.Sacado.CnpjCpf.RemovaSimbolos()));
                dadoPagador.Add(this.AddXmlElemento("RAZAO_SOCIAL", doc.Sacado.Nome.NoAccents().ToUpper().MaxLength(40)));
            }

            // The separators are always present, so any missing part leaves its separator behind
            // in the LOGRADOURO text.
            var strEndereco = new String[]
            {
                doc.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                doc.Sacado?.Endereco?.NoAccents(),
                ", ",
                doc.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                doc.Sacado.ComplementoDoEndereco?.NoAccents()
            };

            var endereco = string.Concat(strEndereco).Trim();
            endereco = endereco.TrimStart();

            dadoPagador.Add(new XElement("ENDERECO",
                    this.AddXmlElemento("LOGRADOURO", endereco.MaxLength(40)),
                    this.AddXmlElemento("BAIRRO", doc.Sacado.BairroDoFavorecido.NoAccents().ToUpper().MaxLength(15)),
                    this.AddXmlElemento("CIDADE", doc.Sacado.Cidade.NoAccents().ToUpper().MaxLength(15)),
                    this.AddXmlElemento("UF", doc.Sacado.Uf.NoAccents().ToUpper()),
                    this.AddXmlElemento("CEP", doc.Sacado.Cep.NoSimbols().NoAccents().ToUpper())
                ));

            return dadoPagador;
        }

        /// <summary>
        /// Returns a fixed currency code that does not depend on the document.
        /// </summary>
        private Object ObterCodigoMoeda()
        {
            var dadoCodigoMoeda = "09";
            return dadoCodigoMoeda;
        }

        /// <summary>
        /// When a protest message bound for the remittance exists, the title is marked PROTESTAR
        /// after its DiasAplicar days. Otherwise it is DEVOLVER after the document's
        /// DiasParaBaixaDevolucao.
        /// </summary>
        private Object ObterProtestoDevolucao(DocumentoCobranca doc)
        {
            var tiposDestino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.Remessa, DestinoMensagenEnum.BoletoERemessa };
            var protesto = doc.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && tiposDestino.Contains(x.DestinoEnum));
            var dadosProtesto = new List<XElement>();

            if (protesto != null)
            {
                dadosProtesto.Add(this.AddXmlElemento("ACAO", "PROTESTAR"));
                dadosProtesto.Add(this.AddXmlElemento("NUMERO_DIAS", protesto.DiasAplicar.ToString()));
            }
            else
            {
                dadosProtesto.Add(this.AddXmlElemento("ACAO", "DEVOLVER"));
                dadosProtesto.Add(this.AddXmlElemento("NUMERO_DIAS", doc.DiasParaBaixaDevolucao.ToString()));
            }

            return dadosProtesto;
        }

        /// <summary>
        /// With no Juros message, TIPO is ISENTO with VALOR 0.00 and no DATA. Otherwise the order
        /// is TIPO, DATA, then the value field.
        /// </summary>
        private Object ObterJurosMora(DocumentoCobranca doc)
        {
            var tiposDestino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.Remessa, DestinoMensagenEnum.BoletoERemessa };
            var juros = doc.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && tiposDestino.Contains(x.DestinoEnum));
            var dadosJuros = new List<XElement>();
            if (juros == null)
            {
                dadosJuros.Add(this.AddXmlElemento("TIPO", "ISENTO"));
                dadosJuros.Add(this.AddXmlElemento("VALOR", FormatarValor(0.0M)));
                return dadosJuros;
            }

            // The same instruction-code test picks all three parts. ValorPorDia gives
            // VALOR_POR_DIA with a two-decimal VALOR; any other code gives TAXA_MENSAL with a
            // five-decimal PERCENTUAL.
            var nomeCampoTipo = juros.CodigoInstrucao.To<Int32>() == TipoJurosPorAtrasoEnum.ValorPorDia.To<Int32>() ? "VALOR_POR_DIA" : "TAXA_MENSAL";
            var nomeCampoValor = juros.CodigoInstrucao.To<Int32>() == TipoJurosPorAtrasoEnum.ValorPorDia.To<Int32>() ? "VALOR" : "PERCENTUAL";
            var valor = juros.CodigoInstrucao.To<Int32>() == TipoJurosPorAtrasoEnum.ValorPorDia.To<Int32>() ? FormatarValor(juros.Valor) : FormatarValor(juros.Percentual, 5);
            dadosJuros.Add(this.AddXmlElemento("TIPO", nomeCampoTipo));
            dadosJuros.Add(this.AddXmlElemento("DATA", juros.Data.ToString("yyyy-MM-dd")));
            dadosJuros.Add(this.AddXmlElemento(nomeCampoValor, valor));

            return dadosJuros;
        }

        /// <summary>
        /// The service user switches on the environment: only Producao gets the production user,
        /// and every other environment gets the other one.
        /// </summary>
        private Object ObterDadosHeader(DocumentoCobranca doc)
        {
            var cbsVersion = "2.1";
            var usuario = this.RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Producao
                   ? "SGCBS02P"
                   : "SGCBS01D";
            var dadosHeader = new List<XElement>
            {
                this.AddXmlElemento("VERSAO", cbsVersion),
                this.AddXmlElemento("AUTENTICACAO", this.ObterAutenticacao(doc)),
                this.AddXmlElemento("USUARIO_SERVICO", usuario),
                this.AddXmlElemento("OPERACAO", "INCLUI_BOLETO"),
                this.AddXmlElemento("SISTEMA_ORIGEM", "SIGCB"),
                this.AddXmlElemento("UNIDADE", doc.ContaCorrenteCedente?.NumeroDaAgencia.Split('-')[0]),
                this.AddXmlElemento("DATA_HORA", DateTime.Now.ToString("yyyyMMddHHmmss"))
            };

            return dadosHeader;
        }

        private String ObterAutenticacao(DocumentoCobranca doc)
        {
            // When the bank issues the slip or generates the number, the hash uses "0" for our number, padded like any
            // other value. This must match what ObterNossoNumero sends, or the bank will reject
            // the hash.
            var nossoNumero = doc.BancoEmiteBoleto || doc.BancoGeraNossoNumero ? "0" : doc.NossoNumero.NoSimbols();
            // When every part fits its pad width, the string is 7+17+8+15+14 = 61 characters long.
            // PadLeft never truncates, so a longer part makes the string longer and shifts every
            // field after it.
            var dadoStrAutenticacao = 
                $"{doc.CodigoConvenio.NoSimbols().PadLeft(7, '0')}" +
                $"{nossoNumero.PadLeft(17, '0')}" +
                $"{doc.DataVencimento:ddMMyyyy}" +
                $"{doc.ValorDocumento.ToString("F2").NoSimbols().PadLeft(15, '0')}" +
                $"{doc.Cedente.CnpjCpf.NoSimbols().PadLeft(14, '0')}";

            // Encoding the string as ISO-8859-1 fixes the exact bytes that get hashed, so the same
            // text always gives the same SHA-256 value, which is sent Base64-encoded.
            var iso8859 = Encoding.GetEncoding("ISO8859-1"); // ANSI
            var inputBytes = iso8859.GetBytes(dadoStrAutenticacao);
            byte[] hashBytes = SHA256.Create().ComputeHash(inputBytes);

            var hashString = Convert.ToBase64String(hashBytes);

            return hashString;
        }

        /// <summary>
        /// Pads the number to at least 13 digits, so "12345" becomes "0000000012345" and the
        /// bank-generated case becomes thirteen zeros.
        /// </summary>
        private String ObterNossoNumero(DocumentoCobranca doc)
        {
            var nossoNumero = doc.NossoNumero.NoSimbols();
            if (doc.BancoEmiteBoleto || doc.BancoGeraNossoNumero)
            {
                nossoNumero = "0";
            }

            var nossoNumeroFormatado = nossoNumero.PadLeft(13, '0').MaxLength(17);
            return nossoNumeroFormatado;
        }

        /// <summary>
        /// Wraps the value as the element content. A null value produces an empty element rather
        /// than dropping the element.
        /// </summary>
        private XElement AddXmlElemento(String key, Object value) => new XElement(key, value);

        /// <summary>
        /// No connection test is made; the error text is returned as the result.
        /// </summary>
        protected override Object TestarComunicacaoComunicacao() => "Erro: Teste de comunicação não implementado para esse banco!";

        #region Métodos privados auxiliares

        /// <summary>
        /// A synchronous POST: the reply is applied to the document before the loop moves on to the
        /// next one.
        /// </summary>
        private void RegistrarBoleto(Object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var respostaAPI = this.ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo);

            this.PreencherDadosDaResposta(documentoCobranca, respostaAPI);
        }

        /// <summary>
        /// Handles three kinds of reply: a title return, a bank error, or anything else, which is
        /// kept as text.
        /// </summary>
        private void PreencherDadosDaResposta(DocumentoCobranca documentoCobranca, Object resposta)
        {
            switch (resposta)
            {
                case RetornoTituloCaixaV21 retornoArquivoPadraoCaixa:
                    documentoCobranca.StatusRegistro = retornoArquivoPadraoCaixa.StatusDeBoleto;
                    // The bank's our number, barcode and typeable line replace the document's
                    // values only on Confirmado. Any other status keeps the old values and records
                    // the returned error descriptions instead.
                    if (retornoArquivoPadraoCaixa.StatusDeBoleto == StatusDeBoletoEnum.Confirmado)
                    {
                        documentoCobranca.NossoNumero = retornoArquivoPadraoCaixa.NossoNumero;
                        documentoCobranca.CodigoDeBarras = retornoArquivoPadraoCaixa.CodigoBarras;
                        documentoCobranca.LinhaDigitavel = retornoArquivoPadraoCaixa.LinhaDigitavel;
                    }
                    else
                    {
                        documentoCobranca.ErrosRegistro = retornoArquivoPadraoCaixa.DescricaoErro.ToList();
                    }
                    break;
                case RetornoErroCaixa retornoErro:
                    // The error list is replaced, not appended to, and holds one "code - message"
                    // entry.
                    documentoCobranca.ErrosRegistro = new List<string> { $"{retornoErro.Codigo} - {retornoErro.MensagemErro}" };
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    // A code of "500" leaves the status as NaoAlterar. Any other code marks the
                    // document Rejeitado.
                    if (retornoErro.Codigo != ((Int32)HttpStatusCode.InternalServerError).ToString())
                    {
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                    }
                    break;
                default:
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    // This branch appends to the document's existing ErrosRegistro list instead of
                    // replacing it, unlike the two branches above.
                    documentoCobranca.ErrosRegistro.Add(resposta.ToString());
                    break;
            }
        }

        private void PreencherDadosParaComunicacao(String urlComunicacao)
        {
            this.ComunicadorWebService.WsBaseUri = urlComunicacao;
            this.ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
            this.ComunicadorWebService.ChaveAutenticacao2 = this.RegistroOnlineCobranca.ChaveAutenticacao2;
            this.ComunicadorWebService.ChaveAutenticacao3 = this.RegistroOnlineCobranca.ChaveAutenticacao3;
            // Sends "P" only for Producao; every other environment is sent as "T".
            this.ComunicadorWebService.Identificador = (this.RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Producao ? "P" : "T");
            // The stored certificate must be an X509Certificate2, or the cast throws an
            // InvalidCastException before the request is made.
            this.ComunicadorWebService.Certificado = (X509Certificate2)this.RegistroOnlineCobranca.Certificado;
        }
        #endregion

        /// <summary>
        /// Returns the shared RegistroOnlineCobranca unchanged and ignores resposta, because the
        /// replies were already written onto its documents during processing.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(Object resposta)
        {
            return this.RegistroOnlineCobranca;
        }
    }
}
