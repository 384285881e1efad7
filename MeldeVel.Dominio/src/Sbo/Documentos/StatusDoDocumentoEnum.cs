/*
 * Status codes 0 to 2. `Fechada` and `FechadoNoSap` are aliases of `Fechado`, so all three equal
 * 2.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    public enum StatusDoDocumentoEnum
    {
        NaoInformado=0, Aberto=1, Fechado=2, Fechada=Fechado, FechadoNoSap=Fechado
    }
}
