/*
 * Carries one VAN file through the integration: the owning bank account, the file name and path, a
 * date kept as text, whether it is a send or a receive, and an error flag with its message.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi
{
	public class ArquivoVan : IDocumento
	{
		public string Banco { get; set; }

		public string Agencia { get; set; }

		public string ContaBancaria { get; set; }

		public string FileName { get; set; }

		public string FilePath { get; set; }

		public string DataArquivo { get; set; }

		public ProcessoVanEnum ProcessoVan { get; set; }

		public bool ErroNoProcesso { get; set; }

		public string MensagemErro { get; set; }
	}
}
