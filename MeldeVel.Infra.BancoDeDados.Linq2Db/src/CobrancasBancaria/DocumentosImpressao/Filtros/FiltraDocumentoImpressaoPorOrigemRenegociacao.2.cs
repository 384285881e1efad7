/*
 * Holds an OrigemRenegociacao flag yet returns null from ObterExpressaoParaFiltro in every case,
 * so the flag never becomes a condition in an expression built here.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorOrigemRenegociacao : IFiltraDocumentoImpressaoPorOrigemRenegociacao
    {

        public bool OrigemRenegociacao { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            return null;
        }
    }
}
