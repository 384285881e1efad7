/*
 * Takes an origin and an error object; the message and file name are optional.
 */
using System;

namespace MeldeVel.Dominio.LogsServicos
{
    public interface IServicoProcessamentoLogs
    {
        void GravarLogCasoNecessario(string origem, Object erro, string mensagem = "", string nomeArquivo = "");
    }
}
