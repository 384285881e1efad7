/*
 * Holds a user's code, name, user code, font size and super-user flag.
 */
namespace MeldeVel.Dominio.Sbo.Usuarios
{
	public class UsuarioSbo
	{
		public int Codigo { get; set; }

		public string Nome { get; set; }

		public string UsuarioCodigo { get; set; }

		public int TamanhoDaFonte { get; set; }

		public string SuperUsuario { get; set; }

		/// <summary>
		/// True only when SuperUsuario is exactly "Y". Null, "y" or "N" give false.
		/// </summary>
		public bool Master => SuperUsuario == "Y";
	}
}
