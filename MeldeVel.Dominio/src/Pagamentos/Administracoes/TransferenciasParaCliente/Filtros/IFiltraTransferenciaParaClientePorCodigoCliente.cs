namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros
{
    /// <summary>
    /// Filters customer transfers by one customer code, held as a string.
    /// </summary>
    public interface IFiltraTransferenciaParaClientePorCodigoCliente : IFiltraTransferenciaParaCliente
    {
        /// <summary>
        /// Representa o campo que pode ser selecionado pra buscar as transferencia de cliente
        /// </summary>
        string CodigoCliente { get; set; }
    }
}
