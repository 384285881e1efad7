/*
 * Describes the type 0 header line that opens the Bradesco return file, with fields read by
 * FileHelpers in declaration order from a line of exactly 400 characters. Operacao and
 * TipoDeServico are parsed as integers, the generation date as a DateTime, and the other fields
 * are kept as text.
 */
using System;
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros.Retorno
{
	//Layout Cnab400 Ret-V09 - Banco Bradesco - Registro Header
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400HeaderRetornoDraravia
	{
		public BancoBradescoCob400HeaderRetornoDraravia()
		{
		}

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int Operacao;

        [FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralRetorno;

        [FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoDeServico;

        [FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralServico; //COBRANCA

        [FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Convenio;

        [FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

        [FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;  //Controle do Sistema

        /// <summary>
        /// Covers positions 95-100 in ddMMyy form, so "010424" reads as day 01, month 04, year 24,
        /// and text that is not such a date cannot be converted.
        /// </summary>
        [FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataGeracao; //DATA DE GERACAO DO ARQUIVO

        [FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Densidade; //DENSIDADE DE GRAVACAO DO ARQUIVO

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AvisoBancario;  //AVISO BANCÁRIO ("MX" = Retorno de arquivo Teste / Brancos = Produção)

        /// <summary>
        /// This 266-character filler spans positions 114-379, which leaves DataDeCredito at 380-385
        /// and the sequence number at 395-400.
        /// </summary>
        [FieldFixedLength(266)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDeCredito;  //Controle do Sistema

        [FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Branco2;

        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistro;
	}
}
