using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    /// <summary>
    /// Matches partners whose CNPJ/CPF, stripped of its punctuation, is in the list; an empty list matches none.
    /// </summary>
    public class FiltroParceiroPorDadosFiscais : IFiltroParceiroPorDadosFiscais
    {
        public List<string> CnpjsCpfsSemFormato { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            var semFormato = CnpjsCpfsSemFormato.Select(SemFormato).ToList();
            return p => p.CpfCnpj != null && semFormato.Contains(p.CpfCnpj.Replace(".", "").Replace("/", "").Replace("-", ""));
        }

        internal static string SemFormato(string cnpjCpf)
        {
            return cnpjCpf?.Replace(".", "").Replace("/", "").Replace("-", "").Trim();
        }
    }
}
