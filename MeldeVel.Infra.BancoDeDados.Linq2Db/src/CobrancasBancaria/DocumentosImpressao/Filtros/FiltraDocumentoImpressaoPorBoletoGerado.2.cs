/*
 * Builds a predicate that splits print documents by whether their boleto count has reached their
 * installment count, with BoletosGerado choosing the side kept.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
    using System;
    using System.Linq.Expressions;

    public class FiltraDocumentoImpressaoPorBoletoGerado : IFiltraDocumentoImpressaoPorBoletoGerado
    {
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            // A null QuantidadeDeBoleto counts as zero, so a document with 3 Parcelas and no count
            // lands on the not-generated side.
            if(this.BoletosGerado)
                return s => s.QuantidadeDeBoleto.GetValueOrDefault() >= s.Parcelas;
            else
                return s => s.QuantidadeDeBoleto.GetValueOrDefault() < s.Parcelas;
        }

        public bool BoletosGerado { get; set; }
    }
}
