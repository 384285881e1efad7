/*
 * Defines the string markers "H" and "D" for header and detail line types.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan
{
	public class TipoIdentificacaoLinhaJPMorgan{
				public const string LinhaHeader = "H";
				public const string LinhaDetalhe = "D";
			};
}
