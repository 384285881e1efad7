/*
 * Links a user code to a branch code as plain data.
 */
namespace MeldeVel.Dominio.Filiais
{
    public class FilialUsuario
    {
        public string UsuarioCodigo { get; set; }
        public int FilialCodigo { get; set; }
    }
}
