/*
 * Persists service error records only when general parameters exist and enable database logging.
 * Each write first asks the repository to remove records by a cutoff taken from seven days before
 * today. It then stores the new record with its text fields passed through MaxLength and the
 * current time.
 */
using System;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.LogsServicos
{
    public class ServicoProcessamentoLogs : IServicoProcessamentoLogs
    {
        private readonly ITodosOsLogsServicosErros _todosOsLogsServicosErros;
        private readonly ParametroGerais.IServicoDeParametrosGerais _servicoDeParametrosGerais;

        public ServicoProcessamentoLogs(ITodosOsLogsServicosErros todosOsLogsServicosErros, ParametroGerais.IServicoDeParametrosGerais servicoDeParametrosGerais)
        {
            _todosOsLogsServicosErros = todosOsLogsServicosErros;
            _servicoDeParametrosGerais = servicoDeParametrosGerais;
        }
        
        public void GravarLogCasoNecessario(string origem, object erro, string mensagem = "", string nomeArquivo = "")
        {
            // Parameters are read on every call. Missing parameters or disabled logging make the
            // call a no-op, so no removal happens either.
            var parametroGeral = _servicoDeParametrosGerais.Obter();

            if (parametroGeral == null) return;
            
            
            if (!parametroGeral.SalvaLogNoBanco) return;
            
            // Runs before each insert, so stored errors are pruned on every logged error rather
            // than on a schedule.
            _todosOsLogsServicosErros.RemoverPor(DateTime.Today.AddDays(-7).FirstHour());

            // The service name goes through MaxLength with 500 and the other texts with 4000. erro
            // is converted with ToString, so a null erro throws here.
            var logServicoErro = new LogServicoErro()
            {
                NomeServico = origem.MaxLength(500),
                MensagemErro = mensagem.MaxLength(4000),
                Erro = erro.ToString().MaxLength(4000),
                IdArquivo = nomeArquivo.MaxLength(4000),
                DataErro = DateTime.Now
            };
            _todosOsLogsServicosErros.Incluir(logServicoErro);
        }
    }
}
