/*
 * Filter object that matches partner contacts whose phone numbers contain the given text.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    /// <summary>
    /// Matches either of the contact's two phone numbers.
    /// </summary>
    public class FiltroParceiroContatoPorTelefone : IFiltroParceiroContatoPorTelefone
    {
        public string Telefone { get; set; }

        public Expression<Func<ParceiroContato, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Each phone is null-checked separately, so a contact that has only Telefone2 can
            // still match.
            return c => (c.Telefone1 != null && c.Telefone1.Contains(Telefone)) ||
                        (c.Telefone2 != null && c.Telefone2.Contains(Telefone));
        }
    }
}
