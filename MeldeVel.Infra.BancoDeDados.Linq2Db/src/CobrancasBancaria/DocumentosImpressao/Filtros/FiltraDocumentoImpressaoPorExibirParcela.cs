/*
 * Implements the parcel-display filter contract, but ObterExpressaoParaFiltro returns null whether
 * ExibirParcela is true or false.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorExibirParcela : IFiltraDocumentoImpressaoPorExibirParcela
    {
        public bool ExibirParcela { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }
    }    
}
