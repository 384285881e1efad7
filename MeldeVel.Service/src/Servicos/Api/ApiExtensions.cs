/*
 * Helpers for the Nancy REST endpoints: they build JSON replies with a chosen HTTP status, turn an
 * exception into a logged 500 reply that may also write a restart file, read a request body as
 * UTF-8 text and check a slip request. ObterResponseDeErro drives the error path through
 * CriarArquivoDeReinicio and ObterJsonResponse. Both error helpers share the static logger and its
 * lock object.
 */
using log4net;
using Nancy;
using Nancy.Responses;
using MeldeVel.Service.Servicos.Api.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MeldeVel.Service.Servicos.Api;

public static class ApiExtensions
{
    private const string MsgBoleto = "Boleto";
    private const string MsgErro = "Erro:";
    #region Novo método de Resposta com status http apropriado
    public static JsonResponse ObterJsonResponse(this NancyContext context, string erroOuMensagem, HttpStatusCode httpStatusCode = HttpStatusCode.OK)
    {
        // Only status 500 puts the text under the key "error"; any other status, such as 404,
        // gives {"msg": text}.
        var erroOuMsg = (int)httpStatusCode == 500 ? "error" : "msg";
        var resposta = new Dictionary<string, string> { { erroOuMsg, erroOuMensagem } };

        var response = new JsonResponse(resposta, new DefaultJsonSerializer(context.Environment), context.Environment)
        {
            StatusCode = httpStatusCode
        };

        return response;
    }
    /// <summary>The object itself as the JSON body (the v2 API's lists and slips).</summary>
    public static JsonResponse ObterJsonResponse<T>(this NancyContext context, T conteudo, HttpStatusCode httpStatusCode = HttpStatusCode.OK)
    {
        return new JsonResponse<T>(conteudo, new DefaultJsonSerializer(context.Environment), context.Environment) { StatusCode = httpStatusCode };
    }
    #endregion
    #region ErroApi

    public static Response ObterResponseDeErro(this NancyContext context, Exception ex, string url)
    {
        // The check is case-sensitive: a message such as "Falha ao gerar Boleto" skips the restart
        // file but is still logged and answered with 500.
        if (!ex.Message.Contains(MsgBoleto) && !ex.Message.Contains(MsgErro))
        {
            CriarArquivoDeReinicio(BankPlusApiRest.DefinicaoDeServico.NomeDoServico, new Exception($"Erro [{ex.Message}] Execução do Metodo [{url}]"));
        }
        lock (StaticObject)
        {
            Log.Error($"Erro [{ex.Message}] Execução do Metodo [{url}]");
        }
        var response = context.ObterJsonResponse(ex.Message, HttpStatusCode.InternalServerError);

        return response;
    }

    #endregion

    #region Extensões Requests

    public static string ObterBodyString(this Request request)
    {
        var requestStream = request.Body;
        var sr = new byte[request.Body.Length];
        // Reads at most Length bytes in a single call into a buffer sized from the stream length,
        // then decodes them as UTF-8.
        requestStream.Read(sr, 0, (int)request.Body.Length);
        var body = Encoding.UTF8.GetString(sr);

        return body;
    }

    #endregion

    private static void CriarArquivoDeReinicio(string nomeDoServico, Exception exception)
    {
        var foldername = Program.ObterNomeDoArquivoDeReinicio(nomeDoServico);
        lock (StaticObject)
        {
            Log?.Info($"Criando o arquivo de Reinicio do Serviço em [{foldername}]");
        }
        // Any earlier restart file is removed first, so the file holds only the text of the latest
        // wrapped exception.
        if (File.Exists(foldername))
            File.Delete(foldername);
        File.WriteAllText(foldername, exception.ToString());
    }

    private static readonly ILog Log = LogManager.GetLogger("ApiExtensions");
    private static readonly object StaticObject = new object();

    #region Produto
    /// <summary>
    /// True only when the company id and invoice number are both positive and a document type is
    /// given; zero or negative ids, or a null or empty type, all fail.
    /// </summary>
    public static bool GerarBoletoValido(this GerarBoletoRequest gerarBoletoRequest)
        => gerarBoletoRequest.EmpresaId > 0
            && gerarBoletoRequest.NumeroDaNota > 0
            && !string.IsNullOrEmpty(gerarBoletoRequest.TipoDeDocumento);
    #endregion
}
