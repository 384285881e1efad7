/*
 * Validates a transfer between accounts through named FluentValidation rule sets. SALVAR checks
 * the required fields. Through private helpers it also queries contracts, bank configurations,
 * company bank accounts, company details and the contract service to confirm several things: the
 * destination account exists, the date respects the origin contract, DOC and TED amounts fit each
 * bank's limits, and multi-account items have nonzero values and PIX support where needed.
 * BAIXAR_MANUAL, Remover, CANCELAR and ESTORNAR each check only that SituacaoEnum is in an allowed
 * set. All lookups run during validation, not during construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta
{
    public class ValidadorDeTransferenciaEntreConta : AbstractValidator<TransferenciaEntreConta>
    {
        /// <summary>
        /// Dependencies used only inside rule predicates and helpers; the constructor just stores
        /// them and registers the rules.
        /// </summary>
        private readonly ITodasAsConfiguracaoesDeBancos _todasAsConfiguracaoesDeBancos;
        private readonly ITodosOsContratos _todosOsContratos;
        private readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly IServicoDoContrato _servicoDoContrato;

        public ValidadorDeTransferenciaEntreConta(ITodasAsConfiguracaoesDeBancos todasAsConfiguracaoesDeBancos, ITodosOsContratos todosOsContratos, 
            ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa, IDetalhesDaEmpresa detalhesDaEmpresa, IServicoDoContrato servicoDoContrato)
        {   
            _todasAsConfiguracaoesDeBancos = todasAsConfiguracaoesDeBancos;
            _todosOsContratos = todosOsContratos;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _servicoDoContrato = servicoDoContrato;

            // Rules inside a rule set run only when the caller names that set, and every rule in
            // this class belongs to a set, so a plain Validate call checks nothing here.
            RuleSet("SALVAR", () =>
            {
                // Which origin is required depends on MultiplasContasOrigem: a single
                // ContratoOrigem when it is false, or a nonempty MultiplasContas list when it is
                // true.
                RuleFor(c => c.ContratoOrigem)
                    .NotEmpty()
                    .When(c => !c.MultiplasContasOrigem)
                    .WithMessage("A Contra de origem não foi informada");

                RuleFor(c => c.MultiplasContas)
                    .NotEmpty()
                    .When(c => c.MultiplasContasOrigem)
                    .WithMessage("É necessário informar pelo menos uma conta para realizar transferência entre multiplas contas");

                RuleFor(c => c.FavorecidoBanco)
                    .NotEmpty()
                    .WithMessage("O Banco de Destino não foi informado");

                RuleFor(c => c.FavorecidoAgencia)
                    .NotEmpty()
                    .WithMessage("A Agencia Destino não foi informada");

                // NotEmpty rejects a missing number, then AContaBancariEnValida requires a
                // matching registered company account; both failures share one message.
                RuleFor(c => c.FavorecidoConta)
                    .NotEmpty()
                    .Must(AContaBancariEnValida)
                    .WithMessage("A Conta Destino não foi informada ou Invalida!");

                // An empty digit or a single character passes; a value such as "12" fails.
                RuleFor(c => c.FavorecidoContaDigito)
                    .Length(0, 1)
                    .WithMessage("O digito da conta não pode conter mais de um caractere");

                // The branch requirement applies only when the company currently has multiple
                // branches enabled, evaluated per validation.
                When(EhMultiFilial, () =>
                {
                    RuleFor(c => c.FilialDestinoCodigo)
                        .NotEmpty()
                        .WithMessage("Filial destino não informada!");
                });

                RuleFor(c => c.DataTransferencia)
                    .NotEmpty()
                    .WithMessage("A data de Transferencia não pode ser vazia.");

                // Helpers returning bool are wrapped in RuleFor(...).NotEmpty(); false is the
                // default, empty value for bool, so a false result raises the message. The value,
                // layout, DOC and TED rules below use the same pattern.
                RuleFor(c => ValidouADataDePagamento(todosOsContratos, c))
                    .NotEmpty()
                    .WithMessage(string.Format("A data de Transferencia não pode ser menor que a data atual[{0:dd/MM/yyyy}].", DateTime.Today));
                
                RuleFor(c => c.TipoDeTransfrencia)
                    .NotEmpty()
                    .WithMessage("Marque a Opção de Tipo de Transferencia");

                // NotEmpty on a decimal fails for zero, so an amount of 0.00 is rejected.
                RuleFor(c => c.ValorDaTransferencia)
                    .NotEmpty()
                    .WithMessage("O valor da Transferencia não pode ser Zero.");

                // Only affects multi-account transfers; the helper passes when the list is empty.
                RuleFor(c => ValidouValorMultiplasContas(c))
                    .NotEmpty()
                    .WithMessage("O valor da transferência das multiplas contas não pode ser Zero");

                RuleFor(c => ValidouLayoutMultiContas(c))
                    .NotEmpty()
                    .WithMessage("Existem contrato(s) com PIX não implementado na lista de multiplas contas");

                RuleFor(c => c.ValorPorExtenso)
                    .NotEmpty()
                    .WithMessage("O Valor por Extenso não pode ser vazio.");


                RuleFor(c => c.MeioDePagamento)
                    .NotEmpty()
                    .WithMessage("O meio de pagamento não pode ser vazio.");

                RuleFor(c => c.Finalidade)
                    .NotEmpty()
                    .WithMessage("A finalidade não pode ser vazia.");
                
                 RuleFor(c => ValidouDoc(c))
                    .NotEmpty()
                    .WithMessage("Valor do Pagamento maior que o valor maximo permitido para DOC");

                RuleFor(c => ValidouTed(c))
                    .NotEmpty()
                    .WithMessage("Valor do Pagamento menor que o valor mínimo permitido para TED");

                RuleFor(c => c.Situacao)
                    .NotEmpty()
                    .WithMessage("A Situação não pode ser vazia.");

                RuleFor(c => c.Status)
                    .NotEmpty()
                    .WithMessage("O status não pode ser vazio.");

                // Must with a nonzero test, so a FormaDePagamentoBanco of 0 fails.
                RuleFor(c => c.FormaDePagamentoBanco)
                    .Must(EhValidaFormaDePagamentoBanco)
                    .WithMessage("A forma de pagamento no Banco não pode ser vazia.");
            });

            // Each remaining rule set guards one state change by checking SituacaoEnum against a
            // fixed list in the matching helper.
            RuleSet("BAIXAR_MANUAL", () =>
            {
                RuleFor(c => c.SituacaoEnum)
                    .Must(ESituacaoValidaParaBaixaManual)
                    .WithMessage("Transfencia com situação não permitida para baixa manual!");
            });

            RuleSet("Remover", () =>
            {
                RuleFor(c => c.SituacaoEnum)
                    .Must(ESituacaoValidaParaRemocao)
                    .WithMessage("Transfencia com situação não permitida para exclusão!");
            });

            RuleSet("CANCELAR", () =>
            {
                RuleFor(c => c.SituacaoEnum)
                    .Must(ESituacaoValidaParaCancelar)
                    .WithMessage("Transfencia com situação não permitida para cancelar!");
            });

            RuleSet("ESTORNAR", () =>
            {
                RuleFor(c => c.SituacaoEnum)
                    .Must(ESituacaoValidaParaEstornar)
                    .WithMessage("Transfencia com situação não permitida para Estorno!");
            });
        }

        /// <summary>
        /// Ignores the transfer and reads the company details with a null argument on every call,
        /// so the result follows the current company setting.
        /// </summary>
        private bool EhMultiFilial(TransferenciaEntreConta transferencia)
        {
            var detalhesDaEmpresa = _detalhesDaEmpresa.Obter(null);
            return detalhesDaEmpresa.MultiplasFiliaisAtivada;
        }

        /// <summary>
        /// Blank or whitespace-only numbers fail before any lookup; otherwise the company accounts
        /// for the destination bank are searched for a match.
        /// </summary>
        private bool AContaBancariEnValida(TransferenciaEntreConta transferenciaEntre, string contaBancaria)
        {
            if(string.IsNullOrEmpty(contaBancaria?.Trim())) return false;

            var contasBancarias = _todasAsContasBancariasDaEmpresa.ObterTodasPor(new List<string>() { transferenciaEntre.FavorecidoBanco } );

            // Matches on country and bank code, and compares the account numbers only by the part
            // before the first '-' with leading zeros removed. For example, stored "000123-4"
            // matches "123-5", because both reduce to "123" and the digit is ignored.
            var contaEncontrada = contasBancarias.FirstOrDefault(c => c.CodigoDoPais == transferenciaEntre.FavorecidoPaisBanco 
                                                                    && c.CodigoDoBanco == transferenciaEntre.FavorecidoBanco
                                                                    && c.NumeroDaConta?.Split('-')[0].TrimStart('0') == 
                                                                            transferenciaEntre.FavorecidoConta?.Split('-')[0].TrimStart('0'));

            // A match whose stored number is blank still counts as invalid.
            return contaEncontrada != null && !string.IsNullOrEmpty(contaEncontrada.NumeroDaConta?.Trim());
        }

        private bool EhValidaFormaDePagamentoBanco(int formaDePagamentoBanco)
        {
            return formaDePagamentoBanco != 0;
        }

        /// <summary>
        /// A missing origin contract fails. A contract that allows retroactive payment accepts any
        /// date. Otherwise the date must be today or later: with today the 10th, a transfer dated
        /// the 9th fails.
        /// </summary>
        private bool ValidouADataDePagamento(ITodosOsContratos todosOsContratos, TransferenciaEntreConta meioDePagamentoOp)
        {
            var contrato = todosOsContratos.ObterPor(meioDePagamentoOp.ContratoOrigem);
            if (contrato == null)
                return false;

            var permiteRetrativo = contrato.PermitirPagamentoRetroativo;

            if (permiteRetrativo)
                return true;

            return meioDePagamentoOp.DataTransferencia >= DateTime.Today;

        }

        /// <summary>
        /// Cancelling accepts Gerado, Rejeitado and AguardandoAprovacao.
        /// </summary>
        private bool ESituacaoValidaParaCancelar(BoletoSituacao situacaoEnum)
        {
            var situacaoesValidas = new List<BoletoSituacao>()
            {
                BoletoSituacao.Gerado,
                BoletoSituacao.Rejeitado,
                BoletoSituacao.AguardandoAprovacao
            };

            return situacaoesValidas.Contains(situacaoEnum);
        }

        /// <summary>
        /// Same list as cancelling, but kept separately, so editing one list does not change the
        /// other.
        /// </summary>
        private bool ESituacaoValidaParaRemocao(BoletoSituacao situacaoEnum)
        {
            var situacaoesValidas = new List<BoletoSituacao>()
            {
                BoletoSituacao.Gerado,
                BoletoSituacao.Rejeitado,
                BoletoSituacao.AguardandoAprovacao
            };

            return situacaoesValidas.Contains(situacaoEnum);
        }

        /// <summary>
        /// Manual settlement accepts Gerado, Agendado and Remessa.
        /// </summary>
        private bool ESituacaoValidaParaBaixaManual(BoletoSituacao situacaoEnum)
        {
            var situacaoesValidas = new List<BoletoSituacao>
            {
                BoletoSituacao.Gerado,
                BoletoSituacao.Agendado,
                BoletoSituacao.Remessa
            };

            return situacaoesValidas.Contains(situacaoEnum);
        }

        /// <summary>
        /// Only a Liquidado transfer can be reversed.
        /// </summary>
        private bool ESituacaoValidaParaEstornar(BoletoSituacao situacaoEnum)
        {
            var situacaoesValidas = new List<BoletoSituacao>()
            {
                BoletoSituacao.Liquidado,
            };

            return situacaoesValidas.Contains(situacaoEnum);
        }
       /// <summary>
       /// Any transfer type other than DOC passes at once.
       /// </summary>
       private bool ValidouDoc(TransferenciaEntreConta transferencia)
        {
            var passoDocUnico = transferencia.TiposDeTransferenciaEnum != TiposDeTransferenciaEnum.DOC;
            if(passoDocUnico)
                return true;

            var multiplasContas = transferencia.MultiplasContas;

            // Multi-account transfers check each item's own amount against its own origin
            // contract's bank limit, not ValorDaTransferencia.
            if(multiplasContas.Any())
            {
                var passouValorPermitido = new List<string>(); 

                // Every item is visited and the names collected are only tested for presence, so
                // one item above its limit fails the whole transfer. With a 5000 maximum, items of
                // 4000 and 5000.01 give false, while exactly 5000 passes.
                multiplasContas.ForEach(x => 
                {
                    var contrato = _todosOsContratos.ObterPor(x.ContratoOrigemMultiplas);
                    var configuracao = _todasAsConfiguracaoesDeBancos.ObterPor(contrato.CodigoDoBanco);

                    if(x.ValorTransferenciaMultiplas > configuracao.ValorMaximoDoDoc)
                        passouValorPermitido.Add(x.NomeContratoOrigemMultiplas);
                });

                if(passouValorPermitido.Any())
                    return false;

                return true;
            }

            // For a single origin, a missing contract fails; otherwise the amount must not exceed
            // ValorMaximoDoDoc.
            var contratoUnico = _todosOsContratos.ObterPor(transferencia.ContratoOrigem);
            if (contratoUnico == null)
                return false;
            var configuracaoUnico = _todasAsConfiguracaoesDeBancos.ObterPor(contratoUnico.CodigoDoBanco);

            return transferencia.ValorDaTransferencia <= configuracaoUnico.ValorMaximoDoDoc;
        }

        private bool ValidouTed(TransferenciaEntreConta transferencia)
        {
            // Both TED_CIP and TED_STR are checked; every other type passes.
            var passaTedUnico = transferencia.TiposDeTransferenciaEnum != TiposDeTransferenciaEnum.TED_CIP
                                && transferencia.TiposDeTransferenciaEnum != TiposDeTransferenciaEnum.TED_STR;
            if(passaTedUnico)
                return true;

            var multiplasContas = transferencia.MultiplasContas;

            if(multiplasContas.Any())
            {
                var passouValorPermitido = new List<string>();

                // Same per-item pattern as DOC but with a lower bound: against a 250 minimum, an
                // item of 249.99 fails and 250 passes.
                multiplasContas.ForEach(x => 
                {
                    var contrato = _todosOsContratos.ObterPor(x.ContratoOrigemMultiplas);
                    var configuracao = _todasAsConfiguracaoesDeBancos.ObterPor(contrato.CodigoDoBanco);

                    if(x.ValorTransferenciaMultiplas < configuracao.ValorMinimoDoTed)
                        passouValorPermitido.Add(x.NomeContratoOrigemMultiplas);
                });

                if(passouValorPermitido.Any())
                    return false;

                return true;
            }

            // For a single origin, a missing contract fails; otherwise the amount must be at least
            // ValorMinimoDoTed.
            var contratoUnico = _todosOsContratos.ObterPor(transferencia.ContratoOrigem);
            if (contratoUnico == null)
                return false;
            var configuracaoUnico = _todasAsConfiguracaoesDeBancos.ObterPor(contratoUnico.CodigoDoBanco);

            return transferencia.ValorDaTransferencia >= configuracaoUnico.ValorMinimoDoTed;
        }

        private bool ValidouValorMultiplasContas(TransferenciaEntreConta transferencia)
        {
            var multiplasContas = transferencia.MultiplasContas;

            // An empty list passes, so single-account transfers are left to the
            // ValorDaTransferencia rule.
            if(!multiplasContas.Any())
                return true;

            var valoresNulos = new List<decimal>();

            // Only values exactly equal to zero are collected, and any one of them fails the
            // transfer.
            multiplasContas.ForEach(x => 
            {
                if(x.ValorTransferenciaMultiplas == decimal.Zero)
                    valoresNulos.Add(x.ValorTransferenciaMultiplas);
            });

            if(valoresNulos.Any())
                return false;

            return true;
        }

        private bool ValidouLayoutMultiContas(TransferenciaEntreConta transferencia)
        {
            var multiplasContas = transferencia.MultiplasContas;

            if(!multiplasContas.Any())
                return true;

            var bancosSemLayout = new List<string>();

            // Every item's contract is loaded through the contract service. Only PIX to another
            // bank or to the own bank can fail, when that contract's remittance layout lacks PIX.
            // For DOC or TED, every item passes whatever the layout.
            multiplasContas.ForEach(x => 
            {
                var contratobancario = _servicoDoContrato.ObterPorCodigo(x.ContratoOrigemMultiplas, true);

                if((transferencia.TiposDeTransferenciaEnum == TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco
                     || transferencia.TiposDeTransferenciaEnum == TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco)
                    && !contratobancario.LayoutDaRemessa.PixImplementado)
                    bancosSemLayout.Add(x.NomeContratoOrigemMultiplas);
            });

            if(bancosSemLayout.Any())
                return false;

            return true;
        }
    }
}
