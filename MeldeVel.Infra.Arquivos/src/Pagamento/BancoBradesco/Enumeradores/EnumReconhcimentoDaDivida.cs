namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Enumeradores
{
    /// <summary>
    /// SEGMENTO J7 V11: Reconhecimento da Dívida
    /// </summary>
    public enum EnumReconhcimentoDaDivida
    {
        /// <summary>
        /// (POG 1 - Aceite)
        /// </summary>
        Aceite = 1,

        /// <summary>
        /// (POG 2 - Não Aceite iniciar PEVA)
        /// </summary>
        NaoAceite = 2
    }
}
