/*
 * Translates a partner-type choice into a predicate on the partner's type code or on its person
 * flag.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros
{
    /// <summary>
    /// NaoDefinido adds no condition.
    /// </summary>
    public class FiltroParceiroPorTipo : IFiltroParceiroPorTipo
    {
        public TipoDeParceiro Tipo { get; set; }

        public Expression<Func<Parceiro, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // CardType codes used by SAP: C customer, S supplier, L lead.
            switch (Tipo)
            {
                case TipoDeParceiro.Cliente: return p => p.CodigoDoTipoDeParceiro == "C";
                case TipoDeParceiro.Fornecedor: return p => p.CodigoDoTipoDeParceiro == "S";
                case TipoDeParceiro.Lead: return p => p.CodigoDoTipoDeParceiro == "L";
                // ClienteFornecedor matches either code, so a partner coded C or S is kept.
                case TipoDeParceiro.ClienteFornecedor: return p => p.CodigoDoTipoDeParceiro == "C" || p.CodigoDoTipoDeParceiro == "S";
                // This case checks the flag, not the type code, so it can match customers,
                // suppliers and leads alike.
                case TipoDeParceiro.PessoaFisica: return p => p.PessoaFisica;
                // Any value not listed above, not only NaoDefinido, gives a null expression.
                default: return null;
            }
        }
    }
}
