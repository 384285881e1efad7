/*
 * Pairs an object type number with an owner number, both plain integers.
 */
namespace MeldeVel.Dominio.Sbo.PropriedadeDados
{
    public class PropriedadeDadoUsuario
    {
        public int TipoObjeto { get; set; }
        public int DonoTitular { get; set; }
    }
}
