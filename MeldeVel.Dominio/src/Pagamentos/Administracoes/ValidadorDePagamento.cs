/*
 * Validates a boleto before payment with FluentValidation rules. It requires at least one
 * installment and a payment total equal to the installments' sum. Further rules check project,
 * branch and supplier against the contract and the payment means. Contract data comes from the
 * boleto when present and otherwise from the contract service, and the branch grouping rule
 * depends on a system parameter.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
	public class ValidadorDePagamento : AbstractValidator<Boleto>
	{
		private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsParametros _todosOsParametros;

		public ValidadorDePagamento(IServicoDoContrato servicoDoContrato, ITodosOsParametros todosOsParametros)
		{
			_servicoDoContrato = servicoDoContrato;
            _todosOsParametros = todosOsParametros;

			RuleFor(modelo => modelo.Parcelas).NotEmpty().WithMessage("Deve ser incluído ao menos uma parcela.");
			RuleFor(modelo => modelo.MeioDePagamento.TotalDoPagamento).Equal(modelo => modelo.Parcelas.Sum(c => c.TotalDoPagamento)).WithMessage("Total do Pagamento não pode ser diferente do total das parcelas.");
			// These rules apply NotEmpty to a bool, which fails on false, so each helper returns
			// false to raise its message.
			RuleFor(c => ValidouOProjetoDasParcelasComOProjetoDoContrato(c)).NotEmpty().WithMessage("Existem parcelas selecionadas com projeto diferente do projeto do contrato");
			RuleFor(c => ValidauAFilialDoContratoComAFilialDaParcela(c)).NotEmpty().WithMessage("Não é possível provisionar pagamento quando a filial do documento de origem é diferente da filial do contrato!");
			RuleFor(c => ValidauProjetoDocumento(c)).NotEmpty().WithMessage("Não é possível provisionar pagamento pois existe documento sem projeto!");
			RuleFor(c => c.Parcelas).Must(EhValidoOsParceiros).WithMessage("Não é possível agrupar pagamentos de fornecedores diferentes sem utilizar a consolidação de pagamento");
			RuleFor(c => c.Parcelas).Must(ValidaParcelasParaFiliasDiferente).WithMessage("Não é permitido pagamento agrupado para documentos com filiais diferentes!");
		}

		/// <summary>
		/// Passes when the NaoUtilizarFuncionalidadeBoletosSap parameter is set. Otherwise it fails
		/// only when there are several installments spread over two or more branches. A null
		/// parameter set falls back to a new Parametro.
		/// </summary>
		private bool ValidaParcelasParaFiliasDiferente(List<Parcela> parcelas)
		{	
			var parametros = _todosOsParametros.Obter() ?? new Parametro();
			
			if (parametros.NaoUtilizarFuncionalidadeBoletosSap)
				return true;
			
			if (parcelas.Count > 1
			    && parcelas.GroupBy(c => c.CodigoDaFilial).Count() > 1)
				return false;

			return true;
		}

		/// <summary>
		/// Passes when every installment has the same supplier; an empty list gives zero groups and
		/// passes.
		/// </summary>
		private bool EhValidoOsParceiros(List<Parcela> parcelas)
		{
			var parcelasAg = parcelas.GroupBy(x => x.CodigoFornecedor).ToList();
			return parcelasAg.Count <= 1;
		}

		private bool ValidauProjetoDocumento(Boleto boleto)
		{
			var contrato = boleto.Contrato ?? _servicoDoContrato.ObterPor(boleto.CodigoDoContrato, true);

			// Missing projects only matter when the contract asks for the document project to be
			// assigned.
			if (!contrato.AtribuirProjetoDocumentoPagamento)
				return true;

			if (boleto.Parcelas.Exists(p => string.IsNullOrEmpty(p.Projeto)))
				return false;

			return true;
		}

		private bool ValidauAFilialDoContratoComAFilialDaParcela(Boleto boleto)
		{
			var contrato = boleto.Contrato;

			// The contract is reloaded from the service when the boleto has none or when its
			// contract lists no branches.
			if (!(contrato?.Filiais.Any() ?? false))
				contrato = _servicoDoContrato.ObterPor(boleto.CodigoDoContrato, true);

			if (!contrato.RestringirFilial)
				return true;

			var filiaisContratoIds = contrato.Filiais.Select(c => c.FilialId);

			// An installment counts as foreign when its branch is positive, differs from the
			// contract's branch and is missing from the contract's branch list. Branch 0 is never
			// counted.
			int parcelaComFilialDiferente = boleto.Parcelas.Count(p =>
				p.CodigoDaFilial > 0 &&
				p.CodigoDaFilial != contrato.CodigoDaFilial
				&& !filiaisContratoIds.Contains(p.CodigoDaFilial)
			);

			return parcelaComFilialDiferente <= 0;
		}

		private bool ValidouOProjetoDasParcelasComOProjetoDoContrato(Boleto pagamento)
		{
			var meioDePagamento = pagamento.MeioDePagamento;

			if (!meioDePagamento.RestrigirProjeto)
				return true;

			var parcelas = pagamento.Parcelas;

			// When RestrigirProjeto is set, every installment's project must equal the payment
			// means' project exactly.
			int parcelaComProjetoDiferente = parcelas.Count(p => p.Projeto != meioDePagamento.Projeto);

			return parcelaComProjetoDiferente <= 0;
		}
	}
}
