/*
 * Registers and queries bank payment slips through a JSON REST API. Each DocumentoCobranca is
 * turned into a request, and its status, errors and payment data are written back onto it.
 * ProcessarNoWebService first ensures an access token via ObterEPreencherTokenSeNecessario, which
 * points the shared ComunicadorWebService at the token URI. PreencherDadosParaComunicacao must
 * then run for each document to switch back to the registration URI and load the token, keys and
 * agency identifier. Registration builds a body with ObterJsonCorpoApi and its helpers, posts it
 * and maps the reply with ConverteRetornoEmResposta; queries send a GET and map the reply through
 * ConverteRetornoEmRespostaRegistroOuConsultaOuAlteracao and the situation table.
 */
#region

using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSicredi.ApiV10.Retornos;
using MeldeVel.Infra.Tipos.Extensoes;
using EnumExtention = MeldeVel.Infra.Tipos.Extensoes.EnumExtention;

#endregion

// ReSharper disable once CheckNamespace
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoSicredi.ApiV10
{
  public class RemessaRegistroBoletoSicrediV1 : BaseRegistroOnlineCobranca
  {
    /// <summary>
    /// RegistrarBoleto sends its POST through the ProcessoOnlineComunicador set here.
    /// </summary>
    public RemessaRegistroBoletoSicrediV1()
    {
      ProcessoOnlineComunicador = new RegistroCyroNorSicrediComunicadorV1();
      ProcessoOnlineApi = new RegistroCyroNorSicrediApiV1();
    }

    /// <summary>
    /// Returns the same document list it received, mutated in place; only registration and query
    /// are handled, and any other process throws.
    /// </summary>
    protected internal override dynamic ProcessarNoWebService()
    {
      switch (ProcessoWebService)
      {
        case EnumTipoProcessoWebService.RegistroBoleto:
          // A token failure copies the same "code - message" text onto every document and returns
          // before any request is sent.
          var erroTokenRegistrar = ObterEPreencherTokenSeNecessario();
          if (!string.IsNullOrEmpty(erroTokenRegistrar))
          {
            RegistroOnlineCobranca.DocumentosDeCobranca
              .ForEach(d => d.ErrosRegistro.Add(erroTokenRegistrar));
            return RegistroOnlineCobranca.DocumentosDeCobranca;
          }

          var documentosDeCobrancaRegistrar = RegistroOnlineCobranca.DocumentosDeCobranca;
          foreach (var documentoCobranca in documentosDeCobrancaRegistrar)
          {
            // The body is built from the document before the communicator is filled, so it does
            // not depend on communicator state.
            var objCorpo = ObterJsonCorpoApi(documentoCobranca);

            // Must run after the token step, which left the base URI pointing at the token
            // endpoint; this resets it to the registration URI for each document.
            PreencherDadosParaComunicacao(documentoCobranca);

            RegistrarBoleto(objCorpo, documentoCobranca);
          }

          return documentosDeCobrancaRegistrar;
        case EnumTipoProcessoWebService.ConsultarBoleto:
          var erroTokenConsultar = ObterEPreencherTokenSeNecessario();
          if (!string.IsNullOrEmpty(erroTokenConsultar))
          {
            RegistroOnlineCobranca.DocumentosDeCobranca
              .ForEach(d => d.ErrosRegistro.Add(erroTokenConsultar));
            return RegistroOnlineCobranca.DocumentosDeCobranca;
          }

          var documentosDeCobrancaConsultar = RegistroOnlineCobranca.DocumentosDeCobranca;
          foreach (var documentoCobranca in documentosDeCobrancaConsultar)
          {
            PreencherDadosParaComunicacao(documentoCobranca);

            ConsultarBoleto(documentoCobranca);
          }

          return documentosDeCobrancaConsultar;
        default:
          throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");
      }
    }

    /// <summary>
    /// Only exercises the token request, so success here says nothing about registration or query
    /// calls.
    /// </summary>
    protected override dynamic TestarComunicacaoComunicacao()
    {
      string erroToken = ObterEPreencherTokenSeNecessario();

      return string.IsNullOrEmpty(erroToken) ? "Teste de comunicação realizado com sucesso!" : erroToken;
    }

    /// <summary>
    /// Stores the cleaned raw reply on the document even when the reply is an error, then maps
    /// status and errors from the parsed result.
    /// </summary>
    private void RegistrarBoleto(dynamic objCorpo, DocumentoCobranca documentoCobranca)
    {
      var result = ProcessoOnlineComunicador.ExecutarRequisicao(Method.POST, objCorpo);
      // Strips surrounding quotes, literal "\n" sequences and backslashes so that JSON returned as
      // an escaped string reads as plain JSON; a null response stores an empty string.
      var retorno = ((IRestResponse)result)?.Content.TrimStart('"').TrimEnd('"').Replace("\\n", "").Replace("\\", "") ?? string.Empty;
      documentoCobranca.JsonRetornoApi = retorno;

      var resposta = ConverteRetornoEmResposta(result);

      PreencherDadosDaResposta(objCorpo, documentoCobranca, resposta);
    }

    /// <summary>
    /// The query is sent through ComunicadorWebService, which PreencherDadosParaComunicacao has
    /// just filled with the base URI and token.
    /// </summary>
    private void ConsultarBoleto(DocumentoCobranca documentoCobranca)
    {
      // Appended to the base URI, so CodigoConvenio "12345" and NossoNumero "211000015" give
      // "?codigoBeneficiario=12345&nossoNumero=211000015".
      var urlEndpointController = "?codigoBeneficiario=" + documentoCobranca.CodigoConvenio + "&nossoNumero=" + documentoCobranca.NossoNumero;

      var result = ((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.GET, null, urlEndpointController);
      var retorno = ((IRestResponse)result)?.Content ?? string.Empty;
      documentoCobranca.JsonRetornoApi = retorno;

      PreencherDadosDaRespostaConsulta(documentoCobranca, result);
    }

    /// <summary>
    /// Returns either RetornoSucessoSicrediApiV10 (200 or 201) or RetornoErroSicrediApiV10, which
    /// PreencherDadosDaResposta tells apart by type.
    /// </summary>
    private dynamic ConverteRetornoEmResposta(dynamic retorno)
    {
      var resposta = (IRestResponse)retorno;
      switch ((int)resposta.StatusCode)
      {
        case 200:
        case 201:
        {
          return new JsonDeserializer().Deserialize<RetornoSucessoSicrediApiV10>(resposta);
        }
        case 400:
        {
          var erro = new JsonDeserializer().Deserialize<RetornoErroSicrediApiV10>(resposta);
          // For code E2001 only the error field is overwritten with "BadRequest"; code and
          // message, which the caller reports, stay as the API sent them.
          if (erro.code.Equals("E2001"))
          {
            //Verificar se o Nosso Número já existe dentro do período de Registro do Banco, 
            // O Banco Sicredi considera somente os últimos 3 meses para controle dos Nosso Números;
            erro.error = $"{HttpStatusCode.BadRequest}";
          }

          return erro;
        }
        // The 403 body is not parsed: its raw content becomes the message and the code is the text
        // "Forbidden".
        case 403:
        {
          var erro = new RetornoErroSicrediApiV10
          {
            message = resposta.Content,
            code = $"{HttpStatusCode.Forbidden}"
          };

          /*[Código][State] - [Mensagem] - Significado 
            403.001 InactiveAccount – O cliente está com a conta inativa.
            403.002 OperationNotAllowed – A operação não é permitida;
            403.3000 "BlockedAccessToken” – O token de acesso expirou ou não é válido;
          */
          return erro;
        }
        // Every other status, including 5xx, is parsed as the error shape, so its body is expected
        // to be JSON.
        default:
        {
          return new JsonDeserializer().Deserialize<RetornoErroSicrediApiV10>(resposta);
        }
      }
    }

    /// <summary>
    /// A success confirms the slip and replaces NossoNumero with the number the API returned; an
    /// error marks it rejected and appends "code - message"; any other type changes nothing.
    /// </summary>
    private void PreencherDadosDaResposta(dynamic objCorpo, DocumentoCobranca documentoCobranca, dynamic resposta)
    {
      switch (resposta)
      {
        case RetornoSucessoSicrediApiV10 sucesso:

          documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
          documentoCobranca.NossoNumero = sucesso.nossoNumero;

          break;

        case RetornoErroSicrediApiV10 erro:
          {
            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
            documentoCobranca.ErrosRegistro.Add($"{erro.code} - {erro.message} ");
            break;
          }
      }
    }

    /// <summary>
    /// A reply that is not a consulta success (error, or empty 2xx body) leaves status and errors
    /// untouched, so the document keeps what it had before the query.
    /// </summary>
    private void PreencherDadosDaRespostaConsulta(DocumentoCobranca documentoCobranca, dynamic retorno)
    {
      var resposta = ConverteRetornoEmRespostaRegistroOuConsultaOuAlteracao(retorno);

      var sucesso = resposta as RetornoSucessoConsultaSicrediApiV10;
      if (sucesso == null) return;

      // This call also rewrites sucesso.situacao to the table description, which the Cancelado
      // message below uses.
      documentoCobranca.StatusRegistro = ObterStatusRetornoBoleto(sucesso);

      // For example "Baixado por Solicitacao" maps to Cancelado and adds "Boleto: Baixado por
      // Solicitacao" to the errors.
      if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado)
      {
        documentoCobranca.ErrosRegistro.Add("Boleto: " + sucesso.situacao);
      }

      // Only the Pago status fills the payment occurrence, and the slip is then reported as
      // Baixado with Pagamento set; Baixado and other statuses fill none.
      if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Pago)
      {
        documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
        documentoCobranca.OcorrenciaCobranca.Pagamento = true;
        documentoCobranca.OcorrenciaCobranca.DataCredito = sucesso.dataVencimento.Replace(".","").ConverteStringParaData().ConverteDataParaString("yyyy-MM-dd");
        documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
        documentoCobranca.OcorrenciaCobranca.ValorPago = (decimal)sucesso.valorNominal;
        documentoCobranca.OcorrenciaCobranca.ValorJurosPago = (decimal)sucesso.juros;
        documentoCobranca.OcorrenciaCobranca.ValorMultaPaga = (decimal)sucesso.multa;
        documentoCobranca.OcorrenciaCobranca.ValorDesconto = (decimal)sucesso.descontoAntecipacao;
        documentoCobranca.OcorrenciaCobranca.ValorAbatimento = (decimal)sucesso.abatimento;
        documentoCobranca.OcorrenciaCobranca.DataVencimentoTitulo = sucesso.dataVencimento.Replace(".", "").ConverteStringParaData().ConverteDataParaString("yyyy-MM-dd");
        documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
        documentoCobranca.OcorrenciaCobranca.NossoNumero = sucesso.nossoNumero;
        documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
        documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
        documentoCobranca.OcorrenciaCobranca.HistoricoDiario = $"CR Boleto API {documentoCobranca.NossoNumero}";
      }
    }

    /// <summary>
    /// Matches the API situation text against the table ignoring case, e.g. "LIQUIDADO PIX" matches
    /// "Liquidado PIX" and gives Pago.
    /// </summary>
    private StatusDeBoletoEnum ObterStatusRetornoBoleto(RetornoSucessoConsultaSicrediApiV10 sucesso)
    {
      var motivosOcorrencias = ObterListaMotivoOcorrencia();

      var motivoOcorrencia =
        motivosOcorrencias.FirstOrDefault(x => x.Codigo.ToUpper() == sucesso.situacao.ToUpper());

      sucesso.situacao = motivoOcorrencia?.Descricao;

      // An unknown situation sets situacao to null and returns the enum value 0.
      return (StatusDeBoletoEnum)(motivoOcorrencia?.StatusTitulo ?? 0);
    }

    /// <summary>
    /// Rebuilt on each call; Codigo and Descricao are identical, so the description rewrite keeps
    /// the text and only normalises its casing.
    /// </summary>
    private List<OcorrenciaBancariaMotivo> ObterListaMotivoOcorrencia()
    {
      return new List<OcorrenciaBancariaMotivo>
      {
        new OcorrenciaBancariaMotivo { Codigo = "Em Aberto", Descricao = "Em Aberto", StatusTitulo = (int)StatusDeBoletoEnum.Confirmado },
        new OcorrenciaBancariaMotivo { Codigo = "Baixado", Descricao = "Baixado", StatusTitulo = (int)StatusDeBoletoEnum.Baixado },
        new OcorrenciaBancariaMotivo { Codigo = "Liquidado", Descricao = "Liquidado", StatusTitulo = (int)StatusDeBoletoEnum.Pago },
        new OcorrenciaBancariaMotivo { Codigo = "Em Carteira", Descricao = "Em Carteira", StatusTitulo = (int)StatusDeBoletoEnum.Confirmado },
        new OcorrenciaBancariaMotivo { Codigo = "Em Carteira PIX", Descricao = "Em Carteira PIX", StatusTitulo = (int)StatusDeBoletoEnum.Confirmado },
        new OcorrenciaBancariaMotivo { Codigo = "Vencido", Descricao = "Vencido", StatusTitulo = (int)StatusDeBoletoEnum.Confirmado },
        new OcorrenciaBancariaMotivo { Codigo = "Liquidado Cartorio", Descricao = "Liquidado Cartorio", StatusTitulo = (int)StatusDeBoletoEnum.LiquidadoCartorio },
        new OcorrenciaBancariaMotivo { Codigo = "Liquidado Rede", Descricao = "Liquidado Rede", StatusTitulo = (int)StatusDeBoletoEnum.Pago },
        new OcorrenciaBancariaMotivo { Codigo = "Liquidado COMPE", Descricao = "Liquidado COMPE", StatusTitulo = (int)StatusDeBoletoEnum.Pago },
        new OcorrenciaBancariaMotivo { Codigo = "Liquidado PIX", Descricao = "Liquidado PIX", StatusTitulo = (int)StatusDeBoletoEnum.Pago },
        new OcorrenciaBancariaMotivo { Codigo = "Liquidado Cheque", Descricao = "Liquidado Cheque", StatusTitulo = (int)StatusDeBoletoEnum.Pago },
        new OcorrenciaBancariaMotivo { Codigo = "Baixado por Solicitacao", Descricao = "Baixado por Solicitacao", StatusTitulo = (int)StatusDeBoletoEnum.Cancelado },
        new OcorrenciaBancariaMotivo { Codigo = "Protestado", Descricao = "Protestado", StatusTitulo = (int)StatusDeBoletoEnum.Confirmado },
        new OcorrenciaBancariaMotivo { Codigo = "Em Cartorio", Descricao = "Em Cartorio", StatusTitulo = (int)StatusDeBoletoEnum.EntradaCartorio },
        new OcorrenciaBancariaMotivo { Codigo = "Negativado", Descricao = "Negativado", StatusTitulo = (int)StatusDeBoletoEnum.EntradaCartorio },
        new OcorrenciaBancariaMotivo { Codigo = "Aguardando Entrada em Cartorio", Descricao = "Aguardando Entrada em Cartorio", StatusTitulo = (int)StatusDeBoletoEnum.EntradaCartorio },
        new OcorrenciaBancariaMotivo { Codigo = "Aguardando Sustacao de Cartorio", Descricao = "Aguardando Sustacao de Cartorio", StatusTitulo = (int)StatusDeBoletoEnum.EntradaCartorio },
        new OcorrenciaBancariaMotivo { Codigo = "Rejeitado", Descricao = "Rejeitado", StatusTitulo = (int)StatusDeBoletoEnum.Rejeitado }
      };
    }

    /// <summary>
    /// Only the query process is handled on 2xx; other processes throw here instead of returning an
    /// error object.
    /// </summary>
    private dynamic ConverteRetornoEmRespostaRegistroOuConsultaOuAlteracao(dynamic retorno)
    {
      var resposta = (IRestResponse)retorno;
      switch ((int)resposta.StatusCode)
      {
        // 200: HttpStatusCode.OK; 201: HttpStatusCode.Created;
        // 204: HttpStatusCode.NoContent; 207: HttpStatusCode.MultiStatus
        case 200:
        case 201:
        case 204:
        case 207:
        {
          switch (ProcessoWebService)
          {
            case EnumTipoProcessoWebService.ConsultarBoleto:
              // An empty 2xx body becomes an error object, which the caller then ignores, so the
              // document status is left as it was.
              if (string.IsNullOrEmpty(resposta.Content))
              {
                return new RetornoErroSicrediApiV10
                {
                  code = $"{resposta.StatusCode}",
                  message = resposta.Content,
                  error = resposta.StatusDescription
                };
              }

              return new JsonDeserializer().Deserialize<RetornoSucessoConsultaSicrediApiV10>(resposta);
            default:
              {
                throw ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao();
              }
          }
        }
        // 400: HttpStatusCode.BadRequest; 403: HttpStatusCode.Forbidden
        case 400:
        case 403:
        {
          // The 400, 401 and 403 branches and the default all do the same thing: build the error
          // with ConverterRespostaEmRetornoErro, then force code to the numeric status, e.g.
          // "400".
          var erro = ConverterRespostaEmRetornoErro(resposta);
          erro.code = $"{(int)resposta.StatusCode}";
          return erro;
        }
        // 401: HttpStatusCode.Unauthorized
        case 401:
        {
          var erro = ConverterRespostaEmRetornoErro(resposta);
          erro.code = $"{(int)resposta.StatusCode}";
          return erro;
        }
        default:
        {
          var erro = ConverterRespostaEmRetornoErro(resposta);
          erro.code = $"{(int)resposta.StatusCode}";
          return erro;
        }
      }
    }

    /// <summary>
    /// Also called before each query, so every request uses the registration URI, token and keys
    /// even after the token step changed the base URI.
    /// </summary>
    private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
    {
      var prepend = documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia.NoSimbols();
      // Agency is padded and cut to four characters, digit to two: agency "123" with digit "5"
      // gives the identifier "0123#05"; agency "12345" keeps "1234".
      var agrepend = prepend.PadLeft(4, '0').Substring(0, 4);
      var aDrepend = documentoCobranca.ContaCorrenteCedente.DigitoVerificadorDaAgencia.NoSimbols();
      var adrepend = aDrepend.PadLeft(2, '0').Substring(0, 2);
      var contaCodigoCedente = $"{agrepend}#{adrepend}";

      // The token comes from RegistroOnlineCobranca, where ObterEPreencherTokenSeNecessario stores
      // it.
      ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
      ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
      ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
      ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
      ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
      ComunicadorWebService.Identificador = contaCodigoCedente;
    }

    /// <summary>
    /// Returns null on success and "code - message" on failure, which callers copy onto every
    /// document.
    /// </summary>
    private string ObterEPreencherTokenSeNecessario()
    {
      // A non-empty token with ValidadeToken still in the future is reused and no request is made.
      if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) && RegistroOnlineCobranca.ValidadeToken > DateTime.Now) return null;

      // The base URI now points at the token endpoint and stays there until
      // PreencherDadosParaComunicacao resets it.
      ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
      ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
      ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
      ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
      var resultadoRequisicaoToken = ((IProcessoOnlineComunicador)ComunicadorWebService).ObterToken();

      // Any result other than TokenSicrediApiV10 is cast to the error type, so ObterToken is
      // expected to return one of those two types.
      var tipoDaResposta = resultadoRequisicaoToken.GetType();
      if (tipoDaResposta != typeof(TokenSicrediApiV10))
      {
        RetornoErroSicrediApiV10 respostaErro = (RetornoErroSicrediApiV10)resultadoRequisicaoToken;
        return $"{respostaErro.code} - {respostaErro.message}";
      }

      TokenSicrediApiV10 resultadoToken = (TokenSicrediApiV10)resultadoRequisicaoToken;

      // Only the access token is kept; the expiry on RegistroOnlineCobranca is not changed here.
      RegistroOnlineCobranca.Token = resultadoToken.access_token;

      return null;
    }

    /// <summary>
    /// Keys are added in a fixed order: identity fields, pagador, species, type, seuNumero, valor,
    /// then discounts, interest and fine. Agency is padded and cut to four characters and cedente
    /// to five, so CodigoConvenio "123" gives "00123".
    /// </summary>
    private dynamic ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
    {
      dynamic novaBoleto = new JsonObject
      {
        { "codigoBeneficiario", documentoCobranca.CodigoConvenio },
        {
          "dataVencimento",
          documentoCobranca.DataVencimento.ConverteDataParaString("yyyy-MM-dd")
        },
        { "agencia", documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia.NoSimbols().PadLeft(4, '0').Substring(0, 4) },
        { "posto", documentoCobranca.AgenciaCedente },
        { "cedente", documentoCobranca.CodigoConvenio.NoSimbols().PadLeft(5, '0').Substring(0, 5) },
        { "nossoNumero", (documentoCobranca.NossoNumero.NoSimbols()) }
      };

      PreencherPagador(novaBoleto, documentoCobranca);

      novaBoleto.Add("especieDocumento", ObterEspecieDeDocumento(documentoCobranca));
      // Any modality other than Normal is sent as "HIBRIDO".
      novaBoleto.Add("tipoCobranca", (documentoCobranca.ModalidadeDeBoleto == ModalidadeDeBoletoEnum.Normal) ? "NORMAL" : "HIBRIDO");

      novaBoleto.Add("seuNumero", documentoCobranca.NumeroControle);
      // Formatted in the invariant culture, so 1234.5 gives "0000000000001234.50".
      novaBoleto.Add("valor", documentoCobranca.ValorDocumento.FormatarValor().PadLeft(16, '0'));

      PreencherDescontos(novaBoleto, documentoCobranca);
      PreencherInstrucaoJuros(novaBoleto, documentoCobranca);
      PreencherInstrucaoMulta(novaBoleto, documentoCobranca);

      return novaBoleto;
    }

    // Boleto de depósitos: Utilizado por clientes que realizam cobranças e requerem a informação do CPF ou CNPJ do depositante na comprovação de pagamento.
    private string ObterEspecieDeDocumento(DocumentoCobranca documentoCobranca)
    {
      // Maps the single-letter species code to the API name, e.g. "A" gives
      // "DUPLICATA_MERCANTIL_INDICACAO".
      var dicionarioEspecieDocumento = new Dictionary<string, string>
      {
        // Código (anterior para Sicredi)=> Código (novo para Sicredi)

        {"A","DUPLICATA_MERCANTIL_INDICACAO"},   // DUPLICATA MERCANTIL POR INDICAÇÃO
        {"B","DUPLICATA_RURAL"},                 // DUPLICATA RURAL
        {"C","NOTA_PROMISSORIA"},                // NOTA PROMISSÓRIA
        {"D","NOTA_PROMISSORIA_RURAL"},          // NOTA PROMISSÓRIA RURAL
        {"E","NOTA_DE_SEGUROS"},                 // NOTA DE SEGUROS 
        {"G","RECIBO"},                          // RECIBO
        {"H","LETRA_DE_CAMBIO"},                // LETRA DE CAMBIO
        {"I","NOTA_DE_DEBITO"},                  // NOTA DE DÉBITOS
        {"J","DUPLICATA_DE_SERVICO_INDICACAO"},  // DUPLICATA DE SERVIÇO POR INDICAÇÃO
        {"K","OUTROS"},                          // OUTROS
        {"O","BOLETO_PROPOSTA"},
        {"P","CARTÃO_DE_CREDITO"},
        {"Q","BOLETO_DEPÓSITO"}
      };

      // A missing key yields the default pair, whose null Value falls back to the raw code, so
      // "DM" is sent unchanged as "DM".
      var tipoDocumento = dicionarioEspecieDocumento.ToList().FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento).Value ?? documentoCobranca.TipoDocumento;
      return tipoDocumento;
    }

    /// <summary>
    /// Only Desconto messages aimed at BoletoERemessa or Remessa are sent.
    /// </summary>
    private void PreencherDescontos(dynamic objCorpo, DocumentoCobranca documentoCobranca)
    {
      var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
      var descontos = documentoCobranca.Mensagens.Where(x => destinoMensagenm.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).ToList();

      // tipoDesconto is added even when there is no discount.
      objCorpo.Add(@"tipoDesconto", @"VALOR");

      if (!descontos.Any()) return;

      // Each key is "valorDesconto1" or "dataDesconto1" followed by the message Codigo, so Codigo
      // values must differ for the keys to differ.
      foreach (var desconto in descontos)
      {
        objCorpo.Add($@"valorDesconto1{desconto.Codigo}", desconto.Valor.FormatarValor().PadLeft(16, '0'));
        objCorpo.Add($@"dataDesconto1{desconto.Codigo}", desconto.Data.ConverteDataParaString("yyyy-MM-dd"));
      }
    }

    /// <summary>
    /// Uses the first Multa message only; the fine is sent as an amount, never as a percent.
    /// </summary>
    private void PreencherInstrucaoMulta(dynamic objCorpo, DocumentoCobranca documentoCobranca)
    {
      var multa = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa);

      if (multa == null) return;

      var codigoTipoMulta = multa.CodigoInstrucao.To<int>();

      // A fixed-value code sends Valor; otherwise the amount is Percentual of the document value,
      // e.g. 2 percent of 1000 gives 20, formatted "20.00".
      var percentual =
        codigoTipoMulta == TipoMultaEnum.ValorFixo.To<int>()
          ? multa.Valor.FormatarValor()
          : ((multa.Percentual * documentoCobranca.ValorDocumento) / 100).FormatarValor();

      // Padded to seven characters, so "20.00" becomes "0020.00"; longer text keeps only its first
      // seven characters.
      objCorpo.Add(@"multas", percentual.PadLeft(7, '0').Substring(0, 7));
    }

    /// <summary>
    /// Uses the first Juros message only; with none, no interest keys are added.
    /// </summary>
    private void PreencherInstrucaoJuros(dynamic objCorpo, DocumentoCobranca documentoCobranca)
    {
      var jurosMora = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros);
      if (jurosMora != null)
      {
        var codigoTipoJurosPorAtraso = jurosMora.CodigoInstrucao.To<int>();

        // The per-day value code sends Valor; any other code sends Percentual.
        var valorPercentual =
          codigoTipoJurosPorAtraso == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>()
            ? jurosMora.Valor.FormatarValor()
            : jurosMora.Percentual.FormatarValor();
        objCorpo.Add("tipoJuros", "VALOR");
        // Commas become dots before padding to sixteen, e.g. "1,50" gives "0000000000001.50".
        objCorpo.Add("juros", valorPercentual.Replace(",", ".").PadLeft(16, '0'));
      }
    }

    /// <summary>
    /// Name, city and address are upper-cased, cut to 30, 25 and 40 characters and trimmed; the
    /// document is zero-padded to 11 digits for CPF and 14 otherwise.
    /// </summary>
    private void PreencherPagador(dynamic objCorpo, DocumentoCobranca documentoCobranca)
    {
      // A null Endereco contributes nothing, so the address becomes "," followed by the
      // neighbourhood.
      var endereco = documentoCobranca.Sacado.Endereco?.ToUpper().NoSimbols() + "," + documentoCobranca.Sacado.BairroDoFavorecido;
      
      var pagador = new JsonObject
      {
        { "cep", documentoCobranca.Sacado.Cep.NoSimbols().PadLeft(8, '0') },
        { "cidade", documentoCobranca.Sacado.Cidade?.ToUpper().NoSimbols().PadRight(25, ' ').Substring(0, 25).Trim() },
        { "documento", documentoCobranca.Sacado.CnpjCpf.NoSimbols().PadLeft(documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.CPF ? 11 : 14, '0') },
        { "nome", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0, 30).Trim() },
        { "tipoPessoa", (documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.CPF ? "PESSOA_FISICA" : "PESSOA_JURIDICA") },
        { "endereco", endereco.PadRight(40, ' ').Substring(0, 40).Trim() },
        { "uf", documentoCobranca.Sacado.Uf?.ToUpper().NoSimbols().PadRight(2, ' ').Substring(0, 2) }
      };

      objCorpo.Add("pagador", pagador);
    }

    /// <summary>
    /// Returned, not thrown, so the caller decides where to throw it.
    /// </summary>
    private Exception ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao()
    {
      return new Exception($"Processo [{ProcessoWebService.GetDescription()}] não implementado para alteraçao de cobrança nesse banco/Layout");
    }

    /// <summary>
    /// Ignores the response and returns the shared RegistroOnlineCobranca unchanged.
    /// </summary>
    protected override IRegistroOnlineCobranca ConverterRespostaRegistro(dynamic resposta)
    {
      return RegistroOnlineCobranca;
    }

    /// <summary>
    /// A non-empty body is parsed as the error JSON; an empty body builds the error from the
    /// numeric status, the transport error message and the status description.
    /// </summary>
    internal static RetornoErroSicrediApiV10 ConverterRespostaEmRetornoErro(IRestResponse restResponse)
    {
      var erro = new RetornoErroSicrediApiV10();
      if (!string.IsNullOrEmpty(restResponse.Content))
      {
        erro = new JsonDeserializer().Deserialize<RetornoErroSicrediApiV10>(restResponse);
      }
      else
      {
        erro.code = $"{(int)restResponse.StatusCode}";
        erro.message = restResponse.ErrorMessage;
        erro.error = restResponse.StatusDescription;
      }

      return erro;
    }
  }
}
