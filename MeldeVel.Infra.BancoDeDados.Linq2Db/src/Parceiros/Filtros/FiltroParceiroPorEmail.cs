using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    /// <summary>
    /// The e-mail field may hold several addresses, so a partner matches when it contains Email.
    /// </summary>
    public class FiltroParceiroPorEmail : IFiltroParceiroPorEmail
    {
        public string Email { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            return p => p.Email != null && p.Email.Contains(Email);
        }
    }
}
