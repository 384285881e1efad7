/*
 * Describes one 400-character detail line of record type 1 in the Bradesco return file so
 * FileHelpers can read it into typed fields. The library cuts the line by each field's
 * FieldFixedLength in declaration order, so positions come from running sums: NossoNumero sits at
 * 71-82, DataOcorrencia at 111-116, ValorDoTitulo at 153-165 and SequencialRegistro at 395-400.
 * ExactLength makes a line whose length differs from 400 fail to read. Alignment and fill
 * characters come into play when a record is written back out, where shorter values are padded to
 * the field width.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros.Retorno
{
	//Layout Cnab400 Ret-V09 - Banco Bradesco - Registro Detalhe 1
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400Detalhe1RetornoDraravia
	{
		public BancoBradescoCob400Detalhe1RetornoDraravia()
		{
		}

		/// <summary>
		/// The default marks a freshly built instance as a detail line, and a read replaces it with
		/// the line's first character.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1"; //Controle do Sistema

        /// <summary>
        /// Parsed as an integer, so "01" reads as 1, and on output it is right-aligned and
        /// zero-filled back to two digits.
        /// </summary>
        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoInscricao; //Controle do Sistema

        [FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroInscricao; //Controle do Sistema

        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros1; //Zeros

        [FieldFixedLength(17)]
		[FieldAlign(AlignMode.Right, '0')]
		public string IdentificacaoEmpresaBanco; //Controle do Sistema

        /// <summary>
        /// Left alignment with '0' fill means a shorter value is written followed by zeros, so
        /// "ABC" comes out as ABC plus 22 zeros.
        /// </summary>
        [FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, '0')]
		public string NumeroControleParticipante; //Controle do Sistema

        [FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros; //Zeros

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NossoNumero;

        /// <summary>
        /// Padded with spaces, not zeros, on output despite its name.
        /// </summary>
        [FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Zeros2; //Zeros

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Zeros3;//Zeros

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string IndicadorRateio; //Controle do Sistema

        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string PagamentoParcial; //Controle do Sistema

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoCarteira; //Controle do Sistema

        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Ocorrencia; //Controle do Sistema

        /// <summary>
        /// Converted with the ddMMyy pattern, so "150324" reads as day 15, month 03, year 24, and
        /// text that is not such a date cannot be converted into this non-nullable DateTime.
        /// </summary>
        [FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataOcorrencia; //Data da ocorrência no banco

        [FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDocumento;

        [FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NossoNumeroBanco;

        /// <summary>
        /// Kept as raw six-digit text rather than a DateTime, so no date parsing applies and zeros
        /// pass through unchanged.
        /// </summary>
        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataVencimento; //Data de Vencimento

        /// <summary>
        /// The 13-character field goes through TwoDecimalsConverter both ways, and the nine value
        /// fields that follow share the same width and converter.
        /// </summary>
        [FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobradora;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Especie; //Controle do Sistema

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal TarifaCobranca;

        [FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal OutrasDespesas; //Outras Despesas Calculadas

        [FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal JurosPorAtraso;

        [FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorIof;

        [FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorAbatimento;

        [FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDesconto;

        [FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoCredito;
        
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorMoraMulta;

        [FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorOutroCredito;

        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos6; //Controle do Sistema

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Aceito; //Controle do Sistema

        /// <summary>
        /// Unlike DataOcorrencia, this date stays a six-character string.
        /// </summary>
        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataCredito; //Controle do Sistema

        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string OrigemPagamento; //Controle do Sistema

        [FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos7; //Controle do Sistema

        [FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCheque;  //Controle do Sistema

        [FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string MotivoRejeicao; //Controle do Sistema

        [FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos8; //Controle do Sistema

        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroCartorio; //Controle do Sistema

        [FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroProtocolo; //Controle do Sistema

        [FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos9;

        /// <summary>
        /// Takes the last six positions, 395-400, and the total of all field widths must stay at
        /// 400 for ExactLength, so widening one field means shrinking another.
        /// </summary>
        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistro;
	}
}  
