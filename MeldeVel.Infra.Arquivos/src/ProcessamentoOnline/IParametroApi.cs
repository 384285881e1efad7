namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    /// <summary>
    /// Interface de parametro da api
    /// </summary>
    public interface IParametroApi
    {
        /// <summary>
        /// Nome do parametro
        /// </summary>
        string Nome
        {
            // Key used to look up a parameter in ParametrosApi lists.
            get;
        }

        /// <summary>
        /// Valor do parametro
        /// </summary>
        string Valor
        {
            get;
        }

        /// <summary>
        /// Se e Credenciar
        /// </summary>
        bool EhCredenciar
        {
            // Flags parameters that belong to the credentialing flow.
            get;
        }
    }
}
