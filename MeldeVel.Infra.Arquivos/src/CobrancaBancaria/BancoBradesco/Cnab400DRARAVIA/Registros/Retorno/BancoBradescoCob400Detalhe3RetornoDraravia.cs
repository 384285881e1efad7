/*
 * Describes the type 3 detail line of the Bradesco return file, which carries split data for up to
 * three recipients. A 43-character prefix holds the record type, bank identification, NossoNumero,
 * two one-character codes and 12 blanks. The same 117-character block then repeats three times:
 * bank, agency and digit, account and digit, percentage, company name, filler, installment, a
 * FloantingParaBeneficiario field, credit date and status. The blocks cover positions 44-160,
 * 161-277 and 278-394, and the sequence number ends the line at 395-400, with FileHelpers reading
 * fields in declaration order and ExactLength requiring exactly 400 characters.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros.Retorno
{
	//Layout Cnab400 Ret-V09 - Banco Bradesco - Registro Detalhe 3
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400Detalhe3RetornoDraravia
	{
		public BancoBradescoCob400Detalhe3RetornoDraravia()
		{
		}

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

        [FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdentificacaoBanco;  //"BANCO BRADESCO "

        /// <summary>
        /// Left-aligned with space fill here, whereas the type 1 detail right-aligns its
        /// NossoNumero with zero fill.
        /// </summary>
        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumero;
        
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRateio;  //Controle do Sistema

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoValor; //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;  //Controle do Sistema

        /// <summary>
        /// The first recipient block starts here at position 44, and the second and third blocks
        /// repeat these twelve fields in the same order and widths.
        /// </summary>
        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoBancoPrimeiroReceb; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoAgenciaPrimeiroReceb; //Controle do Sistema

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoAgenciaPrimeiroReceb;

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroContaCorrentePrimeiroReceb;

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoContaCorrentePrimeiroReceb;

        /// <summary>
        /// Kept as 15 characters of raw text with no converter, so callers receive the digits
        /// unscaled.
        /// </summary>
        [FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string PercentualSplitPrimeiroReceb;

        [FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeEmpresaPrimeiroReceb;

        [FieldFixedLength(21)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Parcela;

        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string FloantingParaBeneficiario1; //Controle do Sistema

        /// <summary>
        /// Uses the four-digit-year ddMMyyyy pattern, so "05032024" reads as 5 March 2024, and as a
        /// non-nullable DateTime it needs a convertible date even in a block that carries no
        /// recipient.
        /// </summary>
        [FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataCreditoPrimeiroReceb;

        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string StatusOcorrenciaPrimeiroReceb; //Controle do Sistema

        /// <summary>
        /// The second recipient block starts here at position 161.
        /// </summary>
        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoBancoSegundoReceb; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoAgenciaSegundoReceb; //Controle do Sistema

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoAgenciaSegundoReceb;  //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroContaCorrenteSegundoReceb;  //Controle do Sistema

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoContaCorrenteSegundoReceb;  //Controle do Sistema

        [FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string PercentualSplitSegundoReceb; //Controle do Sistema

        [FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeEmpresaSegundoReceb;  //Controle do Sistema

        [FieldFixedLength(21)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Parcela2;  //Controle do Sistema

        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string FloantingParaBeneficiario2;  //Controle do Sistema

        /// <summary>
        /// The same ddMMyyyy rule applies as for the first recipient's credit date.
        /// </summary>
        [FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataCreditoSegundoReceb;  //Controle do Sistema

        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string StatusOcorrenciaSegundoReceb;  //Controle do Sistema

        /// <summary>
        /// The third recipient block starts here at position 278 and ends at 394.
        /// </summary>
        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoBancoTerceiroReceb;  //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoAgenciaTerceiroReceb;  //Controle do Sistema

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoAgenciaTerceiroReceb;  //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroContaCorrenteTerceiroReceb;  //Controle do Sistema

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoContaCorrenteTerceiroReceb;  //Controle do Sistema

        [FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string PercentualSplitTerceiroReceb;  //Controle do Sistema

        [FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeEmpresaTerceiroReceb;  //Controle do Sistema

        [FieldFixedLength(21)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Parcela3;  //Controle do Sistema

        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string FloantingParaBeneficiario3;  //Controle do Sistema

        /// <summary>
        /// The same ddMMyyyy conversion applies here, and it must succeed for the line to read.
        /// </summary>
        [FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataCreditoTerceiroReceb;  //Controle do Sistema

        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string StatusOcorrenciaTerceiroReceb;  //Controle do Sistema

        /// <summary>
        /// Covers positions 395-400, and it is named SequencialArquivo here while the other return
        /// records call this slot SequencialRegistro, so code that matches fields by name must use
        /// this spelling.
        /// </summary>
        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;

    }
}
