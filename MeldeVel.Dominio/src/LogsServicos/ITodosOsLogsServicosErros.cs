/*
 * Service error logs are read by int code, by service name or by date range, added one at a time
 * and removed by a single log date.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.LogsServicos
{
    public interface ITodosOsLogsServicosErros
    {
        LogServicoErro ObterPor(int codigo);
        List<LogServicoErro> ObterTodos();
        List<LogServicoErro> ObterPor(string nomeServico);
        List<LogServicoErro> ObterPor(DateTime dataInicio, DateTime dataFinal);
        void Incluir(LogServicoErro logServicoErro);
        void CriarTabelaCasoNecessario();
        void RemoverPor(DateTime dataLog);
    }
}
