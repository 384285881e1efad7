namespace MeldeVel.Infra.Tipos.Log
{
    /// <summary>
    /// The domain's logger, named after the class that writes.
    /// </summary>
    public interface ILog
    {
        void Info(string mensagem);

        void Warn(string mensagem);

        void Error(string mensagem);

        void Error(string mensagem, System.Exception erro);
    }
}
