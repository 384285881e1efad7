/*
 * Line kind codes: 0 means not informed, 1 means item and 2 means service.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    public enum TipoDeItemServicoEnum
    {
        NaoInformado=0,Item=1, Servico=2
    }
}
