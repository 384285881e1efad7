/*
 * Builds a predicate over DocumentoImpressao that compares the boleto count with the installment
 * count. BoletosGerado chooses between "all installments have boletos" and "some are still
 * missing".
 */
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
	public class FiltraDocumentoImpressaoPorBoletoGerado : IFiltraDocumentoImpressaoPorBoletoGerado
	{
		public bool BoletosGerado { get; set; }

		public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
		{
			// A null QuantidadeDeBoleto counts as 0. With Parcelas 3, a null count gives 0 < 3, so
			// that document only passes when BoletosGerado is false.
			if (BoletosGerado)
				return s => s.QuantidadeDeBoleto.GetValueOrDefault() >= s.Parcelas;

		    return s => s.QuantidadeDeBoleto.GetValueOrDefault() < s.Parcelas;


        }
	}
}
