namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    /// <summary>
    /// SEGMENTO O V11: Segmento Comprovante Pagto Arq p/ IRT [Des.]
    /// </summary>
    public enum EnumOrigemArquivo
    {
        /// <summary>
        /// Cliente
        /// </summary>
        OrigemNoCliente = 1,

        /// <summary>
        /// No banco
        /// </summary>
        OrigemNoBanco = 2
    }
}
