/*
 * Overrides the base table's adjustment list with two fixed card adjustment types, credit and
 * debit, both tied to operator code "026".
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag
{
	public partial class TabelasSipag : TabelasOperadoraCartao
	{
		public override List<TipoAjusteCartao> ObterTipoDeAjuste()
		{
			// Each call builds a new list, so a caller that changes it does not affect later
			// calls.
			return new List<TipoAjusteCartao> {
				new TipoAjusteCartao
				{
					Codigo = "1",
					Operadora = "026",
					Descricao = "Crédito"
				},
				new TipoAjusteCartao
				{
					Codigo = "2",
					Operadora = "026",
					Descricao = "Débito"
				}
			};
		}
	}
}
