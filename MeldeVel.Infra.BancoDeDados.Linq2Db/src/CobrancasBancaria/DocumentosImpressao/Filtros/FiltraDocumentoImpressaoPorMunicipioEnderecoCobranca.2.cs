/*
 * Produces a predicate keeping documents whose billing-address municipality code,
 * CodMunicipioEnderecoCobranca, equals CodigoMunicipio.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorMunicipioEnderecoCobranca : IFiltraDocumentoImpressaoPorMunicipioEnderecoCobranca
    {
        public string CodigoMunicipio { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // The comparison is between strings, so the code must match the stored value's format
            // character for character.
            return s => s.CodMunicipioEnderecoCobranca == CodigoMunicipio;
        }
    }
}
