namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Enumeradores
{
    /// <summary>
    /// Contributor registration type. Value 5 is not defined.
    /// </summary>
    public enum EnumTipoInscriacaoContibuinteBbTributos
    {
        /// <summary>
        /// 1 - CNPJ
        /// </summary>
        CNPJ = 1,

        /// <summary>
        /// 2 - CPF
        /// </summary>
        CPF = 2,

        /// <summary>
        /// 3 - NIT/PIS/PASEP
        /// </summary>
        NITPISPASEP = 3,

        /// <summary>
        /// 4 - CEI
        /// </summary>
        CEI = 4,

        /// <summary>
        /// 6 - NB
        /// </summary>
        NB = 6,

        /// <summary>
        /// 7 - NT
        /// </summary>
        NTitulo = 7,

        /// <summary>
        /// 8 - DEBCAD
        /// </summary>
        DEBCAD = 8,

        /// <summary>
        /// 9 - REFERÊNCIA
        /// </summary>
        REFERENCIA = 9,
    }
}
