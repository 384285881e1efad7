namespace MeldeVel.Infra.Tipos.Log
{
    /// <summary>
    /// Hands the domain's log lines on to log4net, so they land in the appenders the service or
    /// the add-on configured.
    /// </summary>
    public static class LogFactory
    {
        public static ILog GetLog<T>() => GetLog(typeof(T).FullName);

        public static ILog GetLog(string nome) => new Log4NetLog(log4net.LogManager.GetLogger(typeof(LogFactory).Assembly, nome ?? string.Empty));

        private sealed class Log4NetLog : ILog
        {
            private readonly log4net.ILog _log;

            public Log4NetLog(log4net.ILog log)
            {
                _log = log;
            }

            public void Info(string mensagem) => _log.Info(mensagem);

            public void Warn(string mensagem) => _log.Warn(mensagem);

            public void Error(string mensagem) => _log.Error(mensagem);

            public void Error(string mensagem, System.Exception erro) => _log.Error(mensagem, erro);
        }
    }
}
