/*
 * Identifies installments by a three-part key: internal number, installment number and document
 * type.
 */
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parcelas.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Parcelas.Filtros
{
    public class FiltroPorChave : FiltroParaParcela, IFiltroPorChave
    {
        public int NumeroInterno { get; set; }

        public int NumeroDaParcela { get; set; }

        public TiposDeDocumentosDaParcelaEnum TipoDeDocumento { get; set; }

        public override Expression<Func<Parcela, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // All three parts must match. The enum is cast to int because the row holds the type
            // as the integer CodigoDoTipoDeDocumento.
            return s => s.NumeroInterno == this.NumeroInterno && s.NumeroDaParcela == this.NumeroDaParcela && s.CodigoDoTipoDeDocumento == (int)this.TipoDeDocumento;
        }
    }
}
