/*
 * Lists bank payment types. After Fornecedor = 1 the values run on implicitly, so
 * TributoSemCodigoDeBarras is 9.
 */
namespace MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco
{
    public enum TipoDePagamentoBancoEnum
    {
        NaoDefinido = 0,
        Fornecedor = 1,
        Salarios,
        Beneficio,
        Tributo,
        Cliente,
        Boleto,
        PIX,
        TEDDOC,
        TributoSemCodigoDeBarras
    }
}
