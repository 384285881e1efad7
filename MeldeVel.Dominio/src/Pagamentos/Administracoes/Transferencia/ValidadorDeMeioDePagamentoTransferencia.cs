/*
 * Checks a transfer payment with FluentValidation rules declared once in the constructor. It
 * requires the supplier account, bank, contract, payment date and transfer type. It also requires
 * an agency and account unless the bank form is a PIX transfer, and a PIX key and key type that
 * are consistent with each other. The payment date must not be before today unless the contract
 * allows retroactive payment, DOC payments are capped and TED payments have a floor taken from the
 * bank configuration, and PIX requires support in the contract's remittance layout. Contract and
 * bank configuration come from the payment when already attached, and otherwise from the
 * repositories. Each rule that needs them fetches them separately.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Arquivos.Bancos;
using System.Collections.Generic;


namespace MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia
{
    public class ValidadorDeMeioDePagamentoTransferencia : AbstractValidator<MeioDePagamentoTransferencia>
    {
        private readonly ITodasAsConfiguracaoesDeBancos _todasAsConfiguracaoesDeBancos;
        private readonly ITodosOsParametros _todosOsParametros;
        private readonly ITodosOsContratos _todosOsContratos;
        /// <summary>
        /// Loaded only in the constructor, so a parameter change made after this validator is built
        /// does not affect its agency rule.
        /// </summary>
        private Parametro _parametrosPagamento;

        public ValidadorDeMeioDePagamentoTransferencia(ITodasAsConfiguracaoesDeBancos todasAsConfiguracaoesDeBancos, ITodosOsContratos todosOsContratos, ITodosOsParametros todosOsParametros)
        {
            _todasAsConfiguracaoesDeBancos = todasAsConfiguracaoesDeBancos;
            _todosOsParametros = todosOsParametros;
            _todosOsContratos = todosOsContratos;
            _parametrosPagamento = todosOsParametros.Obter();

            // NotEmpty on an int fails for 0, its default, so an unselected account code is
            // rejected.
            RuleFor(c => c.CodigoDaContaDoFornecedor).NotEmpty().WithMessage("Conta Bancária do Fornecedor não foi informada");

            RuleFor(c => c.CodigoDoBanco).NotEmpty().WithMessage("Banco não pode ser vazio");

            RuleFor(c => c.NumeroDaAgencia).Must(EhAgenciaValida).WithMessage("A agência não pode ser vazia.");

            RuleFor(c => c.NumeroDaConta).Must(EhContaValida).WithMessage("O número da conta não pode ser vazia.");

            RuleFor(c => c.TipoChavePix).Must(EhTipoChavePixValida).WithMessage("O Tipo de Chave PIX não pode ser vazia.");

            RuleFor(c => c.ChavePix).Must(EhChavePixValida).WithMessage("A Chave PIX não pode ser vazia.");

            RuleFor(c => c.CodigoDoContrato).NotEmpty().WithMessage("O contrato não pode ser vazio.");

            RuleFor(c => c.DataDePagamento).NotEmpty().WithMessage("A data de pagamento não pode ser vazia.");

            // The lambda yields a bool, and NotEmpty fails for false, the bool default. The
            // message therefore appears whenever ValidouADataDePagamento returns false, including
            // when no contract is found.
            RuleFor(c => ValidouADataDePagamento(todosOsContratos, c)).NotEmpty().WithMessage("A data de Transferencia não pode ser menor que a data atual.");

            RuleFor(c => c.TipoDeTransferencia).NotEmpty().WithMessage("Marque a Opção de Tipo de Transferencia");

            // Same bool pattern as the date rule: it fails only when ValidouDoc returns false, and
            // the TED rule below works the same way.
            RuleFor(c => ValidouDoc(todosOsContratos, c)).NotEmpty().WithMessage("Valor do Pagamento maior que o valor maximo permitido para DOC");

            RuleFor(c => ValidouTed(todosOsContratos, c)).NotEmpty().WithMessage("Valor do Pagamento menor que o valor mínimo permitido para TED");


            RuleFor(c => c.FormaDePagamentoBanco).Must(EhValidaFormaDePagamentoBanco).WithMessage("A forma de pagamento no Banco não pode ser vazia.");
            RuleFor(c => c.TipoDePagamento).Must(EhValidoParaPix).WithMessage("PIX não implementado para o Banco e Layout do contrato");
        }

        /// <summary>
        /// Runs only for PixTransferencia, and every other payment type passes. It fails when the
        /// contract is missing, has no remittance layout, or has a layout with PixImplementado
        /// unset.
        /// </summary>
        private bool EhValidoParaPix(MeioDePagamentoTransferencia meioDePagamento, TiposDeMeioPagamento tipoMeioPagamento)
        {
            if (tipoMeioPagamento != TiposDeMeioPagamento.PixTransferencia)
                return true;
            var contrato = meioDePagamento.Contrato ?? _todosOsContratos.ObterPor(meioDePagamento.CodigoDoContrato);
            return contrato?.LayoutDaRemessa is not null && contrato.LayoutDaRemessa.PixImplementado;
        }

        /// <summary>
        /// Fails only when a non-blank key is present, its type is Nenhum, and the bank form is one
        /// of the two PIX transfer forms. The key is trimmed first, so a key of only spaces counts
        /// as blank. Every other combination passes.
        /// </summary>
        private bool EhTipoChavePixValida(MeioDePagamentoTransferencia meioDePagamento, TipoChavePixEnum tipoChavePix)
        {
            var tiposTransferencia = new List<TiposDeFormaDePagamentoBancoEnum> { TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco, TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco };
            if (!string.IsNullOrEmpty(meioDePagamento.ChavePix?.Trim()) && tipoChavePix == TipoChavePixEnum.Nenhum && tiposTransferencia.Contains(meioDePagamento.FormaDePagamentoBanco))
                return false;
            return tipoChavePix != TipoChavePixEnum.Nenhum || string.IsNullOrEmpty(meioDePagamento.ChavePix?.Trim()) || !tiposTransferencia.Contains(meioDePagamento.FormaDePagamentoBanco);
        }

        /// <summary>
        /// Requires a key only when the supplier account type is Pix and the form is a PIX
        /// transfer. Unlike EhTipoChavePixValida, the key is not trimmed here.
        /// </summary>
        private bool EhChavePixValida(MeioDePagamentoTransferencia meioDePagamento, string chavePix)
        {
            var tiposTransferencia = new List<TiposDeFormaDePagamentoBancoEnum> { TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco, TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco };
            return !string.IsNullOrEmpty(chavePix) || meioDePagamento.TipoContaFornecedor != TipoContaBancariaEnum.Pix || !tiposTransferencia.Contains(meioDePagamento.FormaDePagamentoBanco);
        }

        private bool EhContaValida(MeioDePagamentoTransferencia meioDePagamento, string conta)
        {
            var tiposTransferencia = new List<TiposDeFormaDePagamentoBancoEnum> { TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco, TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco };
            // Leading zeros are stripped before the empty check, so "0000" counts as missing while
            // "0012" passes. PIX transfer forms need no account number at all.
            return !string.IsNullOrEmpty(conta?.TrimStart('0')) || tiposTransferencia.Contains(meioDePagamento.FormaDePagamentoBanco);
        }
        private bool EhAgenciaValida(MeioDePagamentoTransferencia meioDePagamento, string agencia)
        {
            var tiposTransferencia = new List<TiposDeFormaDePagamentoBancoEnum> { TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco, TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco };

            // When the parameters switch off the SAP boleto functionality the agency is never
            // required, and when no parameters were loaded the normal check applies.
            if (_parametrosPagamento != null &&_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
                return true;
            // Otherwise an agency is required unless the form is a PIX transfer. Zeros are not
            // stripped here, so "0000" passes.
            return !string.IsNullOrEmpty(agencia) || tiposTransferencia.Contains(meioDePagamento.FormaDePagamentoBanco);
        }

        private bool EhValidaFormaDePagamentoBanco(TiposDeFormaDePagamentoBancoEnum formaDePagamentoBanco)
        {
            return formaDePagamentoBanco != TiposDeFormaDePagamentoBancoEnum.Nenhum;
        }

        private bool ValidouADataDePagamento(ITodosOsContratos todosOsContratos, MeioDePagamentoTransferencia meioDePagamentoTransferencia)
        {
            // Prefers the contract attached to the payment and falls back to a lookup by code. A
            // missing contract fails the date rule.
            var contrato = meioDePagamentoTransferencia.Contrato ??  todosOsContratos.ObterPor(meioDePagamentoTransferencia.CodigoDoContrato);

            if (contrato is null)
                return false;

            // Compared with DateTime.Today, which is midnight, so any time on the current day
            // passes. For example, 10:30 today is accepted, but 23:59 yesterday is not unless the
            // contract allows retroactive payment.
            return contrato.PermitirPagamentoRetroativo || meioDePagamentoTransferencia.DataDePagamento >= System.DateTime.Today;
        }

        private bool ValidouDoc(ITodosOsContratos todosOsContratos, MeioDePagamentoTransferencia meioDePagamentoTransferencia)
        {
            // Applies only to DOC transfers.
            if (meioDePagamentoTransferencia.TipoDeTransferencia != TiposDeTransferenciaEnum.DOC)
            {
                return true;
            }
            var contrato = meioDePagamentoTransferencia.Contrato ?? todosOsContratos.ObterPor(meioDePagamentoTransferencia.CodigoDoContrato);
            // With neither a contract nor an attached configuration, the ceiling cannot be known
            // and the rule passes.
            if (contrato is null && meioDePagamentoTransferencia.ConfiguracaoDeBanco is null)
                return true;
            // A configuration attached to the payment wins over one looked up by the contract's
            // bank code.
            var configuracaoDeBanco = meioDePagamentoTransferencia.ConfiguracaoDeBanco ?? _todasAsConfiguracaoesDeBancos.ObterPor(contrato.CodigoDoBanco);
            // Inclusive ceiling: with a maximum of 4999.99, a total of 4999.99 passes and 5000.00
            // fails.
            return meioDePagamentoTransferencia.TotalDoPagamento <= configuracaoDeBanco.ValorMaximoDoDoc;
        }

        private bool ValidouTed(ITodosOsContratos todosOsContratos, MeioDePagamentoTransferencia meioDePagamentoTransferencia)
        {
            // Applies to both TED kinds, CIP and STR, and all other kinds pass.
            if (meioDePagamentoTransferencia.TipoDeTransferencia != TiposDeTransferenciaEnum.TED_CIP && meioDePagamentoTransferencia.TipoDeTransferencia != TiposDeTransferenciaEnum.TED_STR)
            {
                return true;
            }
            var contrato = meioDePagamentoTransferencia.Contrato ?? todosOsContratos.ObterPor(meioDePagamentoTransferencia.CodigoDoContrato);
            if (contrato is null && meioDePagamentoTransferencia.ConfiguracaoDeBanco is null)
                return true;
            var configuracaoDeBanco = meioDePagamentoTransferencia.ConfiguracaoDeBanco ?? _todasAsConfiguracaoesDeBancos.ObterPor(contrato.CodigoDoBanco);
            // Inclusive floor: with a minimum of 250.00, a total of 250.00 passes and 249.99
            // fails.
            return meioDePagamentoTransferencia.TotalDoPagamento >= configuracaoDeBanco.ValorMinimoDoTed;

        }
    }
}
