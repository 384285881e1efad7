/*
 * Describes detail segment P as a FileHelpers fixed-length record of 240 characters, with fields
 * in declaration order. TipoDeRegistro defaults to "3" and Segmento to "P". Segments Q and R share
 * the same thirteen-character prefix of bank, batch, record type and sequence, so Segmento at
 * position 14 is what tells these layouts apart. Money fields go through
 * Conversores.TwoDecimalsConverter before padding. Some dates use the ddMMyyyy converter, while
 * others are plain zero-padded strings.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros
{
	/// <summary>
	/// Detalhe do arquivo - segmento P
	/// </summary>
	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoP
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		/// <summary>
		/// Zero-padded to five digits, so a value of 12 is written as "00012".
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		// Segmento para cada tipo de registro
		[FieldFixedLength(1)]
		public string Segmento = "P";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// 01 - Entrada de Título, 02 - Pedido de Baixa (alteração somente de cadastro)
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AcaoRemessa;
		
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaDigito;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DigitoAgenciaEConta;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string IdentificacaoDoProduto;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros;

		/// <summary>
		/// Takes the number with its check digit already appended, as one 12-character value;
		/// nothing here computes the digit.
		/// </summary>
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NossoNumeroComDigito;

		/// <summary>
		/// Right-aligned with spaces, so an empty value writes a single space.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Carteira;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string FormaDeCadastramento;

		/// <summary>
		/// This field and DistribuicaoBloqueto are left-aligned with space padding, so an empty
		/// value writes a blank rather than a zero.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoDeDocumento;

		/// <summary>
		/// 1: Emissão Banco, 2: Emissão Cliente
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EmissaoBloqueto;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DistribuicaoBloqueto;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDocumento;

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataVencimento;

		/// <summary>
		/// The converter's text is padded on the left with zeros to 15 characters.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoTitulo;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobranca;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EspecieTitulo;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Aceito;

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataEmissao;

		/// <summary>
		/// The padding character is '3', so an empty value is written as "3" instead of "0" or a
		/// space. A one-character value is written unchanged.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '3')]
		public string CodigoJuros;

		/// <summary>
		/// Dates kept as strings are zero-padded, so leaving DataJuros empty writes "00000000".
		/// DataVencimento and DataEmissao, by contrast, are rendered through the date converter.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataJuros;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal JurosDia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto1;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto1;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto1;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorIof;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorAbatimento;

		/// <summary>
		/// Será usado para identificar o título
		/// </summary>
		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeuNumero;

		/// <summary>
		/// 1: Protestar, 3: Não protestar
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoProtesto;

		/// <summary>
		/// Two digits, zero-padded, so 5 days is written as "05".
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DiasProtesto;

		/// <summary>
		/// Br= 1: Devolver; 3: Não Devolver
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoBaixaDevolucao;

		/// <summary>
		/// Three digits, zero-padded, so 30 days becomes "030".
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DiasParaBaixaDevolucao;

		/// <summary>
		/// 0-Real, 02-Dolar
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMoeda;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoContrato;

		/// <summary>
		/// Closes the record at position 240. Dropping or resizing any field shifts every field
		/// after it.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos8;
	}
}
