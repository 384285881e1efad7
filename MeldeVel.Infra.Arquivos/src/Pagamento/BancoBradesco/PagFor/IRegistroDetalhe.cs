namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.PagFor
{
    /// <summary>
    /// A detail record of this layout. Implementations carry their own type code.
    /// </summary>
    public interface IRegistroDetalhe
    {
        /// <summary>
        /// Se atentar que o campo de TipoDeRegistro é '4'
        /// </summary>
        string TipoDeRegistro { get; set; }
    }
}
