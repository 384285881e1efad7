/*
 * Lists how a DDA is linked. The three short names are aliases sharing values 0, 1 and 3, so
 * ToString on such a value may return either name. VinculoManual is 2.
 */
namespace MeldeVel.Dominio.Pagamentos.DDAs
{
     public enum TipoVinculoDdaEnum
    {
        VinculoAutomaticoPorIdentificacaoFiscal = 0,
        VinculoAutomaticoPorDocumento = 1,
        VinculoManual = 2,
        VinculoAutomaticoPorNumeroFatura = 3,
        IdentificacaoFiscal = VinculoAutomaticoPorIdentificacaoFiscal,
        NumeroDocumento = VinculoAutomaticoPorDocumento,
        NumeroFatura = VinculoAutomaticoPorNumeroFatura

    }
}
