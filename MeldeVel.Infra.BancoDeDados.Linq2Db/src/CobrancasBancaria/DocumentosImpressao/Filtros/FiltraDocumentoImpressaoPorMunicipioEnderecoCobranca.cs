/*
 * Builds a predicate matching the billing-address municipality code, CodMunicipioEnderecoCobranca,
 * against CodigoMunicipio.
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorMunicipioEnderecoCobranca : IFiltraDocumentoImpressaoPorMunicipioEnderecoCobranca
    {
        public string CodigoMunicipio { get; set; }

        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // The filter's property is named CodigoMunicipio, while the document's field is
            // CodMunicipioEnderecoCobranca. The names differ, but this line pairs them.
            return s => s.CodMunicipioEnderecoCobranca == CodigoMunicipio;
        }
    }
}
