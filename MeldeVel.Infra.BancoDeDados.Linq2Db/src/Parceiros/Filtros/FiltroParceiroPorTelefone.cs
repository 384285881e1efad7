/*
 * Filter object that matches partners whose phone numbers contain the given text.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    /// <summary>
    /// Matches either of the partner's two phone numbers.
    /// </summary>
    public class FiltroParceiroPorTelefone : IFiltroParceiroPorTelefone
    {
        public string Telefone { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Each phone is null-checked separately, so a partner that has only Telefone2 can
            // still match.
            return p => (p.Telefone1 != null && p.Telefone1.Contains(Telefone)) ||
                        (p.Telefone2 != null && p.Telefone2.Contains(Telefone));
        }
    }
}
