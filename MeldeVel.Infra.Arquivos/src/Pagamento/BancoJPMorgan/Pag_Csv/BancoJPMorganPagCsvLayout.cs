/*
 * Describes a CSV payment layout for bank code 376 in Brazil, exposing fixed identifying values
 * and one-entry lookup tables through the ILayoutDePagamento and ILayoutBancario contracts. Every
 * member returns constants and keeps no state between calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.Pag_Csv
{
	public class BancoJPMorganPagCsvLayout:ILayoutDePagamento, ILayoutBancario
	{
		public string CodigoDoLayout
		{
			get { return "376_PAG_CSV";}
		}
		public string DescricaoDoLayout
		{
			get { return "Banco J.P. Morgan S.A. PAG CSV";}
		}

		/// <summary>
		/// Builds a new list on each read, so a caller that edits the returned list changes nothing
		/// seen by later callers.
		/// </summary>
		public List<string> CodigosDeBanco
		{
			get { return new List<string>{"376"};}
		}

		public List<string> Paises
		{
			get { return new List<string>(){"BR"};}
		}

		public bool PixImplementado
		{
			get { return false;}
		}

		public int TipoLayout
		{
			get { return EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();}
		}

		/// <summary>
		/// Uses the single key "00", the same key as ObterOcorrencias and
		/// ObterSituacaoDasOcorrencias, so one code finds an entry in all three tables. Each call
		/// builds a new dictionary.
		/// </summary>
		public Dictionary<string, string> ObterFinalidades()
		{
			var retorno = new Dictionary<string, string>{
								{"00", "Nao utiliza finalidade"}
						};
			return retorno;
		}

		public Dictionary<string, string> ObterOcorrencias()
		{
			var retorno = new Dictionary<string, string>{
								{"00", "Ocorrencia Padrao Csv"}
						};
			return retorno;
		}

		/// <summary>
		/// Maps "00" to the Nenhuma status, converted to int by the To extension.
		/// </summary>
		public Dictionary<string, int> ObterSituacaoDasOcorrencias()
		{
			var retorno = new Dictionary<string, int>{
								{"00", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()}
						};
			return retorno;
		}
	}
}
