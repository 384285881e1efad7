/*
 * One reason attached to a bank occurrence, with a code, a description and a numeric title status.
 */
namespace MeldeVel.Infra.Arquivos.Bancos.Ocorrencias
{
	public class OcorrenciaBancariaMotivo
	{
		#region Propriedades
		
		public string Codigo { get; set; }

		public string Descricao { get; set; }

        public int StatusTitulo { get; set; }
		#endregion
	}
}
