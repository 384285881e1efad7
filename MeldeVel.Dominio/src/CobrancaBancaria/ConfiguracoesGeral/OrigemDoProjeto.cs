/*
 * Declares the enumerator wrapper for OrigemDoProjetoEnum values and adds no members of its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral
{
	public class OrigemDoProjeto:BaseParaEnumerador<OrigemDoProjetoEnum>
	{
	}
}
