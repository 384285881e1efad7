/*
 * Holds the data of a single bank transfer payment and validates itself through an injected
 * FluentValidation validator, and the constructor fixes the payment type to Transferencia. Several
 * enum-typed properties are casts over int backing properties, so the stored number and the enum
 * view always stay in step. ObterTiposTransacoesDisponiveis compares the bank of the chosen
 * contract with the bank of the supplier account to decide which TiposDeTransferenciaEnum kinds to
 * offer. The file also declares a parameter bag for batch transfers and a code/description pair
 * for transfer types.
 */
using FluentValidation;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.Bancos;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia
{
    public class MeioDePagamentoTransferencia : IMeioDePagamento
    {
        private readonly IValidator<MeioDePagamentoTransferencia> _validator;
        private int _tipoConta;

        public MeioDePagamentoTransferencia(IValidator<MeioDePagamentoTransferencia> validator)
        {
            _validator = validator;
            // Every instance starts as Transferencia, and because the setter is private only
            // AtualizarMeioDePagamento can change it afterwards.
            TipoDePagamento = TiposDeMeioPagamento.Transferencia;
        }

        public void ValidateAndThrow()
        {
            // Delegates to the injected validator, whose FluentValidation ValidateAndThrow raises
            // a ValidationException carrying every failed rule. Callers should run it before
            // relying on the data.
            _validator.ValidateAndThrow(this);
        }

        public TiposDeMeioPagamento TipoDePagamento { get; private set; }
        public TipoSegmentoDeBoletoEnum SegmentoDoBoleto { get; set; }
        public TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBanco { get; set; }
        public DateTime Vencimento { get; set; }
        public DateTime DataDePagamento { get; set; }
        public decimal TotalDoPagamento { get; set; }
        public decimal TotalDescontos { get; set; }
        public bool RestrigirProjeto { get; set; }
        public string Projeto { get; set; }
        public int TipoDePagamentoBanco { get; set; }
        /// <summary>
        /// Reads and writes go through the int TipoDePagamentoBanco, so a number with no matching
        /// enum member is still stored and returned as that raw value.
        /// </summary>
        public TipoDePagamentoBancoEnum TipoDePagamentoBancoEnum { get => (TipoDePagamentoBancoEnum)this.TipoDePagamentoBanco; set => this.TipoDePagamentoBanco = (int)value; }
        public string CodigoDoBanco { get; set; }
        public int CodigoDoContrato { get; set; }
        public string CodigoDaReceita { get; set; }
        public int CodigoDaContaDoFornecedor { get; set; }
        public string? NumeroDaConta { get; set; }
        public string? NumeroDaAgencia { get; set; }
        public int CodigoDoTipoDeTransferencia { get; set; }
        /// <summary>
        /// Same cast pattern as TipoDePagamentoBancoEnum, backed by CodigoDoTipoDeTransferencia.
        /// </summary>
        public TiposDeTransferenciaEnum TipoDeTransferencia { get => (TiposDeTransferenciaEnum)CodigoDoTipoDeTransferencia; set => CodigoDoTipoDeTransferencia = (int)value; }
        public string FinalidadeDoDocOuTed { get; set; }
        public string Observacoes { get; set; }
        public int TipoDoBoleto { get; set; }

        public int ItemDeFormulario { get; set; }
        public int BeneficiarioDePagamento { get; set; }
        public TipoContaBancariaEnum TipoContaFornecedor
        {
            // An unset backing field (0) reads as the value 1, so a freshly built instance never
            // reports 0, and writing the enum value 0 also reads back as 1.
            get => (TipoContaBancariaEnum)(_tipoConta == 0 ? 1 : _tipoConta);
            set => _tipoConta = (int)value;
        }
        public TipoChavePixEnum TipoChavePix { get; set; }
        public string ChavePix { get; set; }
        public string IdentificacaoJudicial { get; set; }
        public ContratoBancarioDePagamento Contrato { get; set; }
        public ConfiguracaoDeBanco ConfiguracaoDeBanco { get; set; }
        public bool NaoValidarCredito { get; set; }

        public void AtualizarMeioDePagamento(TiposDeMeioPagamento tipoDeMeioPagamento)
        {
            // Switching to PixTransferencia makes the validator's EhValidoParaPix rule require a
            // contract whose remittance layout has PIX implemented.
            this.TipoDePagamento = tipoDeMeioPagamento;
        }

        /// <summary>
        /// Offers the transfer kinds that fit the chosen contract and supplier account by comparing
        /// their bank codes.
        /// </summary>
        public List<TiposDeTransferenciaEnum> ObterTiposTransacoesDisponiveis(ITodosOsContratos todosOsContratos, ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro)
        {
            // Without both codes there is nothing to compare, so an empty list is returned instead
            // of looking anything up with code 0.
            if (CodigoDoContrato == 0 || CodigoDaContaDoFornecedor == 0)
            {
                return new List<TiposDeTransferenciaEnum>();
            }
            var contrato = todosOsContratos.ObterPor(this.CodigoDoContrato);
            var conta = todasAsContasBancariasDoParceiro.ObterPor(this.CodigoDaContaDoFornecedor);

            // When contract and account share a bank code, only the two same-bank kinds are
            // offered. When the codes differ, the four inter-bank kinds (DOC, both TEDs and PIX to
            // another bank) are offered instead.
            if (contrato.CodigoDoBanco == conta.CodigoDoBanco)
            {
                return new List<TiposDeTransferenciaEnum> { TiposDeTransferenciaEnum.CreditoEmContra, TiposDeTransferenciaEnum.PIXTransferenciaProprioBanco };
            }
            return new List<TiposDeTransferenciaEnum> { TiposDeTransferenciaEnum.DOC, TiposDeTransferenciaEnum.TED_STR, TiposDeTransferenciaEnum.TED_CIP, TiposDeTransferenciaEnum.PIXTransferenciaOutroBanco };
        }

        public bool PermitirRiscoSacado { get; set; }
        public string IdentificadorTedJudicial { get; set; }
        public string Operacao { get; set; }
    }

    /// <summary>
    /// Settings applied to a batch of transfers. TipoDeTransferencia stores the number behind
    /// TipoDeTransferenciaEnum, using the same cast pattern as the single payment.
    /// </summary>
    public class ParametroDaTransferenciaEmLote
    {
        public Pagamentos.Contratos.ContratoBancarioDePagamento Contrato { get; set; }
        public DateTime DataDaTransferencia { get; set; }
        public bool AgrupaPorParceiro { get; set; }
        public FinalidadeDocOuTed FinalidadeDocOuTed { get; set; }
        public bool RestringirProjeto { get; set; }
        public string? Projeto { get; set; }
        public int ItemDeFormulario { get; set; }
        public bool PagarNaDataVencimentoDaPacela { get; set; }
        public bool GerarTodosComoPix { get; set; }
        public bool PagarNoContratoPadraoDaFilial { get; set; }
        public int TipoDeTransferencia { get; set; }
        public Pagamentos.Enums.TipoTransferenciaPadraoEnum TipoDeTransferenciaEnum { get => (Pagamentos.Enums.TipoTransferenciaPadraoEnum)TipoDeTransferencia; set => TipoDeTransferencia = (int)value; }
        public bool PermitirRiscoSacado { get; set; }
    }

    /// <summary>
    /// Pairs a short transfer type code with its description.
    /// </summary>
    public class TiposDeTransferencia
    {
        public short Codigo { get; set; }
        public string Descricao { get; set; }

    }
}
