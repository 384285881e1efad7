using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    public class FiltroParceiroPorCnpjCpf : IFiltroParceiroPorCnpjCpf
    {
        public string CnpjCpf { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // The stored CNPJ/CPF is formatted; both sides are compared without punctuation, so a
            // formatted or a plain value finds the partner.
            var semFormato = FiltroParceiroPorDadosFiscais.SemFormato(CnpjCpf);
            return p => p.CpfCnpj != null && p.CpfCnpj.Replace(".", "").Replace("/", "").Replace("-", "") == semFormato;
        }
    }
}
