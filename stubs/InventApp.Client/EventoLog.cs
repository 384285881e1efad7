// Stand-in for the maker's InventApp.Client event log: log events kept in a LiteDB file, and the
// Microsoft.Extensions.Logging provider (AddDbLiteProvider) that writes them.
using System;
using LiteDB;
using InventApp.Client.InfrasLiteDb;
using Microsoft.Extensions.Logging;

namespace InventApp.Client.LiteDbLoggers
{
    public partial class EventoLog
    {
        [BsonId]
        public ObjectId Id { get; set; } = ObjectId.NewObjectId();
        public DateTime Data { get; set; }
        public string Nivel { get; set; }
        public string Categoria { get; set; }
        public string Mensagem { get; set; }
        public string Excecao { get; set; }
        public string Maquina { get; set; }
    }

    public partial class EventoLogLiteDbRepository : RepositorioLiteDb<EventoLog>
    {
        public EventoLogLiteDbRepository(string caminhoDoBanco) : base(caminhoDoBanco, "eventos")
        {
        }
    }

    public static partial class LiteDbLoggerExtensions
    {
        public static ILoggingBuilder AddDbLiteProvider<TRepositorio>(this ILoggingBuilder builder, TRepositorio repositorio, LogLevel nivelMinimo = LogLevel.Debug)
            where TRepositorio : RepositorioLiteDb<EventoLog>
        {
            builder.SetMinimumLevel(nivelMinimo);
            builder.AddProvider(new LiteDbLoggerProvider(repositorio, nivelMinimo));
            return builder;
        }
    }

    public partial class LiteDbLoggerProvider : ILoggerProvider
    {
        private readonly RepositorioLiteDb<EventoLog> _repositorio;
        private readonly LogLevel _nivelMinimo;

        public LiteDbLoggerProvider(RepositorioLiteDb<EventoLog> repositorio, LogLevel nivelMinimo = LogLevel.Debug)
        {
            _repositorio = repositorio;
            _nivelMinimo = nivelMinimo;
        }

        public ILogger CreateLogger(string categoryName) => new LiteDbLogger(_repositorio, _nivelMinimo, categoryName);

        public void Dispose()
        {
        }
    }

    public partial class LiteDbLogger : ILogger
    {
        private static readonly object Trava = new object();
        private readonly RepositorioLiteDb<EventoLog> _repositorio;
        private readonly LogLevel _nivelMinimo;
        private readonly string _categoria;

        public LiteDbLogger(RepositorioLiteDb<EventoLog> repositorio, LogLevel nivelMinimo, string categoria)
        {
            _repositorio = repositorio;
            _nivelMinimo = nivelMinimo;
            _categoria = categoria;
        }

        public IDisposable BeginScope<TState>(TState state) => null;

        public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None && logLevel >= _nivelMinimo;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (!IsEnabled(logLevel) || _repositorio == null) return;
            var evento = new EventoLog
            {
                Data = DateTime.Now,
                Nivel = logLevel.ToString(),
                Categoria = _categoria,
                Mensagem = formatter(state, exception),
                Excecao = exception?.ToString(),
                Maquina = Environment.MachineName
            };
            lock (Trava) _repositorio.Salvar(evento);
        }
    }
}
