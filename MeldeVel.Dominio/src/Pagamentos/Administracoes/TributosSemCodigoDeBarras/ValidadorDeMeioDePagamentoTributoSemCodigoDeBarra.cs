/*
 * Validates a tax payment without barcode through FluentValidation rules declared in the
 * constructor. The due date must be set, the payment date must be set and must not be before today
 * unless the contract allows retroactive payment, a revenue code must be given, and a bank payment
 * form other than Nenhum must be chosen. The contract for the date rule is always fetched from the
 * repository by its code, and a missing contract makes that rule fail.
 */
using FluentValidation;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Contratos;
using System;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras
{
    public class ValidadorDeMeioDePagamentoTributoSemCodigoDeBarra : AbstractValidator<MeioDePagamentoTributoSemCodigoDeBarra>
    {
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodosOsDetalhesDoFeriado _todosOsDetalhesDoFeriado;
        private readonly ITodosOsContratos _todosOsContratos;

        public ValidadorDeMeioDePagamentoTributoSemCodigoDeBarra(IDetalhesDaEmpresa detalhesDaEmpresa, ITodosOsDetalhesDoFeriado todosOsDetalhesDoFeriado, ITodosOsContratos todosOsContratos)
        {
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todosOsDetalhesDoFeriado = todosOsDetalhesDoFeriado;
            _todosOsContratos = todosOsContratos;
            // Vencimento is a DateTime, so an unset value is DateTime.MinValue, and the NotEqual
            // check is what rejects it.
            RuleFor(c => c.Vencimento).NotNull().WithMessage("A data de vencimento do Darf não foi informada.").NotEqual(DateTime.MinValue).WithMessage("A data de vencimento do Darf não foi informada.");
            // NotEmpty on the bool result fails when ValidouADataDePagamento returns false. An
            // unset DataDePagamento (MinValue) fails here as well as in the next rule, unless the
            // contract allows retroactive payment.
            RuleFor(c => ValidouADataDePagamento(_todosOsContratos, c)).NotEmpty().WithMessage("A data de Pagamento não pode ser menor que a data atual.");
            RuleFor(c => c.DataDePagamento).NotEmpty().WithMessage("Data de Pagamento é obrigatório.");
            RuleFor(c => c.CodigoDaReceita).NotEmpty().WithMessage("Código da Receita não informado");
            RuleFor(c => c.FormaDePagamentoBanco).Must(EhValidaFormaDePagamentoBanco).WithMessage("A forma de pagamento no Banco não pode ser vazia.");
        }

        private bool EhValidaFormaDePagamentoBanco(TiposDeFormaDePagamentoBancoEnum formaDePagamentoBanco)
        {
            // Nenhum stands for no form selected, and any other member passes.
            return formaDePagamentoBanco != TiposDeFormaDePagamentoBancoEnum.Nenhum;
        }

        private bool ValidouADataDePagamento(ITodosOsContratos todosOsContratos, MeioDePagamentoTributoSemCodigoDeBarra meioDePagamentoDarf)
        {
            // Reads no contract from the payment object; every call queries the repository by
            // CodigoDoContrato.
            var contrato = todosOsContratos.ObterPor(meioDePagamentoDarf.CodigoDoContrato);
            if (contrato is null)
                return false;

            // Compared with midnight today, so a payment dated today passes, while yesterday fails
            // unless PermitirPagamentoRetroativo is set.
            return contrato.PermitirPagamentoRetroativo || meioDePagamentoDarf.DataDePagamento >= System.DateTime.Today;
        }


        private bool ValidouADataDoPagamento(MeioDePagamentoTributoSemCodigoDeBarra meioDePagamentoDarf)
        {
            var diasDaSemana = new DayOfWeek[] { DayOfWeek.Sunday, DayOfWeek.Saturday };
            if (meioDePagamentoDarf.DataDePagamento <= meioDePagamentoDarf.Vencimento)
                return true;
            var contrato = _todosOsContratos.ObterPor(meioDePagamentoDarf.CodigoDoContrato);
            if (contrato is not null && contrato.NaoBloquearBoletoVencido)
                return true;
            var detalheDaEmpresa = _detalhesDaEmpresa.Obter();
            var detalheDoFeriado = _todosOsDetalhesDoFeriado.ObterPorData(detalheDaEmpresa.CodigoDaTabelaDeFeriado, meioDePagamentoDarf.Vencimento);
            var dataRecorrente = meioDePagamentoDarf.Vencimento;

            if (detalheDoFeriado is null && !diasDaSemana.Contains(meioDePagamentoDarf.Vencimento.DayOfWeek))
                return false;

            while (dataRecorrente < meioDePagamentoDarf.DataDePagamento)
            {
                var feriado = _todosOsDetalhesDoFeriado.ObterPorData(detalheDaEmpresa.CodigoDaTabelaDeFeriado, dataRecorrente);
                if (!diasDaSemana.Contains(dataRecorrente.DayOfWeek) && feriado is null)
                    return false;
                dataRecorrente = dataRecorrente.AddDays(1);
            }
            return true;
        }
    }
}
