/*
 * Validates one imported boleto row with FluentValidation before it is accepted. The constructor
 * registers every rule. Required fields use NotEmpty. Dates, the installment amount and some
 * strings go through helpers that return true when the value is invalid, so those rules pass only
 * when the helper returns false. Status and document type are checked against the members that
 * ITodosOsEnumeradores supplies. The installment code is checked by a switch on the document type.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    public class ValidadorDeBoletosImportacaoLinha : AbstractValidator<BoletosImportacaoLinha>
    {
        private ITodosOsEnumeradores _todosOsEnumeradores;
        public ValidadorDeBoletosImportacaoLinha(ITodosOsEnumeradores enumeradores)
        {
            _todosOsEnumeradores = enumeradores;
            RuleFor(c => c.NossoNumero).NotEmpty().WithMessage("Nosso Número Obrigatorio!");
            RuleFor(c => c.DocOrigem).NotEmpty().WithMessage("Documento de Origem Obrigatorio!");
            // Runs against the whole row rather than one property, so the failure is reported
            // without a property name.
            RuleFor(c => c).Must(ValidaStatusBoleto).WithMessage("Status do Boleto Invalidado!");
            RuleFor(c => c.ContratoBancario).NotEmpty().WithMessage("Contrato Bancário Obrigatorio!");
            RuleFor(c => c.CodigoMeioPagamento).NotEmpty().WithMessage("Código Meio de Pagamento Obrigatorio!");
            RuleFor(c => ValidarData(c.DataGeracaoBoleto)).Must(invalido => !(bool)invalido).WithMessage("Data de Geração do Boleto Invalida!");
            RuleFor(c => ValidarData(c.DataDocumentoOrigem)).Must(invalido => !(bool)invalido).WithMessage("Data do Documento de Origem Invalido!");
            RuleFor(c => ValidarData(c.DataDocumentoOrigem)).NotEmpty().WithMessage("Data do Documento de Origem Invalido!");
            RuleFor(c => c).Must(ValidarCodigoParcela).WithMessage("Código Parcela Invalido!");
            RuleFor(c => ValidarValor(c.ValorParcela)).Must(invalido => !(bool)invalido).WithMessage("Valor Parcela manor ou igual a Zero!");
            RuleFor(c => ValidarString(c.SerialNF)).Must(invalido => !(bool)invalido).WithMessage("Serial da Nota Invalido!");
            RuleFor(c => c.NumControle).NotEmpty().WithMessage("Número de Controle Invalido!");
            RuleFor(c => c).Must(ValidarTipoDeDocumento).WithMessage("Tipo do Documento Invalido!");
            RuleFor(c => c.ModalidadeCobranca).NotEmpty().WithMessage("Modalidade de Cobrança Invalido!");
            RuleFor(c => ValidarString(c.MoedaBoleto)).Must(invalido => !(bool)invalido).WithMessage("Moeda do Boleto Invalido!");
            RuleFor(c => ValidarString(c.MoedaBoleto)).NotEmpty().WithMessage("Moeda do Boleto Invalido!");
            RuleFor(c => c.BoletoGeradoPor).NotEmpty().WithMessage("Coluna Boleto Gerado Por Invalido!");
            RuleFor(c => c.BoletoGeradoPor).NotEmpty().WithMessage("Coluna Boleto Gerado Por Invalido!");
            RuleFor(c => c.TipoCobranca).NotEmpty().WithMessage("Tipo de cobrança Invalido!");
        }

        /// <summary>
        /// Projects every member ID of StatusDeBoletoEnum to int and passes only if the row's
        /// Status is among them. For example, a Status of 99 with no matching member fails with the
        /// status message.
        /// </summary>
        private bool ValidaStatusBoleto(BoletosImportacaoLinha boletosImportacaoLinha)
        {
            return _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>().Select(c => c.ID.To<int>()).Contains(boletosImportacaoLinha.Status);
        }

        /// <summary>
        /// The allowed installment codes depend on the document type. NotaDebito accepts 0 and up.
        /// NotaFiscal accepts -1 or any positive value, so 0 fails. NotaServico accepts exactly 1.
        /// Any other type returns false, so a row with an unknown type fails this rule as well as
        /// the type rule.
        /// </summary>
        private bool ValidarCodigoParcela(BoletosImportacaoLinha boletosImportacaoLinha)
        {
            switch (boletosImportacaoLinha.TipoDocumento)
            {
                case (int)Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.NotaDebito: return boletosImportacaoLinha.CodigoParcela >= 0;
                case (int)Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.NotaFiscal: return (boletosImportacaoLinha.CodigoParcela == -1 || boletosImportacaoLinha.CodigoParcela > 0);
                case (int)Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum.NotaServico: return boletosImportacaoLinha.CodigoParcela == 1;
            }
            return false;
        }

        private bool ValidarTipoDeDocumento(BoletosImportacaoLinha boletosImportacaoLinha)
        {
            return _todosOsEnumeradores.ObterTodos<Dominio.CobrancaBancaria.BoletosCobranca.TipoDeDocumentoDeBoletoEnum>().Select(c => c.ID.To<int>()).Contains(boletosImportacaoLinha.TipoDocumento);
        }

        /// <summary>
        /// Returns true for the literal text NULL in any letter case: "null" and "Null" both count
        /// as invalid. The result is boxed, so the Must lambdas cast it back to bool.
        /// </summary>
        private object ValidarString(string valorString)
        {
            return valorString.ToUpper().Equals("NULL");
        }

        /// <summary>
        /// Zero or a negative amount is invalid: 0.00 fails and 0.01 passes.
        /// </summary>
        private object ValidarValor(decimal valorParcela)
        {
            return valorParcela <= 0;
        }

        /// <summary>
        /// Treats a missing date and DateTime.MinValue alike as invalid, so a column that arrives
        /// as the default date is rejected too.
        /// </summary>
        private object ValidarData(DateTime? data)
        {
            return !data.HasValue || data == DateTime.MinValue;
        }
    }
}
