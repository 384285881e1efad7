/*
 * Maps the 240-character batch trailer of a CNAB 240 statement, which carries the account identity
 * and the closing figures for one account. Those figures are the blocked balances, limit, final
 * balance date and amount, record count, and debit and credit totals. FileHelpers reads the fields
 * in declaration order with the listed widths, which sum to 240, and passes each amount through
 * TwoDecimalsConverter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Voiter.Cnab240.Registros
{
    [FixedLengthRecord]
	public class ExtratoCnab240IndusvalTrailerLote
    {
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeInscricao;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDeInscricao;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(5)] // Ínicio da Conta Corrente
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros;

		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros2; // Fim da Conta Corrente

		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		[FieldFixedLength(18)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal SaldoBloqueadoAcima24; //Saldo bloqueado acima de 24 horas

		[FieldFixedLength(18)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal LimiteDaConta;

		[FieldFixedLength(18)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal SaldoBloqueadoAte24; //Saldo bloqueado a até 24 horas

		/// <summary>
		/// Read with the pattern ddMMyyyy at characters 143 to 150. Blanks or any text off the
		/// pattern make the record fail, since a DateTime cannot hold an empty value.
		/// </summary>
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		[FieldFixedLength(8)]
		public DateTime DataSaldoFinal;

		/// <summary>
		/// The amount holds no sign of its own, and the two single characters after it are kept as
		/// raw strings and are not applied to it here.
		/// </summary>
		[FieldFixedLength(18)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorSaldo;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SituacaoSaldoFinal;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string PosicaoSaldoFinal;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QtdRegistroLote;

		/// <summary>
		/// Characters 177 to 194 here and 195 to 212 for the credit total are separate unsigned
		/// fields, so any net movement is left to the caller.
		/// </summary>
		[FieldFixedLength(18)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorTotalDebito;

		[FieldFixedLength(18)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorTotalCredito;

		[FieldFixedLength(28)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Brancos4;
	}
}
