/*
 * FluentValidation rules for a form-to-means link. Each rule looks up the form code and checks it:
 * the form must be of payment type, it must be a boleto form when the link's means type is Boleto,
 * and no stored link may already use it. Under FluentValidation's default cascade, one value can
 * fail several rules. {PropertyValue} in each message is replaced by the form code.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto
{
    public class ValidadorDeVinculoDeFormaDePgtoEMeioDePgto : AbstractValidator<VinculoDeFormaDePgtoEMeioDePgto>
    {
        private readonly FormasDePagamento.ITodasAsFormasDePagamento _formasDePagamento;
        private readonly ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto _todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto;

        public ValidadorDeVinculoDeFormaDePgtoEMeioDePgto(FormasDePagamento.ITodasAsFormasDePagamento formasDePagamento, ITodosOsVinculosDeFormaDePgtoETipoDeMeioDePgto todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto)
        {
            _formasDePagamento = formasDePagamento;
            _todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto = todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto;

            // Each rule does its own repository lookup. No result is cached between rules.
            RuleFor(c => c.FormaDePagamento)
                .Must(DeveSerPagamento)
                .WithMessage("A Forma de Pagamento [{PropertyValue}] do vínculo deve ser do tipo pagamento.");

            RuleFor(c => c.FormaDePagamento)
                .Must(EhBoleto)
                .When(c => c.TipoDoMeioPagamento == TiposDeMeioPagamento.Boleto)
                .WithMessage("A Forma de Pagamento [{PropertyValue}] não é do tipo de boleto, confira a forma de pagamento no SAP.");

            RuleFor(c => c.FormaDePagamento)
                .Must(NaoExisteVinculo)
                .WithMessage("A Forma de Pagamento [{PropertyValue}] não pode ser vinculada mais de uma vez.");
        }

        /// <summary>
        /// Any stored link that uses this form makes the rule fail, whatever its Codigo. That
        /// includes the link being edited if it is already saved.
        /// </summary>
        private bool NaoExisteVinculo(string formaPgto)
        {
            var vinculo = _todosOsVinculosDeFormaDePgtoETipoDeMeioDePgto.ObterPor(formaPgto);
            return vinculo == null;
        }

        private bool EhBoleto(string codigoDaFormaDePgto)
        {
            var forma = ObterFormaDePgtoOuPadrao(codigoDaFormaDePgto);
            return forma.MeioDePagamento == FormasDePagamento.MeiosDaFormaDePagamento.Boleto;
        }

        private bool EhTransferencia(string codigoDaFormaDePagamento)
        {
            var forma = ObterFormaDePgtoOuPadrao(codigoDaFormaDePagamento);
            return forma.MeioDePagamento == FormasDePagamento.MeiosDaFormaDePagamento.Transferencia;
        }

        private bool DeveSerPagamento(string codigoDaFormaDePagamento)
        {
            var forma = ObterFormaDePgtoOuPadrao(codigoDaFormaDePagamento);
            return forma.TipoDePagamento == FormasDePagamento.TiposDaFormaDePagamento.Pagamento;
        }

        /// <summary>
        /// An unknown code yields a new FormaDePagamento instead of null. The checks then compare
        /// against its default property values rather than throwing on null.
        /// </summary>
        private FormasDePagamento.FormaDePagamento ObterFormaDePgtoOuPadrao(string codigoDaFormaDePagamento)
        {
            return _formasDePagamento.ObterPor(codigoDaFormaDePagamento) ?? new FormasDePagamento.FormaDePagamento();
        }
    }
}
