// Stand-in for InventApp.Client's GerarLog: writes one event into the LiteDB event log at the default path.
using System;
using InventApp.Client.InfrasLiteDb;
using InventApp.Client.LiteDbLoggers;

namespace InventApp.Client
{
    public static class GerarLog
    {
        public static void GravarLog(string categoria, string mensagem) =>
            new EventoLogLiteDbRepository(RepositorioLiteDb<EventoLog>.CaminhoPadrao()).Salvar(new EventoLog { Data = DateTime.Now, Nivel = "Information", Categoria = categoria, Mensagem = mensagem, Maquina = Environment.MachineName });
    }
}
