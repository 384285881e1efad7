/*
 * Transaction direction codes 0, 1 and 3; no member has the value 2.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    public enum TipoDeTransacaoEnum
    {
        OEntrada=0, OSaida=1,ORascunho=3
    }
}
